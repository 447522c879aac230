using Infragistics.Win.UltraWinSpellChecker;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Nimmt die Rechtschreibprüfungen des Programms (je Sprache eine) entgegen. Kein Eingabefeld fragt sie
	/// hier ab, daher merkt sich die Klasse sie nicht.
	/// </summary>
	public class Rechtschreibungsprüfer
	{
		private static Rechtschreibungsprüfer mInstanz;

		private Rechtschreibungsprüfer()
		{
		}

		/// <summary>
		/// Die einzige Instanz.
		/// </summary>
		public static Rechtschreibungsprüfer Instanz
		{
			get
			{
				if (mInstanz == null)
				{
					mInstanz = new Rechtschreibungsprüfer();
				}

				return mInstanz;
			}
		}

		/// <summary>
		/// Meldet eine Rechtschreibprüfung an; da niemand die angemeldeten Prüfungen liest, wird sie nicht
		/// gespeichert.
		/// </summary>
		public void FügeHinzu(UltraSpellChecker pPrüfer)
		{
		}
	}
}
