// Stand-in (stubs/Lizenzserver) für den Lizenzserver des Herstellers, der Lizenzschlüssel prüft und
// aktiviert. Dieser Stellvertreter lehnt jeden Schlüssel ab: es gibt hier keine gültige Lizenz.

namespace Cytanex.Lizenzserver
{
	/// <summary>
	/// Die Antwort des Lizenzservers auf eine Prüfung oder Aktivierung.
	/// </summary>
	public class LizenzserverAntwort
	{
		/// <summary>
		/// Ist der Schlüssel gültig?
		/// </summary>
		public bool Gültig { get; set; }

		/// <summary>
		/// Die Meldung des Servers.
		/// </summary>
		public string Meldung { get; set; }
	}

	/// <summary>
	/// Der Lizenzserver (Stellvertreter): lehnt jeden Schlüssel ab.
	/// </summary>
	public static class LizenzserverDienst
	{
		/// <summary>
		/// Prüft einen Lizenzschlüssel für einen Kunden.
		/// </summary>
		public static LizenzserverAntwort Prüfe(string pKey, string pKundenName)
		{
			return new LizenzserverAntwort { Gültig = false, Meldung = "Der Lizenzschlüssel ist ungültig." };
		}

		/// <summary>
		/// Aktiviert einen Lizenzschlüssel für einen Kunden.
		/// </summary>
		public static LizenzserverAntwort Aktiviere(string pKey, string pKundenName)
		{
			return Prüfe(pKey, pKundenName);
		}
	}
}
