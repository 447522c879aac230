using System.Collections.Generic;
using Infragistics.Win.UltraWinSpellChecker;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Verwaltet die Rechtschreibprüfungen des Programms (je Sprache eine), damit Eingabefelder aller Dialoge
	/// sie verwenden können.
	/// </summary>
	public class Rechtschreibungsprüfer
	{
		private static Rechtschreibungsprüfer mInstanz;
		private readonly List<UltraSpellChecker> mPrüfer = new List<UltraSpellChecker>();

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
		/// Die angemeldeten Rechtschreibprüfungen.
		/// </summary>
		public IReadOnlyList<UltraSpellChecker> Prüfer => mPrüfer;

		/// <summary>
		/// Meldet eine Rechtschreibprüfung an (null und doppelte werden übergangen).
		/// </summary>
		public void FügeHinzu(UltraSpellChecker pPrüfer)
		{
			if (pPrüfer != null && !mPrüfer.Contains(pPrüfer))
			{
				mPrüfer.Add(pPrüfer);
			}
		}
	}
}
