using System;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Entität: ein Mitarbeiter und zugleich ein Benutzer der Leistungserfassung.
/// </summary>
public class Mitarbeiter : IDatenObjekt
{
	/// <summary>
	/// Die ID (Schlüssel).
	/// </summary>
	public int ID { get; set; }

	/// <summary>
	/// Der Anmeldename.
	/// </summary>
	public string LoginName { get; set; }

	/// <summary>
	/// Der Vorname.
	/// </summary>
	public string Vorname { get; set; }

	/// <summary>
	/// Der Nachname.
	/// </summary>
	public string Nachname { get; set; }

	/// <summary>
	/// Der Hashwert des Passworts (SHA-256, hexadezimal); null = kein Passwort.
	/// </summary>
	public string PasswortHash { get; set; }

	/// <summary>
	/// Das Austrittsdatum; null = nicht ausgetreten.
	/// </summary>
	public DateTime? DtExitDate { get; set; }

	/// <summary>
	/// Die Berechtigungen als Bitfeld.
	/// </summary>
	public long Flags { get; set; }

	/// <summary>
	/// Darf sich der Mitarbeiter ohne Passwort anmelden, wenn er am Betriebssystem angemeldet ist?
	/// </summary>
	public bool AutoLoginAktiviert { get; set; }

	/// <summary>
	/// Der Benutzername des Mitarbeiters am Betriebssystem (für die automatische Anmeldung).
	/// </summary>
	public string WindowsBenutzer { get; set; }

	/// <summary>
	/// Die Kultur (Sprache) des Mitarbeiters, z.B. "de-CH".
	/// </summary>
	public string KulturSprache { get; set; }

	/// <summary>
	/// Ist der Mitarbeiter zurzeit angemeldet?
	/// </summary>
	public bool IstAngemeldet { get; set; }

	/// <summary>
	/// Intervall des Outlook-Abgleichs in Minuten.
	/// </summary>
	public int OutlookAbgleichIntervallInMinuten { get; set; }

	/// <summary>
	/// Sollen Aufgaben mit Outlook abgeglichen werden?
	/// </summary>
	public bool OutlookAufgabenAbgleichen { get; set; }

	/// <summary>
	/// Sollen Termine mit Outlook abgeglichen werden?
	/// </summary>
	public bool OutlookTermineAbgleichen { get; set; }

	/// <summary>
	/// Abweichender Outlook-Ordner für Aufgaben (leer = Standardordner).
	/// </summary>
	public string OutlookAufgabenAbweichenderOrdner { get; set; }

	/// <summary>
	/// Abweichender Outlook-Ordner für Termine (leer = Standardordner).
	/// </summary>
	public string OutlookTermineAbweichenderOrdner { get; set; }
}
