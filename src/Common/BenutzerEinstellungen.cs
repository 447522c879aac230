using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Die benutzerabhängigen Einstellungen (zuletzt verwendete Verbindung, Fensteraufteilung),
	/// gespeichert als kleine XML-Datei im Anwendungsdaten-Verzeichnis des Benutzers.
	/// </summary>
	public class BenutzerEinstellungen
	{
		private const string XmlElementEinstellungen = "Benutzereinstellungen";
		private const string XmlElementZuletztVerwendeteDatei = "ZuletztVerwendeteDatenbankverbindungsdatei";
		private const string XmlElementAnmeldungNachErzeugung = "AnmeldungNachErzeugungNeuerMandant";
		private const string XmlElementBreiteNavigation = "BreiteNavigationLinks";
		private const string XmlElementLetzterNavigationseintrag = "LetzterNavigationseintrag";

		/// <summary>
		/// Erzeugt Einstellungen mit den Vorgabewerten für die angegebene Datei (ohne sie zu lesen).
		/// </summary>
		/// <param name="pKonfigurationsDatei">Datei, in der die Einstellungen gespeichert werden</param>
		public BenutzerEinstellungen(string pKonfigurationsDatei)
		{
			KonfigurationsDatei = pKonfigurationsDatei;
			ZuletztVerwendeteDatenbankverbindungsdatei = string.Empty;
			BreiteNavigationLinks = 250;
		}

		/// <summary>
		/// Standard-Datei der Einstellungen des angemeldeten Betriebssystem-Benutzers.
		/// </summary>
		public static string StandardDatei => Path.Combine(Konstanten.DateipfadPersönlicheEinstellungen, "Benutzereinstellungen.xml");

		/// <summary>
		/// Datei, in der diese Einstellungen gespeichert werden.
		/// </summary>
		public string KonfigurationsDatei { get; }

		/// <summary>
		/// Vollständiger Pfad der zuletzt verwendeten Verbindungsdatei (leer = keine).
		/// </summary>
		public string ZuletztVerwendeteDatenbankverbindungsdatei { get; set; }

		/// <summary>
		/// Wurde eben ein neuer Mandant erzeugt, an dem sich der Benutzer zum ersten Mal anmeldet?
		/// </summary>
		public bool AnmeldungNachErzeugungNeuerMandant { get; set; }

		/// <summary>
		/// Breite der Navigation links im Hauptfenster (Pixel).
		/// </summary>
		public int BreiteNavigationLinks { get; set; }

		/// <summary>
		/// Zuletzt gewählte Gruppe der Navigation (als Zahl).
		/// </summary>
		public int LetzterNavigationseintrag { get; set; }

		/// <summary>
		/// Liest die Einstellungen des angemeldeten Betriebssystem-Benutzers aus
		/// <see cref="StandardDatei"/> (siehe <see cref="Lesen(string)"/>).
		/// </summary>
		public static BenutzerEinstellungen Lesen()
		{
			return Lesen(StandardDatei);
		}

		/// <summary>
		/// Liest die Einstellungen aus der Datei. Fehlt sie oder ist sie nicht lesbar, gelten die
		/// Vorgabewerte.
		/// </summary>
		public static BenutzerEinstellungen Lesen(string pKonfigurationsDatei)
		{
			BenutzerEinstellungen lEinstellungen = new BenutzerEinstellungen(pKonfigurationsDatei);
			if (!File.Exists(pKonfigurationsDatei))
			{
				return lEinstellungen;
			}

			try
			{
				XElement lWurzel = XDocument.Load(pKonfigurationsDatei).Root;
				if (lWurzel == null)
				{
					return lEinstellungen;
				}

				lEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = (string)lWurzel.Element(XmlElementZuletztVerwendeteDatei) ?? string.Empty;
				lEinstellungen.AnmeldungNachErzeugungNeuerMandant = (bool?)lWurzel.Element(XmlElementAnmeldungNachErzeugung) ?? false;
				lEinstellungen.BreiteNavigationLinks = (int?)lWurzel.Element(XmlElementBreiteNavigation) ?? lEinstellungen.BreiteNavigationLinks;
				lEinstellungen.LetzterNavigationseintrag = (int?)lWurzel.Element(XmlElementLetzterNavigationseintrag) ?? 0;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is XmlException || ex is FormatException)
			{
				// Beschädigte Einstellungen: es gelten die Vorgabewerte.
				return new BenutzerEinstellungen(pKonfigurationsDatei);
			}

			return lEinstellungen;
		}

		/// <summary>
		/// Speichert die Einstellungen (das Verzeichnis wird bei Bedarf angelegt).
		/// </summary>
		public void Speichern()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(KonfigurationsDatei));
			new XDocument(
				new XElement(XmlElementEinstellungen,
					new XElement(XmlElementZuletztVerwendeteDatei, ZuletztVerwendeteDatenbankverbindungsdatei ?? string.Empty),
					new XElement(XmlElementAnmeldungNachErzeugung, AnmeldungNachErzeugungNeuerMandant),
					new XElement(XmlElementBreiteNavigation, BreiteNavigationLinks.ToString(CultureInfo.InvariantCulture)),
					new XElement(XmlElementLetzterNavigationseintrag, LetzterNavigationseintrag.ToString(CultureInfo.InvariantCulture))))
				.Save(KonfigurationsDatei);
		}
	}
}
