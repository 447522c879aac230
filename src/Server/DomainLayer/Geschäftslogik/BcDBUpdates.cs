using System;
using System.Globalization;
using System.Linq;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex4.Common.Utilities;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Versionen und Updates der Datenbank: eine neue Datenbank hat das Schema der Version 3.80
/// (<see cref="AktuelleDbVersion"/>); das Update bringt sie auf die Version des Programms
/// (<see cref="AktuelleDbVersionAb2012"/>), indem es fehlende Tabellen und Spalten der Entitäten anlegt.
/// </summary>
public static class BcDBUpdates
{
	/// <summary>
	/// Die Version des Schemas einer neuen Datenbank im alten Format (380 = 3.80).
	/// </summary>
	public const int AktuelleDbVersion = 380;

	/// <summary>
	/// Die Version der Datenbank, die dieses Programm verlangt: seine eigene Version als Zahl
	/// (<see cref="VersionsErweiterungen.LiefereVersion"/>).
	/// </summary>
	public static int AktuelleDbVersionAb2012 => (int)AssemblyHilfsKlasse.SoftwareVersion.LiefereVersion();

	/// <summary>
	/// Schreibt die Stammdaten, die eine neue Datenbank braucht (nur in leere Tabellen), und die
	/// fehlenden Systemeinstellungen.
	/// </summary>
	public static void PasseStammdatenAn(IKontext pKontext)
	{
		var lKontext = (Kontext)pKontext;
		var lSpeicher = lKontext.GenerischerSpeicher;

		void Vorgabe(string pSchlüssel, string pWert)
		{
			if (lKontext.LiefereEinstellung(pSchlüssel) == null)
				lKontext.SetzeEinstellung(pSchlüssel, pWert);
		}
		Vorgabe(Systemeinstellungsschlüssel.PendenzenprüfungIntervallInMinuten, "5");
		Vorgabe(Systemeinstellungsschlüssel.ErinnereAnDatenbankSicherung, bool.TrueString);
		Vorgabe(Systemeinstellungsschlüssel.AnzahlTageFürDatenbanksicherungsIntervall, "7");
		Vorgabe(Systemeinstellungsschlüssel.Authentifizierung, "TimeSafe");

		if (lSpeicher.LiefereAlle<Aktivitaetstyp>().Count == 0)
		{
			lSpeicher.Merke(new Aktivitaetstyp { Bezeichnung = "Aufgabe", Klassifizierung = 1, Sortierung = 1 });
			lSpeicher.Merke(new Aktivitaetstyp { Bezeichnung = "Termin", Klassifizierung = 2, Sortierung = 2 });
		}
		if (lSpeicher.LiefereAlle<Verbindungstyp>().Count == 0)
		{
			int i = 1;
			foreach (var lBezeichnung in new[] { "Telefonat", "E-Mail", "Brief", "Besprechung" })
				lSpeicher.Merke(new Verbindungstyp { Bezeichnung = lBezeichnung, Sortierung = i++ });
		}
		if (lSpeicher.LiefereAlle<Währung>().Count == 0)
		{
			lSpeicher.Merke(new Währung { Bezeichnung = "CHF" });
			lSpeicher.Merke(new Währung { Bezeichnung = "EUR" });
		}
		if (lSpeicher.LiefereAlle<Feiertagskalender>().Count == 0)
			lSpeicher.Merke(new Feiertagskalender { Bezeichnung = "Standard" });
		lSpeicher.Speichere(true);
	}

