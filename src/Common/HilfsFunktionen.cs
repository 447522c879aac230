using System;
using System.Diagnostics;

namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Allgemeine Hilfsfunktionen (Versionsnummern, Hilfe-Adressen, Öffnen von Dateien).
	/// </summary>
	public static class HilfsFunktionen
	{
		/// <summary>
		/// Formatiert die Programmversion als "Major.Minor.Build", z.B. "24.1.3".
		/// </summary>
		public static string LiefereFormatierteVersionsnummer(Version pVersion)
		{
			return pVersion.ToString(pVersion.Build >= 0 ? 3 : 2);
		}

		/// <summary>
		/// Formatiert eine Datenbankversion, z.B. "3.80" oder "24.1.3".
		/// </summary>
		public static string LiefereFormatierteVersionsnummer(DbVersionv38Kompatibel pVersion)
		{
			return pVersion.LiefereFormatierteVersionsnummer();
		}

		/// <summary>
		/// Öffnet eine Datei oder Adresse mit dem Programm, das das Betriebssystem dafür vorsieht.
		/// </summary>
		/// <param name="pDatei">Datei, Adresse (URL) oder Programm</param>
		/// <param name="pArgumente">Argumente für das Programm (null = keine)</param>
		public static void StarteProgrammZuDatei(string pDatei, string pArgumente = null)
		{
			// Unter Mono (Linux) findet ShellExecute den Handler nicht; xdg-open öffnet wie der Desktop.
			bool lXdg = Environment.OSVersion.Platform == PlatformID.Unix && string.IsNullOrEmpty(pArgumente);
			ProcessStartInfo lStartInfo = lXdg ? new ProcessStartInfo("xdg-open", "\"" + pDatei + "\"") { UseShellExecute = false } : new ProcessStartInfo(pDatei)
			{
				UseShellExecute = true,
			};
			if (!string.IsNullOrEmpty(pArgumente))
			{
				lStartInfo.Arguments = pArgumente;
			}

			Process.Start(lStartInfo);
		}

		/// <summary>
		/// Bildet die Adresse eines Artikels der Knowledge Base.
		/// </summary>
		/// <param name="pArtikelNummer">Nummer des Artikels</param>
		public static string BildeURLKnowledgeBaseArtikel(int pArtikelNummer)
		{
			return string.Format("{0}/timesafe/knowledgebase/{1}", Konstanten.URLHersteller, pArtikelNummer);
		}

		/// <summary>
		/// Eine Version mit einer Revision ungleich 0 ist eine Beta-Version (Revision = Nummer der Beta).
		/// </summary>
		public static bool IstBetaVersion(Version pVersion)
		{
			return pVersion.Revision > 0;
		}
	}
}
