using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Die Bilder der Datenobjekte (z.B. der Klassifizierungen der Aktivitätstypen). Die Entitäten-Assembly
/// enthält keine Bilder; diese Klasse setzt sie beim ersten Zugriff auf <see cref="Instanz"/>.
/// </summary>
public class DatenObjektBilder
{
	private static readonly Lazy<DatenObjektBilder> mInstanz = new Lazy<DatenObjektBilder>(() => new DatenObjektBilder());

	private DatenObjektBilder()
	{
		foreach (var lKlassifizierung in AktivitätstypKlassifizierung.Alle)
		{
			var lFarbe = lKlassifizierung.Nummer == 2 ? Color.SteelBlue : Color.SeaGreen;
			lKlassifizierung.BildKlein = ErzeugeBild(16, lFarbe);
			lKlassifizierung.BildGross = ErzeugeBild(32, lFarbe);
		}
	}

	/// <summary>
	/// Die einzige Instanz.
	/// </summary>
	public static DatenObjektBilder Instanz => mInstanz.Value;

	/// <summary>
	/// Ersetzt jedes Bild durch das Ergebnis der Skalierungsfunktion (für hohe Bildschirmauflösungen).
	/// </summary>
	public void SkaliereBilder(Func<Image, Image> pSkaliere)
	{
		foreach (var lKlassifizierung in AktivitätstypKlassifizierung.Alle)
		{
			lKlassifizierung.BildKlein = pSkaliere(lKlassifizierung.BildKlein);
			lKlassifizierung.BildGross = pSkaliere(lKlassifizierung.BildGross);
		}
	}

	/// <summary>
	/// Ein schlichtes Bild der Grösse: ein farbiges, gerundetes Quadrat.
	/// </summary>
	private static Image ErzeugeBild(int pGrösse, Color pFarbe)
	{
		var lBild = new Bitmap(pGrösse, pGrösse);
		using (var lGrafik = Graphics.FromImage(lBild))
		using (var lPinsel = new SolidBrush(pFarbe))
		{
			lGrafik.SmoothingMode = SmoothingMode.AntiAlias;
			int lRand = pGrösse / 8;
			lGrafik.FillEllipse(lPinsel, lRand, lRand, pGrösse - 2 * lRand, pGrösse - 2 * lRand);
		}
		return lBild;
	}
}
