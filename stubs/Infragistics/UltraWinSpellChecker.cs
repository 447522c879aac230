// Stand-in für die kommerzielle Steuerelement-Bibliothek Infragistics (Namensraum Infragistics.Win.UltraWinSpellChecker),
// geschrieben nach den Aufrufern im Programm.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSpellChecker
{
	/// <summary>
	/// Rechtschreibprüfung als Komponente eines Formulars. Das Programm reicht sie nur weiter
	/// (Rechtschreibungsprüfer); ihre Dialogtexte stehen in <see cref="Resources.Customizer"/>.
	/// </summary>
	public class UltraSpellChecker : Component
	{
		public UltraSpellChecker() { }

		public UltraSpellChecker(IContainer pContainer)
		{
			pContainer?.Add(this);
		}
	}
}
