using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Globale Daten der Benutzeroberfläche. Die Dateien importieren die Klasse mit <c>using static</c> und
	/// greifen direkt auf <see cref="KontextDaten"/> zu.
	/// </summary>
	public static class WinUI
	{
		/// <summary>
		/// Die Daten, aus denen ein Kontext erzeugt wird (KontextFactory.Neu): Verbindung zur Datenbank,
		/// angemeldeter Benutzer und seine persönlichen Einstellungen.
		/// </summary>
		public static KontextDatenT KontextDaten { get; } = new KontextDatenT();

		/// <summary>
		/// Daten zum Erzeugen eines Kontextes (eine Instanz je Programm, siehe <see cref="KontextDaten"/>).
		/// </summary>
		public class KontextDatenT
		{
			private BenutzerEinstellungen mBenutzerabhängigeEinstellungen;

			/// <summary>
			/// Der Connection-String der Datenbank des angemeldeten Mandanten.
			/// </summary>
			public string ConnectionString { get; set; }

			/// <summary>
			/// Die ID des angemeldeten Mitarbeiters (null, solange niemand angemeldet ist).
			/// </summary>
			public int? AngemeldeterBenutzerID { get; set; }

			/// <summary>
			/// Die persönlichen Einstellungen des Windows-Benutzers; beim ersten Zugriff aus seiner
			/// Einstellungsdatei gelesen.
			/// </summary>
			public BenutzerEinstellungen BenutzerabhängigeEinstellungen
			{
				get
				{
					if (mBenutzerabhängigeEinstellungen == null)
					{
						mBenutzerabhängigeEinstellungen = BenutzerEinstellungen.Lesen();
					}

					return mBenutzerabhängigeEinstellungen;
				}
			}

			/// <summary>
			/// Anzahl der Stammdatensätze im Kontext; zur Zeit ermittelt und verwendet keine Ansicht diese
			/// Anzahlen, daher gibt es nichts nachzuführen.
			/// </summary>
			/// <param name="pKontext">Der aktuelle Kontext.</param>
			public void AktualisiereAnzahlStammdaten(IKontext pKontext)
			{
			}
		}
	}
}
