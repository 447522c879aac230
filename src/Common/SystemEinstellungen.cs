namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Die Systemeinstellungen einer Datenbank (für alle Benutzer des Mandanten gültig). Der
	/// Kontext füllt sie aus der Tabelle der Systemeinstellungen.
	/// </summary>
	public class SystemEinstellungen
	{
		/// <summary>
		/// Intervall der Prüfung auf fällige Pendenzen (Minuten).
		/// </summary>
		public int PendenzenprüfungIntervallInMinuten { get; set; }

		/// <summary>
		/// Version der Datenbank (alte Zählung bis 3.80).
		/// </summary>
		public DbVersionv38Kompatibel AktuelleDbVersion { get; set; }

		/// <summary>
		/// Version der Datenbank ab 2012 (Zählung wie die Programmversion), null = nicht gesetzt.
		/// </summary>
		public int? AktuelleDbVersionAb2012 { get; set; }

		/// <summary>
		/// Soll an die Sicherung der Datenbank erinnert werden?
		/// </summary>
		public bool ErinnereAnDatenbankSicherung { get; set; }

		/// <summary>
		/// Anzahl Tage zwischen zwei Sicherungen der Datenbank (null = keine Vorgabe).
		/// </summary>
		public int? AnzahlTageFürDatenbanksicherungsIntervall { get; set; }

		/// <summary>
		/// Art der Anmeldung (TimeSafe, Active Directory, Microsoft Entra ID).
		/// </summary>
		public string AuthProvider { get; set; }

		/// <summary>
		/// Anwendungs-ID (Client-ID) der App-Registrierung in Microsoft Entra ID.
		/// </summary>
		public string AuthProviderMicrosoftEntraAnwendungsID { get; set; }
	}
}
