using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;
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
		private readonly List<ToolBase> mTools = new List<ToolBase>();

		/// <summary>
		/// Erzeugt das Menü für das Ribbon von <paramref name="pToolbarsManager"/>; das Dialogmenü
		/// <paramref name="pDialogMenu"/> braucht es nicht.
		/// </summary>
		public DialogMenuBerichtePlugins(UltraToolbarsManager pToolbarsManager, DialogMenu pDialogMenu)
		{
			mToolbarsManager = pToolbarsManager;
			mToolbarsManager.ToolClick += ToolbarsManager_ToolClick;
		}

		/// <summary>
		/// Entfernt alle Werkzeuge, die dieses Menü hinzugefügt hat.
		/// </summary>
		public void EntferneTools()
		{
			foreach (ToolBase lTool in mTools) mToolbarsManager.Tools.Remove(lTool);
			mTools.Clear();
		}

		/// <summary>
		/// Fügt die Werkzeuge der Berichte/Plugins des Typs <paramref name="pTyp"/> (nach Bezeichnung) ab der
		/// Position <paramref name="pPosition"/> in die erste Gruppe des Tabs <paramref name="pTab"/> ein.
		/// </summary>
		public void FügeToolsHinzu(BerichtTyp pTyp, RibbonTab pTab, int pPosition)
		{
			using (IKontext lKontext = KontextFactory.Neu(WinUI.KontextDaten))
				foreach (Plugin lPlugin in lKontext.Speicher.LiefereAlle<Plugin>().Where(p => p.BerichtTyp == (int)pTyp.Wert).OrderBy(p => p.Bezeichnung))
				{
					var lTool = new ButtonTool("Plugin" + lPlugin.ID) { Tag = lPlugin };
					lTool.SharedProps.Caption = lPlugin.Bezeichnung;
					lTool.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.plugins_32;
					lTool.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.plugins_16;
					pTab.Groups[0].Tools.Insert(pPosition++, lTool);
					mTools.Add(lTool);
				}
		}

		/// <summary>
		/// Macht die hinzugefügten Werkzeuge sichtbar.
		/// </summary>
		public void ZeigeToolsAn()
		{
			foreach (ToolBase lTool in mTools) lTool.SharedProps.Visible = true;
		}

		/// <summary>
		/// Startet den Bericht bzw. das Plugin des angeklickten Werkzeugs; ein nicht ladbares wird gemeldet.
		/// </summary>
		private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			if (!mTools.Contains(e.Tool)) return;
			IWin32Window lBesitzer = mToolbarsManager.DockWithinContainer;
			string lFehler = AutoStartObjekte.Instanz.Starte((Plugin)e.Tool.Tag, lBesitzer);
			if (lFehler != null) Meldungen.ZeigeInfoMeldung(lBesitzer, lFehler);
		}
	}
}
