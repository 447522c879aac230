using System;
using System.Diagnostics;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Exceptions;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Npgsql;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Die Datenbank als Ganzes: Verbindung testen und neue Datenbanken erzeugen (PostgreSQL).
/// </summary>
public static class BcSpeicher
{
	/// <summary>
	/// Die Datenbank, mit der sich das Programm verbindet, um auf dem Server Datenbanken zu verwalten.
	/// </summary>
	private const string Verwaltungsdatenbank = "postgres";

	/// <summary>
	/// Testet die Verbindung; ein Fehler wird als <see cref="DatenbankException"/> mit
	/// <see cref="DatenbankException.ExDetail.VerbindungZuServerFehlgeschlagen"/> gemeldet.
	/// </summary>
	/// <param name="pConnectionString">Der Connection-String.</param>
	/// <param name="pDatenbankPrüfen">true: die Datenbank des Connection-Strings muss eine Datenbank dieses Programms
	/// sein (mit ihren Systemeinstellungen); false: es genügt, dass der Server die Anmeldung annimmt.</param>
	public static void TesteVerbindung(string pConnectionString, bool pDatenbankPrüfen)
	{
		if (string.IsNullOrWhiteSpace(pConnectionString))
			throw new DatenbankException(DatenbankException.ExDetail.VerbindungZuServerFehlgeschlagen,
				new ArgumentException("Es ist keine Datenbankverbindung angegeben."));

		string lConnectionString = pConnectionString;
		if (!pDatenbankPrüfen)
		{
			var lBuilder = LiefereBuilder(pConnectionString);
			lBuilder.Database = Verwaltungsdatenbank;
			lConnectionString = lBuilder.ConnectionString;
		}

		using (var lVerbindung = Speicher.ÖffneVerbindung(lConnectionString))
		{
			if (!pDatenbankPrüfen) return;
			using (var lBefehl = new NpgsqlCommand("SELECT to_regclass(@p0) IS NOT NULL", lVerbindung))
			{
				lBefehl.Parameters.AddWithValue("p0", DatenbankSchema.Tabelle(typeof(Systemeinstellung)));
				if (!(bool)lBefehl.ExecuteScalar())
					throw new DatenbankException(DatenbankException.ExDetail.VerbindungZuServerFehlgeschlagen,
						new InvalidOperationException("Die Datenbank '" + lVerbindung.Database + "' ist keine Datenbank der " + Konstanten.ProduktName + "."));
			}
		}
	}

	/// <summary>
	/// Erzeugt die Datenbank der Verbindungsparameter auf ihrem Server mit dem Schema der Version 3.80
	/// (<see cref="BcDBUpdates.AktuelleDbVersion"/>). Stammdaten, Mitarbeiter und das Update auf die
	/// Programmversion folgen mit <see cref="BcDBUpdates"/>.
	/// </summary>
	public static void ErzeugeNeueDatenbank(DatenbankverbindungParameter pParameter)
	{
		var lBuilder = LiefereBuilder(pParameter.ConnectionString);
		string lDatenbank = lBuilder.Database;
		if (string.IsNullOrWhiteSpace(lDatenbank))
			throw new ArgumentException("Es ist kein Name für die neue Datenbank angegeben.", nameof(pParameter));

		// Mit Benutzername und Passwort speichert das Programm die Standardanmeldung statt der eingegebenen
		// (HauptFenster.ZeigeDatenbankAuswahlDialog); ihr gehören dann die Datenbank und ihre Tabellen.
		var lStandard = pParameter.VertrauteVerbindung ? null : new DatenbankverbindungParameter(Datenbankverbindung.StandardConnectionString);
		string lBesitzer = lStandard?.Benutzername;
		lBuilder.Database = Verwaltungsdatenbank;
		using (var lVerbindung = Speicher.ÖffneVerbindung(lBuilder.ConnectionString))
		{
			try
			{
				if (lBesitzer != null)
					LegeAnmeldungAn(lVerbindung, lStandard);
				// Ein Datenbankname kann kein Parameter sein; er wird als Bezeichner in Anführungszeichen gesetzt.
				DatenbankSchema.FühreAus(lVerbindung, null, "CREATE DATABASE " + DatenbankSchema.Bezeichner(lDatenbank) + " ENCODING 'UTF8' TEMPLATE template0"
					+ (lBesitzer != null ? " OWNER " + DatenbankSchema.Bezeichner(lBesitzer) : ""));
			}
			catch (PostgresException ex)
			{
				throw new DatenbankException(DatenbankException.ExDetail.UnbekannterFehler, ex);
			}
		}

		lBuilder.Database = lDatenbank;
		using (var lVerbindung = Speicher.ÖffneVerbindung(lBuilder.ConnectionString))
		using (var lTransaktion = lVerbindung.BeginTransaction())
		{
			try
			{
				if (lBesitzer != null)
					DatenbankSchema.FühreAus(lVerbindung, lTransaktion, "SET LOCAL ROLE " + DatenbankSchema.Bezeichner(lBesitzer));
				DatenbankSchema.ErzeugeTabellen(lVerbindung, lTransaktion);
				DatenbankSchema.FühreAus(lVerbindung, lTransaktion,
					"INSERT INTO " + DatenbankSchema.Tabelle(typeof(Systemeinstellung)) + " (" + DatenbankSchema.Bezeichner(nameof(Systemeinstellung.Schlüssel)) + ", "
					+ DatenbankSchema.Bezeichner(nameof(Systemeinstellung.Wert)) + ") VALUES (@p0, @p1)",
					("p0", Systemeinstellungsschlüssel.DbVersion), ("p1", BcDBUpdates.AktuelleDbVersion.ToString(System.Globalization.CultureInfo.InvariantCulture)));
				lTransaktion.Commit();
			}
			catch (PostgresException ex)
			{
				throw new DatenbankException(DatenbankException.ExDetail.UnbekannterFehler, ex);
			}
		}
	}

