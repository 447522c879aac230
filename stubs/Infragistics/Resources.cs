// Stand-in für die kommerzielle Steuerelement-Bibliothek Infragistics: die Klassen "Resources" der Teile
// SupportDialogs, UltraWinGrid und UltraWinSpellChecker, geschrieben nach den Aufrufern im Programm.
// Ihre Customizer halten die ersetzten Texte, die die Steuerelemente des jeweiligen Teils anzeigen.

namespace Infragistics.Win.SupportDialogs
{
	/// <summary>Texte der Hilfsdialoge (Schaltflächen "ButtonOK", "ButtonCancel", …).</summary>
	public static class Resources
	{
		/// <summary>Die ersetzbaren Texte.</summary>
		public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
	}
}

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Texte des Grids (z.B. "SortAscending", "SortDescending" im Spaltenkopf-Menü).</summary>
	public static class Resources
	{
		/// <summary>Die ersetzbaren Texte.</summary>
		public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
	}
}

namespace Infragistics.Win.UltraWinSpellChecker
{
	/// <summary>Texte der Rechtschreibprüfung (z.B. "DialogTitle", "Suggestions").</summary>
	public static class Resources
	{
		/// <summary>Die ersetzbaren Texte.</summary>
		public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
	}
}
