using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Verwaltet die Verbindungsdateien: eine Datei je Mandant (Datenbank), persönlich oder
	/// allgemein (siehe <see cref="Datenbankverbindung"/>).
	/// </summary>
	public class DatenbankverbindungsManager
	{
		/// <summary>
		/// Liest die vorhandenen Verbindungsdateien (zuerst die persönlichen, dann die allgemeinen,
		/// je nach Dateiname sortiert). Nicht lesbare Dateien werden übergangen.
		/// </summary>
		/// <param name="pMitAllgemeinenVerbindungen">auch die allgemeinen Verbindungen lesen?</param>
		/// <param name="pNamensfilter">nur Dateien, deren Name diesen Text enthält (leer = alle)</param>
		public DatenbankverbindungsManager(bool pMitAllgemeinenVerbindungen, string pNamensfilter)
		{
			Datenbankverbindungen = new List<Datenbankverbindung>();
			LeseVerzeichnis(Datenbankverbindung.LiefereSpeicherpfad(false), pNamensfilter);
			if (pMitAllgemeinenVerbindungen)
			{
				LeseVerzeichnis(Datenbankverbindung.LiefereSpeicherpfad(true), pNamensfilter);
			}
		}

		/// <summary>
		/// Die gelesenen Verbindungen.
		/// </summary>
		public List<Datenbankverbindung> Datenbankverbindungen { get; }

		/// <summary>
		/// Gibt es schon eine Verbindungsdatei gleichen Geltungsbereichs zu dieser Datenbank
		/// (gleicher Server, gleiche Datenbank, gleiche Anmeldung)?
		/// </summary>
		public bool ExistiertVerbindungsdatei(string pConnectionString, bool pIstAllgemeineVerbindung)
		{
			return LiefereDatenbankverbindung(pConnectionString, pIstAllgemeineVerbindung) != null;
		}

		/// <summary>
		/// Liefert die Verbindung gleichen Geltungsbereichs zu dieser Datenbank oder null.
		/// </summary>
		public Datenbankverbindung LiefereDatenbankverbindung(string pConnectionString, bool pIstAllgemeineVerbindung)
		{
			DatenbankverbindungParameter lGesucht = new DatenbankverbindungParameter(pConnectionString);
			return Datenbankverbindungen.FirstOrDefault(pDbv => pDbv.IstAllgemeineVerbindung == pIstAllgemeineVerbindung &&
																IstGleicheVerbindung(new DatenbankverbindungParameter(pDbv.ConnectionString), lGesucht));
		}

		private static bool IstGleicheVerbindung(DatenbankverbindungParameter pA, DatenbankverbindungParameter pB)
		{
			return pA.IstGleicheDatenbank(pB.ServerName, pB.DatenbankName) &&
				   pA.VertrauteVerbindung == pB.VertrauteVerbindung &&
				   (pA.VertrauteVerbindung || string.Equals(pA.Benutzername, pB.Benutzername, StringComparison.Ordinal));
		}

		private void LeseVerzeichnis(string pVerzeichnis, string pNamensfilter)
		{
			if (!Directory.Exists(pVerzeichnis))
			{
				return;
			}

			string lMuster = Datenbankverbindung.KonfigurationsdateinamePräfix + "*" + Datenbankverbindung.Konfigurationsdateiendung;
			IEnumerable<string> lDateien = Directory.GetFiles(pVerzeichnis, lMuster)
				.Where(Datenbankverbindung.IstGültigerKonfigurationsdateiname)
				.Where(pDatei => string.IsNullOrEmpty(pNamensfilter) ||
								 Path.GetFileName(pDatei).IndexOf(pNamensfilter, StringComparison.OrdinalIgnoreCase) >= 0)
				.OrderBy(pDatei => pDatei, StringComparer.OrdinalIgnoreCase);

			foreach (string lDatei in lDateien)
			{
				try
				{
					Datenbankverbindungen.Add(Datenbankverbindung.Lesen(lDatei));
				}
				catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is UnauthorizedAccessException || ex is System.Xml.XmlException)
				{
					// Eine beschädigte oder nicht lesbare Datei ist keine Verbindung.
				}
			}
		}
	}
}
