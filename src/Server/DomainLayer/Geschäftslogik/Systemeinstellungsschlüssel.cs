namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Die Schlüssel der Einstellungen in der Tabelle "Systemeinstellung".
/// </summary>
internal static class Systemeinstellungsschlüssel
{
	/// <summary>Die Version des Datenbankschemas im alten Format (380 = 3.80).</summary>
	public const string DbVersion = "DbVersion";

	/// <summary>Die Version der Datenbank ab 2012 (Programmversion als Zahl), leer bis zum ersten Update.</summary>
	public const string DbVersionAb2012 = "DbVersionAb2012";

	/// <summary>Der Lizenzschlüssel.</summary>
	public const string Lizenzschlüssel = "Lizenzschlüssel";

	/// <summary>Der Name des Lizenznehmers.</summary>
	public const string Kundenname = "Kundenname";

	/// <summary>Intervall der Prüfung auf Pendenzen in Minuten.</summary>
	public const string PendenzenprüfungIntervallInMinuten = "PendenzenprüfungIntervallInMinuten";

	/// <summary>Soll an die Datenbanksicherung erinnert werden?</summary>
	public const string ErinnereAnDatenbankSicherung = "ErinnereAnDatenbankSicherung";

	/// <summary>Anzahl Tage zwischen zwei Datenbanksicherungen.</summary>
	public const string AnzahlTageFürDatenbanksicherungsIntervall = "AnzahlTageFürDatenbanksicherungsIntervall";

	/// <summary>Datum der letzten Datenbanksicherung.</summary>
	public const string DatumLetzteSicherung = "DatumLetzteSicherung";

	/// <summary>Die Authentifizierungsarten: "TimeSafe", "ActiveDirectory", "Entra", durch Komma getrennt.</summary>
	public const string Authentifizierung = "Authentifizierung";

	/// <summary>Die Anwendungs-ID der App-Registrierung bei Microsoft Entra ID.</summary>
	public const string AuthProviderMicrosoftEntraAnwendungsID = "AuthProviderMicrosoftEntraAnwendungsID";
}
