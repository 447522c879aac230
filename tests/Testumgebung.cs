using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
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
			var lParameter = Parameter(pName);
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
			using (var lVerbindung = new NpgsqlConnection(Parameter("postgres").ConnectionString))
			{
				lVerbindung.Open();
				NpgsqlConnection.ClearAllPools();
				using (var lBefehl = new NpgsqlCommand("DROP DATABASE IF EXISTS \"" + pName.Replace("\"", "") + "\" WITH (FORCE)", lVerbindung))
					lBefehl.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Die Verbindung zur Datenbank auf dem lokalen Server (vertraute Verbindung).
		/// </summary>
		public static DatenbankverbindungParameter Parameter(string pName) =>
			new DatenbankverbindungParameter("") { ServerName = "localhost", DatenbankName = pName, VertrauteVerbindung = true };

		/// <summary>
		/// Führt pAktion mit der Verbindung zu einer Datenbank aus, die es nicht gibt, und stellt danach die Verbindung wieder her.
		/// </summary>
		public static void OhneDatenbank(Action pAktion)
		{
			string lVerbindung = KontextDaten.ConnectionString;
			KontextDaten.ConnectionString = Parameter("tsl_extras_fehlt").ConnectionString;
			try { pAktion(); }
			finally { KontextDaten.ConnectionString = lVerbindung; }
		}

		/// <summary>
		/// Speichert eine persönliche Verbindungsdatei (pDatei: Name ohne Verzeichnis) mit der Verbindungszeichenfolge.
		/// </summary>
		public static Datenbankverbindung SpeichereVerbindung(string pDatei, string pVerbindung)
		{
			var lDbv = Datenbankverbindung.Erzeuge(pDatei, false);
			lDbv.ConnectionString = pVerbindung;
			lDbv.Speichern();
			return lDbv;
		}

		/// <summary>
		/// Führt pAktion mit einem eigenen xdg-open (vorne im PATH) aus, das die geöffneten Adressen nur aufschreibt, und liefert
		/// sie, sobald es pAnzahl sind (höchstens 5 s nach pAktion).
		/// </summary>
		public static string[] FangeAdressen(int pAnzahl, Action pAktion)
		{
			string lOrdner = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tsl-xdg-" + Path.GetRandomFileName())).FullName;
			string lXdg = Path.Combine(lOrdner, "xdg-open"), lAdressen = Path.Combine(lOrdner, "adressen"), lPfad = Environment.GetEnvironmentVariable("PATH");
			File.WriteAllText(lXdg, "#!/bin/sh\necho \"$1\" >> \"" + lAdressen + "\"\n");
			Process.Start("chmod", "+x \"" + lXdg + "\"").WaitForExit();
			try
			{
				Environment.SetEnvironmentVariable("PATH", lOrdner + ":" + lPfad);
				try { pAktion(); }
				finally { Environment.SetEnvironmentVariable("PATH", lPfad); }
				for (int i = 0; i < 50 && (!File.Exists(lAdressen) || File.ReadAllLines(lAdressen).Length < pAnzahl); i++)
					Thread.Sleep(100);
				return File.Exists(lAdressen) ? File.ReadAllLines(lAdressen) : new string[0];
			}
			finally
			{
				Directory.Delete(lOrdner, true);
			}
		}
	}

	/// <summary>
	/// Die Datenbank des Programms für die Tests einer Klasse (als Class-Fixture), gelöscht nach der letzten. Je Klasse ein
	/// eigener Name, da der Verbindungspool Verbindungen einer gelöschten Datenbank gleichen Namens wieder ausgeben könnte.
	/// </summary>
	public class TestDatenbank : IDisposable
	{
		private static int mAnzahl;

		public TestDatenbank()
		{
			Name = "tsl_klasse_test" + Interlocked.Increment(ref mAnzahl);
			Verbindung = Testumgebung.ErzeugeDatenbank(Name);
		}

		public string Name { get; }

		public string Verbindung { get; }

		public void Dispose() => Testumgebung.LöscheDatenbank(Name);
	}
}
