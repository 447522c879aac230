using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Die Symbole der Leistungsarten (Singleton); bei hoher Bildschirmauflösung werden sie mit
	/// <see cref="SkaliereBilder"/> einmal vergrössert.
	/// </summary>
	public class LeistungsSymboleIcons
	{
		private static LeistungsSymboleIcons mInstanz;

		private readonly Dictionary<string, Image> mBilder = new Dictionary<string, Image>();

		private LeistungsSymboleIcons()
		{
		}

		/// <summary>
		/// Die Instanz (wird bei Bedarf erzeugt).
		/// </summary>
		public static LeistungsSymboleIcons Instanz => mInstanz ?? (mInstanz = new LeistungsSymboleIcons());

		/// <summary>
		/// Ersetzt jedes Symbol durch das von <paramref name="pSkaliere"/> gelieferte Bild.
		/// </summary>
		public void SkaliereBilder(Func<Image, Image> pSkaliere)
		{
			foreach (string lSchlüssel in mBilder.Keys.ToList())
			{
				mBilder[lSchlüssel] = pSkaliere(mBilder[lSchlüssel]);
			}
		}
	}
}
