using System;
using System.IO;

namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Konstanten der Anwendung (Produktname, Adressen, Ablageorte).
	/// </summary>
	public static class Konstanten
	{
		/// <summary>
		/// Status von Stammdaten, nach dem Listen gefiltert werden.
		/// </summary>
		public enum StammdatenStatus
		{
			/// <summary>Nur aktuelle (nicht archivierte) Einträge.</summary>
			Aktuell,
			/// <summary>Alle Einträge.</summary>
			Alle,
		}

		/// <summary>
		/// Name des Produkts, wie er dem Benutzer angezeigt wird.
		/// </summary>
		public static string ProduktName => "TimeSafe Leistungserfassung";

		/// <summary>
		/// Adresse der Website des Herstellers (Basis der Hilfe- und Knowledge-Base-Adressen).
		/// </summary>
		internal static string URLHersteller => "https://www.cytanex.ch";

		/// <summary>
		/// Adresse der Online-Dokumentation.
		/// </summary>
		public static string URLOnlineDokumentation => URLHersteller + "/timesafe/dokumentation";

		/// <summary>
		/// Verzeichnis der benutzerabhängigen Einstellungen und der persönlichen
		/// Datenbankverbindungen (im Anwendungsdaten-Verzeichnis des Benutzers). Das Verzeichnis
		/// wird bei Bedarf angelegt.
		/// </summary>
		public static string DateipfadPersönlicheEinstellungen =>
			LiefereVerzeichnis(Environment.SpecialFolder.ApplicationData);

		/// <summary>
		/// Verzeichnis der allgemeinen (für alle Benutzer des Rechners gültigen)
		/// Datenbankverbindungen. Das Verzeichnis wird bei Bedarf angelegt.
		/// </summary>
		internal static string DateipfadAllgemeineEinstellungen =>
			LiefereVerzeichnis(Environment.SpecialFolder.CommonApplicationData);

		private static string LiefereVerzeichnis(Environment.SpecialFolder pOrdner)
		{
			string lPfad = Path.Combine(Environment.GetFolderPath(pOrdner), "Cytanex", ProduktName);
			try
			{
				Directory.CreateDirectory(lPfad);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				// Ohne Schreibrecht bleibt das Verzeichnis aus; wer darin schreiben will, erhält
				// dann den Fehler.
			}

			return lPfad;
		}
	}
}
