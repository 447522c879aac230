using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Die Aktivitätstypen.
/// </summary>
public static class BcAktivitätstyp
{
	/// <summary>
	/// Liefert die Aktivitätstypen; mit <see cref="Konstanten.StammdatenStatus.Aktuell"/> nur die nicht inaktiven.
	/// </summary>
	public static List<Aktivitaetstyp> Liefere(IKontext pKontext, Konstanten.StammdatenStatus pStatus)
	{
		return pKontext.Speicher.LiefereAlle<Aktivitaetstyp>()
			.Where(t => pStatus != Konstanten.StammdatenStatus.Aktuell || !t.Inaktiv)
			.ToList();
	}

	/// <summary>
	/// Sortiert Aktivitätstypen nach ihrer Sortierung und Bezeichnung.
	/// </summary>
	public static List<Aktivitaetstyp> Sortiere(List<Aktivitaetstyp> pAktivitätstypen)
	{
		return pAktivitätstypen.OrderBy(t => t.Sortierung).ThenBy(t => t.Bezeichnung).ToList();
	}
}
