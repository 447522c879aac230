using System;
using System.Drawing;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Die Symbole der Leistungsarten (Singleton). Sie hält derzeit keine Symbole, daher hat
	/// <see cref="SkaliereBilder"/> nichts zu vergrössern.
	/// </summary>
	public class LeistungsSymboleIcons
	{
		private static LeistungsSymboleIcons mInstanz;

		private LeistungsSymboleIcons()
		{
		}

		/// <summary>
		/// Die Instanz (wird bei Bedarf erzeugt).
		/// </summary>
		public static LeistungsSymboleIcons Instanz => mInstanz ?? (mInstanz = new LeistungsSymboleIcons());

		/// <summary>
		/// Vergrössert die Symbole mit <paramref name="pSkaliere"/>; da die Klasse keine hält, tut die
		/// Methode nichts.
		/// </summary>
		public void SkaliereBilder(Func<Image, Image> pSkaliere)
		{
		}
	}
}
