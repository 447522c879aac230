namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Die Angaben der App-Registrierung in Microsoft Entra ID, mit denen sich Benutzer anmelden.
	/// </summary>
	public class EntraIDAppRegistrierungDaten
	{
		private EntraIDAppRegistrierungDaten(string pAnwendungsID)
		{
			AnwendungsID = pAnwendungsID;
		}

		/// <summary>
		/// Anwendungs-ID (Client-ID) der App-Registrierung.
		/// </summary>
		public string AnwendungsID { get; }

		/// <summary>
		/// Bildet die Angaben aus den Systemeinstellungen des Mandanten.
		/// </summary>
		public static EntraIDAppRegistrierungDaten Erzeuge(SystemEinstellungen pSystemEinstellungen)
		{
			return new EntraIDAppRegistrierungDaten(pSystemEinstellungen.AuthProviderMicrosoftEntraAnwendungsID);
		}
	}
}
