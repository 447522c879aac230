using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Die Verbindung zur Datenbank eines Mandanten, gespeichert als kleine XML-Datei
	/// (Verbindungsdatei). Persönliche Verbindungen liegen im Anwendungsdaten-Verzeichnis des
	/// Benutzers, allgemeine im gemeinsamen Anwendungsdaten-Verzeichnis des Rechners.
	/// </summary>
	public class Datenbankverbindung
	{
		private const string XmlElementVerbindung = "Datenbankverbindung";
		private const string XmlElementConnectionString = "ConnectionString";

		/// <summary>
		/// Erzeugt eine leere Verbindung ohne Datei.
		/// </summary>
		public Datenbankverbindung()
		{
			ConnectionString = string.Empty;
			KonfigurationsDatei = string.Empty;
		}

		#region Statische Eigenschaften

		/// <summary>
		/// Anfang des Namens jeder Verbindungsdatei.
		/// </summary>
		public static string KonfigurationsdateinamePräfix => "Datenbankverbindung_";

		/// <summary>
		/// Endung jeder Verbindungsdatei.
		/// </summary>
		public static string Konfigurationsdateiendung => ".xml";

		/// <summary>
		/// Verzeichnis der allgemeinen Verbindungen (für alle Benutzer des Rechners).
		/// </summary>
		public static string SpeicherpfadAllgemeineVerbindung => Konstanten.DateipfadAllgemeineEinstellungen;

		/// <summary>
		/// Verzeichnis der persönlichen Verbindungen des Benutzers.
		/// </summary>
		internal static string SpeicherpfadPersönlicheVerbindung => Konstanten.DateipfadPersönlicheEinstellungen;

		/// <summary>
		/// Verbindungszeichenfolge mit der Standard-Anmeldung der Datenbanken dieses Produkts.
		/// Eine neue Datenbank erhält diese Anmeldung; wer sie mit Benutzername und Passwort
		/// erzeugt hat, verbindet sich danach mit der Standard-Anmeldung.
		/// </summary>
		public static string StandardConnectionString => "Username=timesafe;Password=TimeSafe-Leistungserfassung";

		#endregion

		#region Eigenschaften

		/// <summary>
		/// Die Verbindungszeichenfolge (siehe <see cref="DatenbankverbindungParameter"/>).
		/// </summary>
		public string ConnectionString { get; set; }

		/// <summary>
		/// Vollständiger Pfad der Verbindungsdatei.
		/// </summary>
		public string KonfigurationsDatei { get; private set; }

		/// <summary>
		/// Vollständiger Pfad der Verbindungsdatei (wie <see cref="KonfigurationsDatei"/>).
		/// </summary>
		public string Dateiname => KonfigurationsDatei;

		/// <summary>
		/// true: allgemeine Verbindung (für alle Benutzer des Rechners), false: persönliche.
		/// </summary>
		public bool IstAllgemeineVerbindung { get; set; }

		#endregion

		#region Statische Methoden

		/// <summary>
		/// Liest eine Verbindungsdatei.
		/// </summary>
		/// <param name="pDatei">vollständiger Pfad der Datei</param>
		public static Datenbankverbindung Lesen(string pDatei)
		{
			if (string.IsNullOrWhiteSpace(pDatei))
			{
				throw new ArgumentException("Es ist keine Datenbankverbindungsdatei angegeben.", nameof(pDatei));
			}

			string lDatei = Path.GetFullPath(pDatei);
			XDocument lDokument = XDocument.Load(lDatei);
			XElement lVerbindung = lDokument.Root;
			if (lVerbindung == null || lVerbindung.Name.LocalName != XmlElementVerbindung)
			{
				throw new InvalidDataException(string.Format("Die Datei '{0}' ist keine Datenbankverbindungsdatei.", lDatei));
			}

			return new Datenbankverbindung
			{
				KonfigurationsDatei = lDatei,
				IstAllgemeineVerbindung = IstImVerzeichnis(lDatei, SpeicherpfadAllgemeineVerbindung),
				ConnectionString = (string)lVerbindung.Element(XmlElementConnectionString) ?? string.Empty,
			};
		}

		/// <summary>
		/// Erzeugt eine (noch nicht gespeicherte) Verbindung für eine Datei. Ein Dateiname ohne
		/// Verzeichnis wird in das Verzeichnis der allgemeinen bzw. persönlichen Verbindungen gelegt.
		/// </summary>
		public static Datenbankverbindung Erzeuge(string pDatei, bool pIstAllgemeineVerbindung)
		{
			string lDatei = string.IsNullOrEmpty(Path.GetDirectoryName(pDatei))
				? BildeKonfigurationsdateiname(pDatei, pIstAllgemeineVerbindung)
				: Path.GetFullPath(pDatei);

			return new Datenbankverbindung
			{
				KonfigurationsDatei = lDatei,
				IstAllgemeineVerbindung = pIstAllgemeineVerbindung,
			};
		}

		/// <summary>
		/// Bildet den vollständigen Pfad einer Verbindungsdatei aus ihrem Namen (ein angegebenes
		/// Verzeichnis wird durch das der allgemeinen bzw. persönlichen Verbindungen ersetzt).
		/// </summary>
		public static string BildeKonfigurationsdateiname(string pDateiname, bool pIstAllgemeineVerbindung)
		{
			return Path.Combine(LiefereSpeicherpfad(pIstAllgemeineVerbindung), Path.GetFileName(pDateiname ?? string.Empty));
		}

		/// <summary>
		/// Bildet den Pfad einer neuen Verbindungsdatei aus dem Kundennamen der Lizenz. Gibt es
		/// die Datei schon (anderer Mandant gleichen Namens), wird eine Nummer angehängt.
		/// </summary>
		public static string BildeKonfigurationsdateiname(ILizenzInformation pLizenzInformation, bool pIstAllgemeineVerbindung)
		{
			string lName = pLizenzInformation?.KundenName;
			if (string.IsNullOrWhiteSpace(lName))
			{
				lName = "Mandant";
			}

			char[] lUngültigeZeichen = Path.GetInvalidFileNameChars();
			lName = new string(lName.Trim().Select(c => lUngültigeZeichen.Contains(c) ? '_' : c).ToArray());

			string lDatei = BildeKonfigurationsdateiname(KonfigurationsdateinamePräfix + lName + Konfigurationsdateiendung, pIstAllgemeineVerbindung);
			for (int lNummer = 2; File.Exists(lDatei); lNummer++)
			{
				lDatei = BildeKonfigurationsdateiname(KonfigurationsdateinamePräfix + lName + "_" + lNummer + Konfigurationsdateiendung, pIstAllgemeineVerbindung);
			}

			return lDatei;
		}

		/// <summary>
		/// Liefert true, wenn der Name der Datei mit <see cref="KonfigurationsdateinamePräfix"/>
		/// beginnt, mit <see cref="Konfigurationsdateiendung"/> endet und dazwischen einen Namen hat.
		/// </summary>
		public static bool IstGültigerKonfigurationsdateiname(string pDatei)
		{
			if (string.IsNullOrWhiteSpace(pDatei) || pDatei.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
			{
				return false;
			}

			string lName = Path.GetFileName(pDatei);
			return lName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 &&
				   lName.Length > KonfigurationsdateinamePräfix.Length + Konfigurationsdateiendung.Length &&
				   lName.StartsWith(KonfigurationsdateinamePräfix, StringComparison.OrdinalIgnoreCase) &&
				   lName.EndsWith(Konfigurationsdateiendung, StringComparison.OrdinalIgnoreCase);
		}

		internal static string LiefereSpeicherpfad(bool pIstAllgemeineVerbindung)
		{
			return pIstAllgemeineVerbindung ? SpeicherpfadAllgemeineVerbindung : SpeicherpfadPersönlicheVerbindung;
		}

		/// <summary>
		/// Liegt die Datei direkt im Verzeichnis?
		/// </summary>
		internal static bool IstImVerzeichnis(string pDatei, string pVerzeichnis)
		{
			StringComparison lVergleich = Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
			string lDateiVerzeichnis = Path.GetDirectoryName(Path.GetFullPath(pDatei)) ?? string.Empty;
			return string.Equals(lDateiVerzeichnis.TrimEnd(Path.DirectorySeparatorChar),
								 Path.GetFullPath(pVerzeichnis).TrimEnd(Path.DirectorySeparatorChar), lVergleich);
		}

		#endregion

		/// <summary>
		/// Speichert die Verbindung in ihre Datei (das Verzeichnis wird bei Bedarf angelegt).
		/// </summary>
		public void Speichern()
		{
			if (string.IsNullOrWhiteSpace(KonfigurationsDatei))
			{
				throw new InvalidOperationException("Die Datenbankverbindung hat keine Datei.");
			}

			Directory.CreateDirectory(Path.GetDirectoryName(KonfigurationsDatei));
			new XDocument(
				new XElement(XmlElementVerbindung,
					new XElement(XmlElementConnectionString, ConnectionString ?? string.Empty)))
				.Save(KonfigurationsDatei);
		}

		/// <inheritdoc/>
		public override string ToString()
		{
			return KonfigurationsDatei;
		}
	}
}