	/// <summary>
	/// Legt den Mitarbeiter "Administrator" mit dem Passwort "pass" und allen Rechten an, falls er fehlt.
	/// </summary>
	public static void PasseMitarbeiterAn(IKontext pKontext)
	{
		var lSpeicher = ((Kontext)pKontext).GenerischerSpeicher;
		if (lSpeicher.LiefereWo<Mitarbeiter>(nameof(Mitarbeiter.LoginName), "Administrator").Count > 0)
			return;
		var lBerechtigungen = new BerechtigungsAdapter(0) { Administrator = true };
		lSpeicher.Merke(new Mitarbeiter
		{
			LoginName = "Administrator",
			Nachname = "Administrator",
			PasswortHash = Benutzer.BildeHash("pass"),
			Flags = lBerechtigungen.Flags,
			KulturSprache = "de-CH",
			OutlookAbgleichIntervallInMinuten = 15,
		});
		lSpeicher.Speichere(true);
	}

	/// <summary>
	/// Bringt die Datenbank auf die Version des Programms: legt fehlende Tabellen und Spalten an und
	/// setzt <see cref="AktuelleDbVersionAb2012"/>.
	/// </summary>
	/// <param name="pKontext">Der Kontext der Datenbank.</param>
	/// <param name="pStandardUpdate">true: das Standard-Update (nach dem Erzeugen einer Datenbank oder auf Wunsch des Benutzers).</param>
	public static void FühreUpdateDurch(IKontext pKontext, bool pStandardUpdate)
	{
		var lKontext = (Kontext)pKontext;
		var lVerbindung = lKontext.GenerischerSpeicher.Verbindung;
		using (var lTransaktion = lVerbindung.BeginTransaction())
		{
			DatenbankSchema.ErzeugeTabellen(lVerbindung, lTransaktion);
			lTransaktion.Commit();
		}
		lKontext.SetzeEinstellung(Systemeinstellungsschlüssel.DbVersionAb2012, AktuelleDbVersionAb2012.ToString(CultureInfo.InvariantCulture));
		lKontext.GenerischerSpeicher.Speichere(true);
	}

	/// <summary>
	/// Legt die Indizes der Datenbank an.
	/// </summary>
	public static void IndexiereDB(IKontext pKontext)
	{
		DatenbankSchema.ErzeugeIndizes(((Kontext)pKontext).GenerischerSpeicher.Verbindung);
	}

	/// <summary>
	/// Hat die Datenbank die Version des Programms?
	/// </summary>
	public static bool IstClientVersionIdentischMitDbVersion(DbVersionv38Kompatibel pClientVersion, SystemEinstellungen pSystemEinstellungen)
	{
		return (int)pClientVersion == LiefereDbVersion(pSystemEinstellungen);
	}

	/// <summary>
	/// Ist die Datenbank älter als das Programm (ein Update nötig)?
	/// </summary>
	public static bool IstUpdateErforderlich(IKontext pKontext)
	{
		return LiefereDbVersion(pKontext.SystemEinstellungen) < AktuelleDbVersionAb2012;
	}

	/// <summary>
	/// Kann eine Datenbank dieser Version aktualisiert werden (ab 3.00, direkt oder über 3.80)?
	/// </summary>
	public static bool IstUpdateVonDieserVersionMöglich(DbVersionv38Kompatibel pVersion)
	{
		return (int)pVersion >= 300;
	}

	/// <summary>
	/// Kann eine Datenbank dieser Version direkt (ohne Zwischenversion) aktualisiert werden?
	/// Das Update legt nur Fehlendes an, also ja ab dem Schema 3.80.
	/// </summary>
	public static bool IstDirektesUpdateVonDieserVersionMöglich(DbVersionv38Kompatibel pVersion)
	{
		return (int)pVersion >= AktuelleDbVersion;
	}

	/// <summary>
	/// Liefert die Version, auf die eine Datenbank zuerst gebracht werden muss (3.80).
	/// </summary>
	public static DbVersionv38Kompatibel LiefereVersionFürZwischenUpdate(DbVersionv38Kompatibel pVersion)
	{
		return (DbVersionv38Kompatibel)AktuelleDbVersion;
	}

	private static int LiefereDbVersion(SystemEinstellungen pSystemEinstellungen)
	{
		return pSystemEinstellungen.AktuelleDbVersionAb2012 ?? (int)pSystemEinstellungen.AktuelleDbVersion;
	}
}
