using Cytanex.TimeSafeLeistungserfassung.Daten;

namespace Cytanex.TimeSafeLeistungserfassung.Common.Interfaces
{
	/// <summary>
	/// Ein angemeldeter (oder anzumeldender) Benutzer, d.h. ein Mitarbeiter mit seinen Rechten und
	/// Einstellungen.
	/// </summary>
	public interface IBenutzer
	{
		/// <summary>Zugriff auf die Projekte.</summary>
		IZugriffsController ZugriffProjekte { get; }

		/// <summary>Zugriff auf die Adressen.</summary>
		IZugriffsController ZugriffAdressen { get; }

		/// <summary>Zugriff auf die Verbindungen.</summary>
		IZugriffsController ZugriffVerbindungen { get; }

		/// <summary>Zugriff auf die Mitarbeiter.</summary>
		IZugriffsController ZugriffMitarbeiter { get; }

		/// <summary>Zugriff auf die Aktivitäten.</summary>
		IZugriffsController ZugriffAktivitäten { get; }

		/// <summary>Zugriff auf das Rechnungswesen.</summary>
		IZugriffsController ZugriffRechnungswesen { get; }

		/// <summary>Zugriff auf die Stammdaten.</summary>
		IZugriffsController ZugriffStammdaten { get; }

		/// <summary>Anmeldename.</summary>
		string LoginName { get; }

		/// <summary>Ist der Mitarbeiter ausgetreten?</summary>
		bool IstAusgetreten { get; }

		/// <summary>Darf sich der Benutzer automatisch (ohne Passwort) anmelden?</summary>
		bool AutoLoginAktiviert { get; }

		/// <summary>ID des Mitarbeiters.</summary>
		int ID { get; }

		/// <summary>Vermerkt den Benutzer als angemeldet.</summary>
		void Anmelden();

		/// <summary>Vermerkt den Benutzer als abgemeldet.</summary>
		void Abmelden();

		/// <summary>Löscht einen Favoriten des Benutzers.</summary>
		void LöscheFavorit(TFavorite pFavorit);

		/// <summary>Fügt eine Tätigkeit den Favoriten des Benutzers hinzu.</summary>
		void FügeFavoritHinzu(TActivity pTätigkeit);

		/// <summary>Intervall des Outlook-Abgleichs in Minuten.</summary>
		int OutlookAbgleichIntervallInMinuten { get; }

		/// <summary>Sollen Aufgaben mit Outlook abgeglichen werden?</summary>
		bool OutlookAufgabenAbgleichen { get; }

		/// <summary>Sollen Termine mit Outlook abgeglichen werden?</summary>
		bool OutlookTermineAbgleichen { get; }

		/// <summary>Ist der Benutzer der am Betriebssystem angemeldete Benutzer?</summary>
		bool IstAnWindowsAngemeldeterBenutzer { get; }

		/// <summary>Abweichender Outlook-Ordner für Aufgaben (leer = Standardordner).</summary>
		string OutlookAufgabenAbweichenderOrdner { get; }

		/// <summary>Abweichender Outlook-Ordner für Termine (leer = Standardordner).</summary>
		string OutlookTermineAbweichenderOrdner { get; }

		/// <summary>Kultur (Sprache) des Benutzers, z.B. "de-CH".</summary>
		string KulturSprache { get; }

		/// <summary>Vor- und Nachname.</summary>
		string GanzerName { get; }

		/// <summary>Die Daten des Mitarbeiters.</summary>
		Mitarbeiter MitarbeiterDaten { get; }

		/// <summary>Prüft das Passwort des Benutzers.</summary>
		bool PrüfePasswort(string pPasswort);

		/// <summary>Die Berechtigungen des Benutzers.</summary>
		BerechtigungsAdapter Berechtigungen { get; }
	}
}
