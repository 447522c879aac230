using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Die Verbindungstypen.
/// </summary>
public static class BcVerbindungstyp
{
	/// <summary>
	/// Liefert die Verbindungstypen; mit <see cref="Konstanten.StammdatenStatus.Aktuell"/> nur die nicht inaktiven.
	/// </summary>
	public static List<Verbindungstyp> Liefere(IKontext pKontext, Konstanten.StammdatenStatus pStatus)
	{
		return pKontext.Speicher.LiefereAlle<Verbindungstyp>()
			.Where(t => pStatus != Konstanten.StammdatenStatus.Aktuell || !t.Inaktiv)
			.ToList();
	}

	/// <summary>
	/// Sortiert Verbindungstypen nach ihrer Sortierung und Bezeichnung.
	/// </summary>
	public static List<Verbindungstyp> Sortiere(List<Verbindungstyp> pVerbindungstypen)
	{
		return pVerbindungstypen.OrderBy(t => t.Sortierung).ThenBy(t => t.Bezeichnung).ToList();
	}
}
