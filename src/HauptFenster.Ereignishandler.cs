/*
 * Routes commands that reach the main window from its child views, the ribbon, the search box and
 * window activation. View actions pass through FühreAktionAus and SetzeGültigeAktionen, which
 * update local menu state and then always hand on to the base dialog. Ribbon clicks become
 * new-item action requests chosen by the current navigation entry, or they switch the style, log
 * out, open the help or exit. Before some ribbon dropdowns open, their grids are reloaded or their
 * buttons are rebuilt from current master data and handed to an AktionMitTools object obtained
 * from mDialogMenu. The field mAbmeldungAktiv links the logout click to the Activated handler, so
 * activation work is skipped while logout runs.
 */
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using System;
using System.Collections.Generic;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;


namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows {
	public partial class HauptFenster : BasisDialog {
		#region Methoden
		#region ViewComponent-Ereignishandler
		/// <summary>
		/// Each case calls the base implementation exactly once; only the local work around that
		/// call differs per action.
		/// </summary>
		public override void FühreAktionAus(IView pQuelle, ViewAktionAngefordertEventArgs.AktionWert pAktion) {
			switch (pAktion) {
				case ViewAktionAngefordertEventArgs.AktionWert.InitialisierePendenzenüberprüfung:
					InitialisierePendenzenüberprüfung();
					base.FühreAktionAus(pQuelle, pAktion);
					break;
				case ViewAktionAngefordertEventArgs.AktionWert.ÖffneBerichtesTab:
					// For ÖffneBerichtesTab the report and plugin menu is built before the base
					// call, and its tools are shown afterwards only while the selected ribbon tab
					// is the Berichte or the Plugins tab.
					ErzeugeBerichtePluginsMenu();
					base.FühreAktionAus(pQuelle, pAktion);
					if (mUltraToolbarsManagerMenu.Ribbon.SelectedTab.Equals(mUltraToolbarsManagerMenu.Ribbon.Tabs[mRibbonTabKeyBerichte]) || mUltraToolbarsManagerMenu.Ribbon.SelectedTab.Equals(mUltraToolbarsManagerMenu.Ribbon.Tabs[mRibbonTabKeyPlugins])) {
						mBerichtPluginRibbonMenu.ZeigeToolsAn();
					}
					break;
				case ViewAktionAngefordertEventArgs.AktionWert.ZeigeSetupWizardPage:
					// The requesting view is stored as the menu's action source; with no
					// mDialogMenu this step is skipped and only the base call runs.
					if (mDialogMenu != null) {
						mDialogMenu.QuelleFürAktionen = pQuelle;
					}
					base.FühreAktionAus(pQuelle, pAktion);
					break;
				default:
					base.FühreAktionAus(pQuelle, pAktion);
					break;
			}
		}
		/// <summary>
		/// Records the requesting view on mDialogMenu before the base class receives the list of
		/// valid actions.
		/// </summary>
		public override void SetzeGültigeAktionen(IView pQuelle, List<ViewAktionAngefordertEventArgs.AktionWert> pGültigeAktionen) {
			if (mDialogMenu != null) {
				mDialogMenu.QuelleFürAktionen = pQuelle;
			}
			base.SetzeGültigeAktionen(pQuelle, pGültigeAktionen);
		}
		/// <summary>
		/// The navigation is refreshed before the base refresh.
		/// </summary>
		public override void Aktualisiere() {
			mNavigation.Aktualisiere();
			base.Aktualisiere();
		}
		#endregion

		#region Ribbon-Ereignishandler
		/// <summary>
		/// Dispatches on the clicked tool's key; keys not listed fall through to default and do
		/// nothing.
		/// </summary>
		void mUltraToolbarsManagerMenu_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e) {
			switch (e.Tool.Key) {
				case mTOOL_KEY_STAMMDATEN:
					// The new item to create depends on which navigation entry is current; an
					// entry type not listed here raises no request.
					switch (mNavigation.AktuellerEintrag.Aufzählungstyp) {
						// These five entry types raise no action request of their own.
						case Navigation.Eintrag.Aktivitätstypen:
						case Navigation.Eintrag.Feiertage:
						case Navigation.Eintrag.Postleitzahlen:
						case Navigation.Eintrag.Verbindungstypen:
						case Navigation.Eintrag.Tätigkeiten:
							// Standard Insert funktioniert
							break;
						// Aktivitäten and Pendenzen both request NeueAktivität.
						case Navigation.Eintrag.Aktivitäten:
						case Navigation.Eintrag.Pendenzen:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeueAktivität));
							break;
						case Navigation.Eintrag.Aufzählungstypen:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuerAufzählungsTyp));
							break;
						case Navigation.Eintrag.Auftragstypen:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuerAuftragsTyp));
							break;
						case Navigation.Eintrag.Auftraggeber:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuerAuftragsGeber));
							break;
						case Navigation.Eintrag.Aufträge:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuerAuftrag));
							break;
						case Navigation.Eintrag.Kunden:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuerKunde));
							break;
						case Navigation.Eintrag.Länder:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuesLand));
							break;
						case Navigation.Eintrag.Kantone:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuerKanton));
							break;
						case Navigation.Eintrag.Kurse:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuerKurs));
							break;
						case Navigation.Eintrag.Mandanten:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuerMandant));
							break;
						case Navigation.Eintrag.Projekte:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuesProjekt));
							break;
						case Navigation.Eintrag.Schulungen:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeueSchulung));
							break;
						case Navigation.Eintrag.Tagesregeln:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeueTagesregel));
							break;
						case Navigation.Eintrag.Tätigkeitsbereiche:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuerTätigkeitsbereich));
							break;
						case Navigation.Eintrag.Berichte:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuerBericht));
							break;
						case Navigation.Eintrag.Tätigkeitstypen:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuerTätigkeitstyp));
							break;
						case Navigation.Eintrag.Urlaubstypen:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuerUrlaubsTyp));
							break;
						case Navigation.Eintrag.Aufwand:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuerAufwand));
							break;
						case Navigation.Eintrag.Funktionstypen:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuerFunktionstyp));
							break;
						case Navigation.Eintrag.Übermittlungsaktionen:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeueÜbermittlungsaktion));
							break;
						case Navigation.Eintrag.Stellvertretungen:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeueStellvertretung));
							break;
						case Navigation.Eintrag.Verbindungen:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeueVerbindung));
							break;
						case Navigation.Eintrag.Vorlagen:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeueVorlage));
							break;
						// Domainserver and Clients both request NeuerClient.
						case Navigation.Eintrag.Domainserver:
						case Navigation.Eintrag.Clients:
							OnAktionAngefordert(new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.NeuerClient));
							break;
					}
					break;
				case "AnsichtBlue2007":
					ÄndereAppStyle(AppStyleDefinition.OfficeBlue2007);
					break;
				case "AnsichtSilver2007":
					ÄndereAppStyle(AppStyleDefinition.OfficeSilver2007);
					break;
				case "AnsichtBlue2010":
					ÄndereAppStyle(AppStyleDefinition.OfficeBlue2010);
					break;
				case "AnsichtBlue2010TS":
					ÄndereAppStyle(AppStyleDefinition.OfficeBlue2010TS);
					break;
				case "LadeStyle":
					LadeStyle();
					break;
				case "Abmelden":
					// The flag is true only while Abmelden runs, so HauptFenster_Activated returns
					// early if the window is activated during logout; it is reset once Abmelden
					// returns.
					mAbmeldungAktiv = true;
					Abmelden();
					mAbmeldungAktiv = false;
					break;
				case "OnlineDokumentation":
					// Opens the online documentation address through the helper.
					HilfsFunktionen.StarteProgrammZuDatei(Konstanten.URLOnlineDokumentation);
					break;
				case "ButtonBeenden":
					System.Windows.Forms.Application.Exit();
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Refills a dropdown each time just before it opens, so it always shows current data
		/// rather than what was loaded at startup.
		/// </summary>
		void mUltraToolbarsManagerMenu_BeforeToolDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e) {
			switch (e.Tool.Key) {
				case "LetzteTätigkeiten":
					// The wait cursor is shown while the grid loads and is reset to the default
					// afterwards.
					Cursor = System.Windows.Forms.Cursors.WaitCursor;
					mLetzteTätigkeitenGrid.LadeDaten();
					Cursor = System.Windows.Forms.Cursors.Default;
					break;
				case "FavoritenPopup":
					Cursor = System.Windows.Forms.Cursors.WaitCursor;
					mFavoritenGrid.LadeDaten();
					Cursor = System.Windows.Forms.Cursors.Default;
					break;
				case "PopupMenuNeueAktivität":
					Cursor = System.Windows.Forms.Cursors.WaitCursor;
					// Only current Aktivitätstypen are fetched, then sorted before the buttons are
					// built in that order.
					List<Aktivitaetstyp> ltAktivitätstyp = BcAktivitätstyp.Liefere(mKontext, Konstanten.StammdatenStatus.Aktuell);
					ltAktivitätstyp = BcAktivitätstyp.Sortiere(ltAktivitätstyp);
					// Every button built below is added to this object for NeueAktivitätMitTyp.
					DialogMenu.AktionMitTools aktionMitTools = mDialogMenu.ErzeugeAktionMitTools(ViewAktionAngefordertEventArgs.AktionWert.NeueAktivitätMitTyp);
					Infragistics.Win.UltraWinToolbars.ToolsCollection lToolsCollection = ((Infragistics.Win.UltraWinToolbars.PopupMenuTool)e.Tool).Tools;
					// The loop always takes the first entry, so it ends only because each removal
					// from the manager's tools also shrinks this popup's collection.
					while (lToolsCollection.Count > 0) {
						Infragistics.Win.UltraWinToolbars.ToolBase lTool = lToolsCollection[0];
						// Clears the old tool's Tag before it is dropped.
						lTool.Tag = null;
						mUltraToolbarsManagerMenu.Tools.Remove(lTool);
					}
					((Infragistics.Win.UltraWinToolbars.PopupMenuTool)e.Tool).Tools.Clear();
					foreach (Aktivitaetstyp lAktivitätstyp in ltAktivitätstyp) {
						// The tool key is the type's ID as text; the old tools are removed above
						// first, so a rebuild can add tools with the same keys again.
						Infragistics.Win.UltraWinToolbars.ButtonTool toolPopupContextChild = new Infragistics.Win.UltraWinToolbars.ButtonTool(lAktivitätstyp.AktivitaetstypID.ToString());
						toolPopupContextChild.SharedProps.Caption = lAktivitätstyp.Bezeichnung;
						// The Aktivitaetstyp object itself is kept on the button, next to its
						// caption and its small and large images.
						toolPopupContextChild.SharedProps.Tag = lAktivitätstyp;
						toolPopupContextChild.SharedProps.AppearancesSmall.Appearance.Image = lAktivitätstyp.AktivitätstypKlassifizierungBildKlein;
						toolPopupContextChild.SharedProps.AppearancesLarge.Appearance.Image = lAktivitätstyp.AktivitätstypKlassifizierung.BildGross;
						mUltraToolbarsManagerMenu.Tools.Add(toolPopupContextChild);
						((Infragistics.Win.UltraWinToolbars.PopupMenuTool)e.Tool).Tools.AddTool(toolPopupContextChild.Key);
						// Hands the new button to the action object, as is done for each generated
						// type button.
						aktionMitTools.FügeToolHinzu(toolPopupContextChild);
					}
					Cursor = System.Windows.Forms.Cursors.Default;
					break;
				case "PopupMenuNeueVerbindung":
					Cursor = System.Windows.Forms.Cursors.WaitCursor;
					// Same rebuild as the Aktivitätstyp popup, but for current Verbindungstypen
					// keyed by GuidID and with fixed images.
					List<Verbindungstyp> ltVerbindungstyp = BcVerbindungstyp.Liefere(mKontext, Konstanten.StammdatenStatus.Aktuell);
					ltVerbindungstyp = BcVerbindungstyp.Sortiere(ltVerbindungstyp);
					// Reuses the variables declared in the Aktivitätstyp case, since all cases
					// share one switch scope.
					aktionMitTools = mDialogMenu.ErzeugeAktionMitTools(ViewAktionAngefordertEventArgs.AktionWert.NeueVerbindungMitTyp);
					lToolsCollection = ((Infragistics.Win.UltraWinToolbars.PopupMenuTool)e.Tool).Tools;
					while (lToolsCollection.Count > 0) {
						Infragistics.Win.UltraWinToolbars.ToolBase lTool = lToolsCollection[0];
						lTool.Tag = null;
						mUltraToolbarsManagerMenu.Tools.Remove(lTool);
					}
					((Infragistics.Win.UltraWinToolbars.PopupMenuTool)e.Tool).Tools.Clear();
					// With no Verbindungstyp, a single placeholder is shown instead: key from
					// Guid.Empty, a caption saying no type is defined, a null Tag, and it is not
					// handed to aktionMitTools.
					if (ltVerbindungstyp.Count == 0) {
						var lEmptyBtn = new Infragistics.Win.UltraWinToolbars.ButtonTool(Guid.Empty.ToString());
						lEmptyBtn.SharedProps.Caption = Properties.Strings.KeinVerbindungstypDefiniert;
						lEmptyBtn.SharedProps.Tag = null;
						lEmptyBtn.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.verbindungstyp_16;
						lEmptyBtn.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.verbindungstyp_32;
						lEmptyBtn.SharedProps.Enabled = true;
						mUltraToolbarsManagerMenu.Tools.Add(lEmptyBtn);
						((Infragistics.Win.UltraWinToolbars.PopupMenuTool)e.Tool).Tools.AddTool(lEmptyBtn.Key);
					} else {
						foreach (Verbindungstyp lVerbindungstyp in ltVerbindungstyp) {
							Infragistics.Win.UltraWinToolbars.ButtonTool toolPopupContextChild = new Infragistics.Win.UltraWinToolbars.ButtonTool(lVerbindungstyp.GuidID.ToString());
							toolPopupContextChild.SharedProps.Caption = lVerbindungstyp.Bezeichnung;
							toolPopupContextChild.SharedProps.Tag = lVerbindungstyp;
							toolPopupContextChild.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.verbindungstyp_16;
							toolPopupContextChild.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.verbindungstyp_32;
							mUltraToolbarsManagerMenu.Tools.Add(toolPopupContextChild);
							((Infragistics.Win.UltraWinToolbars.PopupMenuTool)e.Tool).Tools.AddTool(toolPopupContextChild.Key);
							aktionMitTools.FügeToolHinzu(toolPopupContextChild);
						}
					}
					Cursor = System.Windows.Forms.Cursors.Default;
					break;
			}
		}
		#endregion
		#region Suche-Ereignishandler
		/// <summary>
		/// Forwards the search request first, then focuses the active workspace and finally the
		/// search control, so the search field ends up with the focus.
		/// </summary>
		void mSucheTimeSafeSearchCHLeistungserfassung_FordertAktionAn(IView pQuelle, ViewAktionAngefordertEventArgs pParameter) {
			OnAktionAngefordert(pQuelle, pParameter);
			// Focus is moved only when a navigation controller and an active workspace view both
			// exist.
			if (mHauptNavigationController != null && mHauptNavigationController.AktuelleArbeitsbereichView != null) {
				mHauptNavigationController.AktuelleArbeitsbereichView.SetzeFokus();
				mSucheTimeSafeSearchCHLeistungserfassung.SetzeFokus();
			}
		}
		#endregion
		/// <summary>
		/// Moves the window to the top-left corner of the primary screen's working area when it is
		/// not visible on any monitor; any exception in this check or move is swallowed.
		/// </summary>
		void StelleSichtbarkeitSicher() {
			try {
				if (UIHilfsfunktionen.IstAufEinemMonitorSichtbar(this)) {
					return;
				}
				System.Windows.Forms.Screen lScreen = System.Windows.Forms.Screen.PrimaryScreen;
				// Manual start position is set so the assigned Location is used.
				StartPosition = System.Windows.Forms.FormStartPosition.Manual;
				Location = lScreen.WorkingArea.Location;
			} catch {}
		}
		/// <summary>
		/// On activation the active workspace gets the focus; during logout nothing happens.
		/// </summary>
		void HauptFenster_Activated(object sender, EventArgs e) {
			if (mAbmeldungAktiv) {
				return;
			}
			if (WindowState == System.Windows.Forms.FormWindowState.Minimized) {
				// BeginInvoke queues the restore until the current event has returned; the state
				// is checked again then, because the window may no longer be minimized by that
				// time.
				BeginInvoke((Action)(() => {
					if (WindowState == System.Windows.Forms.FormWindowState.Minimized) {
						BringToFront();
						Activate();
						// The visibility check runs after bringing the window forward, so a window
						// restored off-screen is moved onto the primary monitor.
						StelleSichtbarkeitSicher();
					}
				}));

			}
			// The focus step runs on every activation outside logout, whether or not the window
			// was minimized.
			if (mHauptNavigationController != null) {

				mHauptNavigationController.SetzeFokusAufAktivenArbeitsbereich();
			}
		}

		#endregion
	}
}
