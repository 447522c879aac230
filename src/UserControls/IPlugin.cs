using System.Windows.Forms;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Schnittstelle der Berichte und Plugins: eine öffentliche Klasse der Assembly-Datei eines Plugins implementiert sie.
	/// </summary>
	public interface IPlugin
	{
		/// <summary>Startet das Plugin über dem Fenster <paramref name="pBesitzer"/>.</summary>
		void Starte(IWin32Window pBesitzer);

		/// <summary>Beendet das Plugin (beim Schliessen des Hauptfensters).</summary>
		void Beende();
	}
}