	/// <summary>
	/// Legt die Anmeldung (Benutzername und Passwort) auf dem Server an, falls es sie noch nicht gibt.
	/// </summary>
	private static void LegeAnmeldungAn(NpgsqlConnection pVerbindung, DatenbankverbindungParameter pAnmeldung)
	{
		DatenbankSchema.FühreAus(pVerbindung, null, "SELECT set_config('tsl.benutzer', @p0, false), set_config('tsl.passwort', @p1, false)",
			("p0", pAnmeldung.Benutzername), ("p1", pAnmeldung.Passwort));
		DatenbankSchema.FühreAus(pVerbindung, null, "DO $$ BEGIN IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = current_setting('tsl.benutzer')) THEN "
			+ "EXECUTE format('CREATE ROLE %I LOGIN PASSWORD %L', current_setting('tsl.benutzer'), current_setting('tsl.passwort')); END IF; END $$");
	}

	/// <summary>
	/// Sichert die Datenbank des Kontexts mit pg_dump (SQL-Text) in die Datei und merkt sich das Datum der Sicherung.
	/// </summary>
	public static void SichereDatenbank(IKontext pKontext, string pDatei)
	{
		var lKontext = (Kontext)pKontext;
		var lBuilder = LiefereBuilder(lKontext.ConnectionString);
		var lStart = new ProcessStartInfo("pg_dump", string.Format("-w -f \"{0}\" -h \"{1}\" -p {2} -U \"{3}\" \"{4}\"", pDatei, lBuilder.Host, lBuilder.Port, lBuilder.Username, lBuilder.Database))
			{ UseShellExecute = false, RedirectStandardError = true };
		if (!string.IsNullOrEmpty(lBuilder.Password)) lStart.EnvironmentVariables["PGPASSWORD"] = lBuilder.Password;
		using (var lProzess = Process.Start(lStart))
		{
			string lFehler = lProzess.StandardError.ReadToEnd();
			lProzess.WaitForExit();
			if (lProzess.ExitCode != 0)
				throw new DatenbankException(DatenbankException.ExDetail.UnbekannterFehler, new InvalidOperationException(lFehler));
		}
		lKontext.SetzeEinstellung(Systemeinstellungsschlüssel.DatumLetzteSicherung, pKontext.Speicher.LiefereUhrzeit().ToString("s", System.Globalization.CultureInfo.InvariantCulture));
		pKontext.Speicher.Speichere(true);
	}

	private static NpgsqlConnectionStringBuilder LiefereBuilder(string pConnectionString)
	{
		try
		{
			return new NpgsqlConnectionStringBuilder(pConnectionString);
		}
		catch (ArgumentException ex)
		{
			throw new DatenbankException(DatenbankException.ExDetail.VerbindungZuServerFehlgeschlagen, ex);
		}
	}
}
