namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Meldet einen Benutzer mit Microsoft Entra ID an (AnmeldenAsync: Stand-in in stubs/EntraID).
	/// </summary>
	public partial class EntraIDPublicClient
	{
		private EntraIDPublicClient(EntraIDAppRegistrierungDaten pAppRegistrierungDaten, bool pMitTokenCache, string pTokenCacheDatei)
		{
			AppRegistrierungDaten = pAppRegistrierungDaten;
			MitTokenCache = pMitTokenCache;
			TokenCacheDatei = pTokenCacheDatei;
		}

		/// <summary>
		/// Die App-Registrierung.
		/// </summary>
		public EntraIDAppRegistrierungDaten AppRegistrierungDaten { get; }

		/// <summary>
		/// Wird die Anmeldung in <see cref="TokenCacheDatei"/> zwischengespeichert?
		/// </summary>
		public bool MitTokenCache { get; }

		/// <summary>
		/// Datei des Zwischenspeichers.
		/// </summary>
		public string TokenCacheDatei { get; }

		/// <summary>
		/// Erzeugt den Client.
		/// </summary>
		public static EntraIDPublicClient Neu(EntraIDAppRegistrierungDaten pAppRegistrierungDaten, bool pMitTokenCache, string pTokenCacheDatei)
		{
			return new EntraIDPublicClient(pAppRegistrierungDaten, pMitTokenCache, pTokenCacheDatei);
		}
	}
}
