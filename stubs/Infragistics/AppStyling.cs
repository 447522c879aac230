// Stand-in für die kommerzielle Steuerelement-Bibliothek Infragistics (Namensraum Infragistics.Win.AppStyling),
// geschrieben nach den Aufrufern im Programm.
using System;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Infragistics.Win.AppStyling
{
	/// <summary>
	/// Lädt eine Stilbibliothek (.isl) und macht ihre Farben zum aktuellen Stil. Gelesen werden die Elemente
	/// <c>&lt;color role="Background|BackgroundGradient|Border|Text" value="#RRGGBB"/&gt;</c>;
	/// Ribbon und Statusleiste folgen dem Stil.
	/// </summary>
	public static class StyleManager
	{
		/// <summary>Hintergrundfarbe des Stils (leer = Systemfarben).</summary>
		public static Color Hintergrund { get; private set; } = Color.Empty;
		/// <summary>Zweite Farbe des Hintergrundverlaufs.</summary>
		public static Color HintergrundVerlauf { get; private set; } = Color.Empty;
		/// <summary>Rahmenfarbe.</summary>
		public static Color Rahmen { get; private set; } = Color.Empty;
		/// <summary>Textfarbe.</summary>
		public static Color Text { get; private set; } = Color.Empty;
		/// <summary>Name der geladenen Stilbibliothek.</summary>
		public static string Name { get; private set; }

		/// <summary>Wird ausgelöst, nachdem ein Stil geladen wurde.</summary>
		public static event EventHandler StilGeändert;

		/// <summary>Lädt die Stilbibliothek aus der Datei.</summary>
		public static void Load(string pDateiname)
		{
			using (var lStrom = File.OpenRead(pDateiname))
			{
				Load(lStrom);
			}
		}

		/// <summary>Lädt die Stilbibliothek aus dem Datenstrom.</summary>
		public static void Load(Stream pStrom)
		{
			var lDokument = new XmlDocument();
			lDokument.Load(pStrom);
			Name = lDokument.DocumentElement?.GetAttribute("name");
			Color lHintergrund = Color.Empty, lVerlauf = Color.Empty, lRahmen = Color.Empty, lText = Color.Empty;
			foreach (XmlElement lFarbe in lDokument.GetElementsByTagName("color"))
			{
				Color lWert;
				try { lWert = ColorTranslator.FromHtml(lFarbe.GetAttribute("value")); }
				catch (Exception) { continue; }
				switch (lFarbe.GetAttribute("role"))
				{
					case "Background": lHintergrund = lWert; break;
					case "BackgroundGradient": lVerlauf = lWert; break;
					case "Border": lRahmen = lWert; break;
					case "Text": lText = lWert; break;
				}
			}
			Hintergrund = lHintergrund; HintergrundVerlauf = lVerlauf; Rahmen = lRahmen; Text = lText;
			StilGeändert?.Invoke(null, EventArgs.Empty);
		}
	}
}
