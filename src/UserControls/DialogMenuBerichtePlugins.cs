using System;
using Infragistics.Win.UltraWinToolbars;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Die Werkzeuge der registrierten Berichte und Plugins in den Ribbon-Tabs "Berichte" und "Plugins";
	/// ein Klick auf ein Werkzeug startet den Bericht bzw. das Plugin.
	/// </summary>
	public class DialogMenuBerichtePlugins
	{
		private readonly UltraToolbarsManager mToolbarsManager;
		private readonly DialogMenu mDialogMenu;

		/// <summary>
		/// Erzeugt das Menü für das Ribbon von <paramref name="pToolbarsManager"/>.
		/// </summary>
		public DialogMenuBerichtePlugins(UltraToolbarsManager pToolbarsManager, DialogMenu pDialogMenu)
		{
			mToolbarsManager = pToolbarsManager;
			mDialogMenu = pDialogMenu;
		}

		/// <summary>
		/// Entfernt alle Werkzeuge, die dieses Menü hinzugefügt hat.
		/// </summary>
		public void EntferneTools()
		{
			// Die Werkzeuge der Plugins folgen mit den Plugins (issue 8).
			throw new NotImplementedException();
		}

		/// <summary>
		/// Fügt die Werkzeuge der Berichte/Plugins des Typs <paramref name="pTyp"/> in die Gruppe an der
		/// Position <paramref name="pPosition"/> des Tabs <paramref name="pTab"/> ein.
		/// </summary>
		public void FügeToolsHinzu(BerichtTyp pTyp, RibbonTab pTab, int pPosition)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Macht die hinzugefügten Werkzeuge sichtbar.
		/// </summary>
		public void ZeigeToolsAn()
		{
			throw new NotImplementedException();
		}
	}
}
