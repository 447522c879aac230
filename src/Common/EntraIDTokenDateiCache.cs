using System.IO;

namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Datei, in der die Anmeldung mit Microsoft Entra ID zwischengespeichert wird.
	/// </summary>
	public static class EntraIDTokenDateiCache
	{
		/// <summary>
		/// Vollständiger Pfad der Datei (im Anwendungsdaten-Verzeichnis des Benutzers).
		/// </summary>
		public static string DateinameVollständig => Path.Combine(Konstanten.DateipfadPersönlicheEinstellungen, "EntraIDTokenCache.bin");
	}
}
