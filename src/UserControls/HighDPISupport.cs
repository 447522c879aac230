using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Hilfsfunktionen für Bildschirme mit mehr als 96 DPI: Bilder werden im Verhältnis der Auflösung des
	/// Controls zu 96 DPI vergrössert.
	/// </summary>
	public static class HighDPISupport
	{
		/// <summary>
		/// Die Auflösung, für die die Bilder gezeichnet sind.
		/// </summary>
		private const float mStandardDpi = 96f;

		/// <summary>
		/// True, wenn das Control mit einer anderen Auflösung als 96 DPI dargestellt wird.
		/// </summary>
		public static bool IstSkalierungNotwendig(Control pControl)
		{
			return Math.Abs(LiefereFaktor(pControl) - 1f) > 0.01f;
		}

		/// <summary>
		/// Liefert das Bild in der Grösse, die der Auflösung des Controls entspricht. Bei 96 DPI (oder ohne
		/// Bild) wird das Bild unverändert geliefert.
		/// </summary>
		public static Image SkaliereBild(Control pControl, Image pBild)
		{
			if (pBild == null)
			{
				return null;
			}

			float lFaktor = LiefereFaktor(pControl);
			if (Math.Abs(lFaktor - 1f) <= 0.01f)
			{
				return pBild;
			}

			int lBreite = Math.Max(1, (int)Math.Round(pBild.Width * lFaktor));
			int lHöhe = Math.Max(1, (int)Math.Round(pBild.Height * lFaktor));
			var lNeuesBild = new Bitmap(lBreite, lHöhe);
			using (Graphics lGrafik = Graphics.FromImage(lNeuesBild))
			{
				lGrafik.InterpolationMode = InterpolationMode.HighQualityBicubic;
				lGrafik.PixelOffsetMode = PixelOffsetMode.HighQuality;
				lGrafik.DrawImage(pBild, 0, 0, lBreite, lHöhe);
			}

			return lNeuesBild;
		}

		/// <summary>
		/// Verhältnis der horizontalen Auflösung des Controls zu 96 DPI (1, wenn sie nicht ermittelt werden kann).
		/// </summary>
		private static float LiefereFaktor(Control pControl)
		{
			if (pControl == null)
			{
				return 1f;
			}

			try
			{
				// Ohne Handle gilt die Auflösung des Bildschirms; so wird kein Handle zu früh erzeugt.
				using (Graphics lGrafik = pControl.IsHandleCreated ? pControl.CreateGraphics() : Graphics.FromHwnd(IntPtr.Zero))
				{
					return lGrafik.DpiX / mStandardDpi;
				}
			}
			catch (Exception)
			{
				return 1f;
			}
		}
	}
}
