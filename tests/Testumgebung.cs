using System;
using System.IO;
using System.Reflection;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;
using Npgsql;
using static Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.WinUI;

namespace Cytanex.TimeSafeLeistungserfassung.Tests
{
	/// <summary>
	/// Eigene Einstellungen und Datenbanken der Tests auf dem lokalen PostgreSQL-Server.
	/// </summary>
	internal static class Testumgebung
	{
		/// <summary>
		/// Leere persönliche Einstellungen (neuer Ordner für die Anwendungsdaten), kein Mandant, niemand angemeldet.
		/// </summary>
		public static void NeueEinstellungen()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "tsl-test-" + Path.GetRandomFileName()));
			typeof(KontextDatenT).GetField("mBenutzerabhängigeEinstellungen", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(KontextDaten, null);
			KontextDaten.ConnectionString = null;
			KontextDaten.AngemeldeterBenutzerID = null;
		}

		/// <summary>
		/// Erzeugt eine Datenbank, wie das Programm eine neue Datenbank erzeugt (HauptFenster.ZeigeDatenbankAuswahlDialog),
		/// und liefert ihre Verbindungszeichenfolge (vertraute Verbindung zum lokalen Server).
		/// </summary>
		public static string ErzeugeDatenbank(string pName)
		{
			LöscheDatenbank(pName);
			var lParameter = new DatenbankverbindungParameter("") { ServerName = "localhost", DatenbankName = pName, VertrauteVerbindung = true };
			BcSpeicher.ErzeugeNeueDatenbank(lParameter);
			using (IKontext lKontext = KontextFactory.Neu(lParameter.ConnectionString, false))
			{
				BcDBUpdates.PasseStammdatenAn(lKontext);
				BcDBUpdates.PasseMitarbeiterAn(lKontext);
				lKontext.AngemeldeterBenutzer = BcMitarbeiter.Liefere(lKontext, "Administrator", true);
				BcDBUpdates.FühreUpdateDurch(lKontext, true);
				BcDBUpdates.IndexiereDB(lKontext);
			}
			return lParameter.ConnectionString;
		}

		/// <summary>
		/// Löscht eine Datenbank der Tests, falls es sie gibt.
		/// </summary>
		public static void LöscheDatenbank(string pName)
		{
			var lParameter = new DatenbankverbindungParameter("") { ServerName = "localhost", DatenbankName = "postgres", VertrauteVerbindung = true };
			using (var lVerbindung = new NpgsqlConnection(lParameter.ConnectionString))
			{
				lVerbindung.Open();
				NpgsqlConnection.ClearAllPools();
				using (var lBefehl = new NpgsqlCommand("DROP DATABASE IF EXISTS \"" + pName.Replace("\"", "") + "\" WITH (FORCE)", lVerbindung))
					lBefehl.ExecuteNonQuery();
			}
		}
	}
}
