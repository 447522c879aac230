using System;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Npgsql;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Die erfassten Leistungen.
/// </summary>
public static class BcLeistungen
{
	/// <summary>
	/// Liefert die Anzahl der erfassten Leistungen.
	/// </summary>
	public static int LiefereAnzahlLeistungen(IKontext pKontext)
	{
		var lVerbindung = ((Kontext)pKontext).GenerischerSpeicher.Verbindung;
		using (var lBefehl = new NpgsqlCommand("SELECT count(*) FROM " + DatenbankSchema.Tabelle(typeof(Leistung)), lVerbindung))
			return Convert.ToInt32(lBefehl.ExecuteScalar());
	}
}
