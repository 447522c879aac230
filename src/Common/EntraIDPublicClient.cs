using System;
using System.Threading.Tasks;
using Microsoft.Identity.Client;

namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Meldet einen Benutzer mit Microsoft Entra ID an.
	/// </summary>
	public class EntraIDPublicClient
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

		/// <summary>
		/// Meldet den Benutzer an und liefert sein Konto. Abbruch durch den Benutzer ergibt eine
		/// <see cref="MsalClientException"/>.
		/// </summary>
		/// <param name="pInteraktivErlaubt">darf der Benutzer gefragt werden?</param>
		/// <param name="pBesitzer">Fenster, über dem gefragt wird (null = keines)</param>
		public Task<IAccount> AnmeldenAsync(bool pInteraktivErlaubt, object pBesitzer)
		{
			// Issue 4 (Anmeldung).
			throw new NotImplementedException();
		}
	}
}
