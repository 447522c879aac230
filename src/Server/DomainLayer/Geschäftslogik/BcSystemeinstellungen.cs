using System;
using System.Linq;
using Cytanex.TimeSafeLeistungserfassung.Common;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Auswertungen der Systemeinstellungen: welche Arten der Anmeldung unterstützt werden
/// ("TimeSafe", "ActiveDirectory", "Entra", durch Komma getrennt; ohne Angabe nur "TimeSafe").
/// </summary>
public static class BcSystemeinstellungen
{
	/// <summary>
	/// Wird die Anmeldung mit Benutzername und Passwort (TimeSafe oder Active Directory) unterstützt?
	/// </summary>
	public static bool WirdAuthentifizierungMitTimeSafeOderActiveDirectoryUnterstützt(SystemEinstellungen pSystemEinstellungen)
	{
		return Unterstützt(pSystemEinstellungen, "TimeSafe") || WirdAuthentifizierungActiveDirectoryUnterstützt(pSystemEinstellungen);
	}

	/// <summary>
	/// Wird die Anmeldung mit Microsoft (Entra ID) unterstützt?
	/// </summary>
	public static bool WirdAuthentifizierungMitEntraUnterstützt(SystemEinstellungen pSystemEinstellungen)
	{
		return Unterstützt(pSystemEinstellungen, "Entra");
	}

	/// <summary>
	/// Wird die Anmeldung über das Active Directory unterstützt?
	/// </summary>
	public static bool WirdAuthentifizierungActiveDirectoryUnterstützt(SystemEinstellungen pSystemEinstellungen)
	{
		return Unterstützt(pSystemEinstellungen, "ActiveDirectory");
	}

	private static bool Unterstützt(SystemEinstellungen pSystemEinstellungen, string pArt)
	{
		string lArten = pSystemEinstellungen?.AuthProvider;
		if (string.IsNullOrWhiteSpace(lArten)) lArten = "TimeSafe";
		return lArten.Split(',').Any(a => string.Equals(a.Trim(), pArt, StringComparison.OrdinalIgnoreCase));
	}

	/// <summary>
	/// Speichert die änderbaren Systemeinstellungen (nicht die Datenbankversion) in der Datenbank des Kontexts.
	/// </summary>
	public static void Speichere(Common.Interfaces.IKontext pKontext, SystemEinstellungen pWerte)
	{
		var lKontext = (Kontext)pKontext;
		var lKultur = System.Globalization.CultureInfo.InvariantCulture;
		lKontext.SetzeEinstellung(Systemeinstellungsschlüssel.PendenzenprüfungIntervallInMinuten, pWerte.PendenzenprüfungIntervallInMinuten.ToString(lKultur));
		lKontext.SetzeEinstellung(Systemeinstellungsschlüssel.ErinnereAnDatenbankSicherung, pWerte.ErinnereAnDatenbankSicherung.ToString());
		lKontext.SetzeEinstellung(Systemeinstellungsschlüssel.AnzahlTageFürDatenbanksicherungsIntervall, pWerte.AnzahlTageFürDatenbanksicherungsIntervall?.ToString(lKultur));
		lKontext.SetzeEinstellung(Systemeinstellungsschlüssel.Authentifizierung, pWerte.AuthProvider);
		lKontext.SetzeEinstellung(Systemeinstellungsschlüssel.AuthProviderMicrosoftEntraAnwendungsID, pWerte.AuthProviderMicrosoftEntraAnwendungsID);
		lKontext.Speicher.Speichere(true);
	}
}
