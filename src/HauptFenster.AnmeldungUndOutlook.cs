/*
 * Handles the main window's sign-in, licence checks, view action requests, reminders, report
 * plug-ins and Outlook synchronisation. View actions are routed through ViewHatAktionAngefordert,
 * which handles favourites, licence dialogs and refreshes locally and passes everything else to
 * the base dialog. The shared mKontext supplies user settings and licence flags to the timer setup
 * methods. InitialisiereOutlookSynchronisation arms the sync timer and calls
 * StarteOutlookAbgleich, which validates the setup and either starts a background sync or disables
 * it. The status bar's second panel is reserved for sync status: it is added on demand and removed
 * whenever sync stops. The static Authentifiziere and PrüfeLizenz open their own short-lived
 * contexts, so they work before the window has a context.
 */
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Common.Exceptions;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;
using Cytanex4.Common.Exceptions;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows
{
    public partial class HauptFenster : BasisDialog
    {
        #region Methoden (privat)

        /// <summary>
        /// Erzeugt das Menü mit den registrierten Berichten.
        /// </summary>
        private void ErzeugeBerichtePluginsMenu()
        {
            // Clears the tools first so that rebuilding the menu does not add duplicate entries.
            // Built-in reports then go on the reports tab and work-report plug-ins on the plug-ins
            // tab.
            mBerichtPluginRibbonMenu.EntferneTools();
            mBerichtPluginRibbonMenu.FügeToolsHinzu(new BerichtTyp(BerichtTyp.Konstanten.BuildInBericht),
                mUltraToolbarsManagerMenu.Ribbon.Tabs[mRibbonTabKeyBerichte], 3);
            mBerichtPluginRibbonMenu.FügeToolsHinzu(
                new BerichtTyp(BerichtTyp.Konstanten.Arbeitsrapport), mUltraToolbarsManagerMenu.Ribbon.Tabs[mRibbonTabKeyPlugins], 9);
        }

        /// <summary>
        /// Handles the actions this window answers itself and sends all others to the base dialog.
        /// The outlook actions go to the base first and then refresh the window's own state.
        /// </summary>
        protected override void ViewHatAktionAngefordert(IView pQuelle, ViewAktionAngefordertEventArgs pParameter)
        {
            switch (pParameter.Aktion)
            {
                case ViewAktionAngefordertEventArgs.AktionWert.FavoritEntfernen:
                    // Removing a favourite only makes sense from the favourites grid, so any other
                    // source is handed to the base.
                    if (pQuelle is FavoritenGrid)
                    {
                        var lObjektZumEntfernen = pQuelle.LiefereSelektiertenEintrag<TFavorite>();
                        if (lObjektZumEntfernen != null)
                        {
                            using (IKontext lKontext = KontextFactory.Neu(WinUI.KontextDaten))
                            {
                                pQuelle.Mauszeiger = Cursors.WaitCursor;
                                // Reloads the selected favourite in the fresh context before
                                // deleting it, so the delete works on that context's own object
                                // rather than the grid's copy.
                                var lFavorit = lKontext.Speicher.Lade(lObjektZumEntfernen) as TFavorite;
                                lKontext.AngemeldeterBenutzer.LöscheFavorit(lFavorit);
                                ((FavoritenGrid)pQuelle).LadeDaten();
                                pQuelle.Mauszeiger = Cursors.Default;
                            }
                        }
                    }
                    else
                    {
                        base.ViewHatAktionAngefordert(pQuelle, pParameter);
                        // Returns straight after the base call, so the shared break below is
                        // skipped; the effect is the same as breaking.
                        return;
                    }

                    break;

                case ViewAktionAngefordertEventArgs.AktionWert.CombiEintragAlsFavoritSpeichern:
                {
                    // Works from any view, not just the favourites grid. Only the ID of the
                    // selected activity is used: the activity is fetched again via BcTätigkeit
                    // before it is added as a favourite, and its designation is shown in the
                    // confirmation.
                    var lCombi = pQuelle.LiefereSelektiertenEintrag<TActivity>();
                    if (lCombi != null)
                    {
                        pQuelle.Mauszeiger = Cursors.WaitCursor;
                        using (IKontext lKontext = KontextFactory.Neu(WinUI.KontextDaten))
                        {
                            var lAktuelleTätigkeit = BcTätigkeit.Liefere(lKontext, lCombi.ID);
                            lKontext.AngemeldeterBenutzer.FügeFavoritHinzu(lAktuelleTätigkeit);
                            Meldungen.ZeigeInfoMeldung(pQuelle, string.Format(Properties.Strings.FavoritHinzugefügt, lAktuelleTätigkeit.StrDesignation));
                        }

                        pQuelle.Mauszeiger = Cursors.Default;
                    }

                    break;
                }

                case ViewAktionAngefordertEventArgs.AktionWert.LeistungenAbJetzt:
                    if (pQuelle is FavoritenGrid)
                    {
                        var lGrid = ((FavoritenGrid)pQuelle).LiefereGrid();
                        // Without an active row there is nothing to edit, so this breaks out of
                        // the whole switch.
                        if (lGrid.ActiveRow == null) break;
                        // Puts the active row's designation cell into edit mode. The cell is
                        // unlocked, the band switches to click-to-edit, the cell is activated, and
                        // then edit mode is entered. Activating the cell before EnterEditMode
                        // makes the edit open in this cell.
                        lGrid.ActiveRow.Cells[MembersOf<TFavorite>.GetName(x => x.StrDesignation)].Activation = Activation.AllowEdit;
                        lGrid.ActiveRow.Band.Layout.Override.CellClickAction = CellClickAction.Edit;
                        lGrid.ActiveRow.Cells[MembersOf<TFavorite>.GetName(x => x.StrDesignation)].Activate();
                        lGrid.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    else
                    {
                        base.ViewHatAktionAngefordert(pQuelle, pParameter);
                    }

                    break;

                case ViewAktionAngefordertEventArgs.AktionWert.ViewsAktualisieren:
                    // The null-conditional call makes this a no-op when the navigation controller
                    // does not exist yet.
                    mHauptNavigationController?.AktualisiereAktuelleView();
                    break;

                case ViewAktionAngefordertEventArgs.AktionWert.AktiviereProdukt:
                case ViewAktionAngefordertEventArgs.AktionWert.LizenzAdministration:
                    // Both actions open the same licence dialog, with an empty message and false
                    // passed as its second argument.
                    Dialoge.LizenzDialog._Anzeigen(string.Empty, false, this);
                    break;

                default:
                    base.ViewHatAktionAngefordert(pQuelle, pParameter);

                    // After the base has handled a sync run or a settings change, the context is
                    // reloaded and all views are refreshed, so they show the new data and
                    // settings.
                    if (pParameter.Aktion == ViewAktionAngefordertEventArgs.AktionWert.OutlookSynchronisation ||
                        pParameter.Aktion == ViewAktionAngefordertEventArgs.AktionWert.OutlookEinstellungenBearbeiten)
                    {
                        if (mKontext != null)
                        {
                            mKontext.Aktualisiere();
                        }

                        if (mHauptNavigationController != null)
                        {
                            mHauptNavigationController.AktualisiereViews();
                        }
                    }

                    if (pParameter.Aktion == ViewAktionAngefordertEventArgs.AktionWert.OutlookEinstellungenBearbeiten)
                    {
                        // Changed settings may switch sync on, off or to a new interval, so the
                        // timer and sync are set up again, with a 3000 ms start delay.
                        InitialisiereOutlookSynchronisation(3000);
                    }

                    break;
            }
        }

        /// <summary>
        /// Startet die AutoStart-Berichtsplugins
        /// </summary>
        private void StarteAutoStartBerichtePlugins()
        {
            try
            {
                // The AutoStartObjekte singleton is started with this window. Any info message it
                // collects is shown only if it is not blank.
                AutoStartObjekte.Instanz.Starte(this);
                if (!string.IsNullOrWhiteSpace(AutoStartObjekte.Instanz.InfoMeldung))
                {
                    Meldungen.ZeigeInfoMeldung(this, AutoStartObjekte.Instanz.InfoMeldung);
                }
            }
            catch (Exception)
            {
                // Any failure first shows a generic notice and is then rethrown, so a handler
                // further up can show the details that the notice announces.
                Meldungen.ZeigeInfoMeldung(this,
                                           "Fehler in AutoStart-Funktion. Nachfolgend werden die Details des Fehlers angezeigt…");
                throw;
            }
        }

        /// <summary>
        /// Räumt die AutoStart-Berichtsplugins auf
        /// </summary>
        private void BeendeAutoStartBerichtePlugins()
        {
            // Cleanup runs on the existing instance before the singleton is discarded. Reversing
            // the order would clean up a new, empty instance.
            AutoStartObjekte.Instanz.RäumeAuf();
            AutoStartObjekte.LöscheInstanz();
        }

        private void InitialisierePendenzenüberprüfung()
        {
            // The reminder check runs only when the system interval is positive and the activities
            // module is licensed; otherwise its timer is turned off.
            int lPendenzenprüfungIntervallInMinuten = mKontext.SystemEinstellungen.PendenzenprüfungIntervallInMinuten;
            if (lPendenzenprüfungIntervallInMinuten > 0 && mKontext.Lizenz.ModulAktivitäten)
            {
                // Converts minutes to milliseconds for the timer, for example 15 minutes gives 15
                // * 60 * 1000 = 900000 ms.
                this.mTimerAufgabenErinnerung.Interval = lPendenzenprüfungIntervallInMinuten * 60 * 1000;
                this.mTimerAufgabenErinnerung.Enabled = true;
                try
                {
                    // Runs one check right away instead of waiting for the first timer tick.
                    ZeigeAufgabenMitErinnerung();
                }
                catch (DatenbankException lExc)
                {
                    // A failed server connection shows a plain info message with the exception
                    // text. Any other database error, and any ExceptionBasis, goes to the bus
                    // exception display. All other exceptions are rethrown.
                    if (lExc.Detail == DatenbankException.ExDetail.VerbindungZuServerFehlgeschlagen)
                    {
                        Meldungen.ZeigeInfoMeldung(this, "Fehler bei der Pendenzenüberprüfung!" + Environment.NewLine + Environment.NewLine + lExc.Message);
                    }
                    else
                    {
                        Meldungen.ZeigeBusExceptionMeldung(this, lExc);
                    }
                }
                catch (ExceptionBasis lExc)
                {
                    Meldungen.ZeigeBusExceptionMeldung(this, lExc);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            else
            {
                this.mTimerAufgabenErinnerung.Enabled = false;
            }
        }

        private void InitialisiereOutlookSynchronisation(int pStartVerzögerungInMs)
        {
            // The sync interval comes from the signed-in user. Sync is armed only if the interval
            // is positive, the activities module is licensed, and tasks or appointments (or both)
            // are set to sync. In every other case the timer is stopped and the status panel is
            // removed.
            int lAbgleichIntervallZeit = mKontext.AngemeldeterBenutzer.OutlookAbgleichIntervallInMinuten;
            if (lAbgleichIntervallZeit > 0 && mKontext.Lizenz.ModulAktivitäten)
            {
                if (mKontext.AngemeldeterBenutzer.OutlookAufgabenAbgleichen || mKontext.AngemeldeterBenutzer.OutlookTermineAbgleichen)
                {
                    this.mTimerOutlookSynchronisation.Interval = lAbgleichIntervallZeit * 60 * 1000;
                    this.mTimerOutlookSynchronisation.Enabled = true;
                    // Records when the next timed sync is due, one interval from now.
                    this.mOutlookNächsterAbgleichAm = DateTime.Now.AddMinutes(lAbgleichIntervallZeit);
                    // Also starts an immediate sync after the given delay, so the user does not
                    // wait a full interval for the first run.
                    StarteOutlookAbgleich(pStartVerzögerungInMs);
                }
                else
                {
                    this.mTimerOutlookSynchronisation.Enabled = false;
                    EntferneStatuszeilePanelOutlook();
                }
            }
            else
            {
                this.mTimerOutlookSynchronisation.Enabled = false;
                EntferneStatuszeilePanelOutlook();
            }
        }

        private void StarteOutlookAbgleich(int pStartVerzögerungInMs)
        {
            try
            {
                // Resets the hide countdown and clears the old status panel, so a previous run's
                // status does not stay visible while this one starts.
                mOutlookSynchronisationInfoAusblendenInSekunden = 0;

                EntferneStatuszeilePanelOutlook();

                // The licence and sync flags are checked again here because this method is also
                // reached from the sync timer, where they may have changed since setup.
                if (mKontext.Lizenz.ModulAktivitäten)
                {
                    if (mKontext.AngemeldeterBenutzer.OutlookAufgabenAbgleichen || mKontext.AngemeldeterBenutzer.OutlookTermineAbgleichen)
                    {
                        bool lOutlookTestOk = true;
                        // Each failing check shows its own message and clears lOutlookTestOk, so
                        // the user sees every problem at once. The checks are: the application is
                        // installed, the signed-in user is the Windows user, and any custom task
                        // or appointment folder that is set actually exists.
                        if (OutlookApplikation.IstInstalliert)
                        {
                            if (!mKontext.AngemeldeterBenutzer.IstAnWindowsAngemeldeterBenutzer)
                            {
                                lOutlookTestOk = false;
                                Meldungen.ZeigeInfoMeldung(this, Properties.Strings.OutlookSynchronisationLoginsNichtIdentisch);
                            }
                            // A custom folder is checked only when its sync type is on and the
                            // folder name is not blank; a blank name means no custom folder is
                            // set.
                            if (mKontext.AngemeldeterBenutzer.OutlookAufgabenAbgleichen && !string.IsNullOrWhiteSpace(mKontext.AngemeldeterBenutzer.OutlookAufgabenAbweichenderOrdner) && !OutlookApplikation.Neu.ExistiertOrdner(mKontext.AngemeldeterBenutzer.OutlookAufgabenAbweichenderOrdner))
                            {
                                lOutlookTestOk = false;
                                Meldungen.ZeigeInfoMeldung(this, string.Format(Properties.Strings.OutlookOrdnerExistiertNicht, mKontext.AngemeldeterBenutzer.OutlookAufgabenAbweichenderOrdner));
                            }
                            if (mKontext.AngemeldeterBenutzer.OutlookTermineAbgleichen && !string.IsNullOrWhiteSpace(mKontext.AngemeldeterBenutzer.OutlookTermineAbweichenderOrdner) && !OutlookApplikation.Neu.ExistiertOrdner(mKontext.AngemeldeterBenutzer.OutlookTermineAbweichenderOrdner))
                            {
                                lOutlookTestOk = false;
                                Meldungen.ZeigeInfoMeldung(this, string.Format(Properties.Strings.OutlookOrdnerExistiertNicht, mKontext.AngemeldeterBenutzer.OutlookTermineAbweichenderOrdner));
                            }
                        }
                        else
                        {
                            lOutlookTestOk = false;
                            Meldungen.ZeigeInfoMeldung(this, Properties.Strings.OutlookSynchronisationOutlookNichtInstalliert);
                        }

                        if (!lOutlookTestOk)
                        {
                            // Any failed check switches sync off and stops the timer, so the
                            // problem is not reported again on every tick.
                            EntferneStatuszeilePanelOutlook();
                            OutlookAbgleich.SetzeOutlookAbgleich(false);
                            this.mTimerOutlookSynchronisation.Enabled = false;
                            return;
                        }

                        // Turns the start delay into the number of seconds before the status info
                        // appears, one second early for delays over 2 s. For example, 3000 ms
                        // gives 3, then 2; 2000 ms stays 2; 500 ms gives 0 through integer
                        // division.
                        mOutlookSynchronisationInfoEinblendenInSekunden = pStartVerzögerungInMs / 1000;
                        if (mOutlookSynchronisationInfoEinblendenInSekunden > 2)
                        {
                            mOutlookSynchronisationInfoEinblendenInSekunden--;
                        }

                        OutlookAbgleich.SetzeOutlookAbgleich(true);

                        // Passes the current SynchronizationContext, which is the window's own
                        // context when this runs on the UI thread. The returned thread is kept in
                        // mOutlookAbgleichThread.
                        mOutlookAbgleichThread = OutlookAbgleich.StarteAsynchron(WinUI.KontextDaten, pStartVerzögerungInMs, SynchronizationContext.Current);
                    }
                    else
                    {
                        OutlookAbgleich.SetzeOutlookAbgleich(false);
                        this.mTimerOutlookSynchronisation.Enabled = false;
                        EntferneStatuszeilePanelOutlook();
                    }
                }
                else
                {
                    OutlookAbgleich.SetzeOutlookAbgleich(false);
                    this.mTimerOutlookSynchronisation.Enabled = false;
                    EntferneStatuszeilePanelOutlook();
                }
            }
            catch (AktivitätException lExc)
            {
                // Only AktivitätException is caught and shown here; any other exception goes to
                // the caller.
                ExceptionBehandlung.Anzeigen(lExc);
            }
        }

        private void EntferneStatuszeilePanelOutlook()
        {
            // Panel 1 is the sync panel. Once it is removed, panel 0 is set to spring so it fills
            // the whole bar again.
            if (this.mUltraStatusBar.Panels.Count > 1)
            {
                this.mUltraStatusBar.Panels.RemoveAt(1);
            }
            this.mUltraStatusBar.Panels[0].SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
        }

        private void FügeOutlookStatuszeilenPanelHinzu()
        {
            // Panel 0 is fixed to the navigation pane's width so the sync panel lines up beside
            // the content. A spring panel is added only when it is missing, so repeated calls keep
            // exactly two panels.
            this.mUltraStatusBar.Panels[0].SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Fixed;
            this.mUltraStatusBar.Panels[0].Width = mNavigation.Width;

            if (this.mUltraStatusBar.Panels.Count <= 1)
            {
                this.mUltraStatusBar.Panels.Add().SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            }
        }

        private void SetzeOutlookStatuszeilenInformation(Bitmap pBild, string pText)
        {
            // Ensures panel 1 exists before it is written to, since indexing a missing panel would
            // fail.
            FügeOutlookStatuszeilenPanelHinzu();

            this.mUltraStatusBar.Panels[1].Appearance.Image = pBild;
            this.mUltraStatusBar.Panels[1].Text = pText;
        }

        #endregion Methoden (privat)

        #region Ereignisbehandlungsroutinen

        private void lAufgabenErinnerungsDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Turns the reminder timer back on once the reminder dialog closes.
            this.mTimerAufgabenErinnerung.Enabled = true;
        }

        #endregion

        #region Methoden (öffentlich)

        public static void SetzeKulturEinstellungen(IBenutzer pAngemeldeterBenutzer)
        {
            // Sets only the UI culture of the calling thread, so other threads keep their own
            // culture.
            var lKultur = new KulturAdapter(pAngemeldeterBenutzer.KulturSprache).KulturInformation;
            System.Threading.Thread.CurrentThread.CurrentUICulture = lKultur;

            var lCustomizer = Infragistics.Win.UltraWinGrid.Resources.Customizer;
            // Loads the resource set for the culture with create and parent fallback enabled. Each
            // key/value pair then overrides the matching built-in Infragistics string. The same is
            // done for the grid, the support dialogs and the spell checker.
            var lRes = Properties.Infragistics_UltraWinGrid.ResourceManager.GetResourceSet(lKultur, true, true);
            foreach (DictionaryEntry lEintrag in lRes)
            {
                lCustomizer.SetCustomizedString((string)lEintrag.Key, (string)lEintrag.Value);
            }

            var lCustomizerSD = Infragistics.Win.SupportDialogs.Resources.Customizer;
            var lResSD = Properties.Infragistics_SupportDialogs.ResourceManager.GetResourceSet(lKultur, true, true);
            foreach (DictionaryEntry lEintrag in lResSD)
            {
                lCustomizerSD.SetCustomizedString((string)lEintrag.Key, (string)lEintrag.Value);
            }

            var lCustomizerUSC = Infragistics.Win.UltraWinSpellChecker.Resources.Customizer;
            var lResUSC = Properties.Infragistics_UltraSpellChecker.ResourceManager.GetResourceSet(lKultur, true, true);
            foreach (DictionaryEntry lEintrag in lResUSC)
            {
                lCustomizerUSC.SetCustomizedString((string)lEintrag.Key, (string)lEintrag.Value);
            }
        }

        /// <summary>
        /// Liefert den Benutzernamen beim Aufstarten. Ist der TimeSafe-Benutzer bereits bekannt, wird dessen
        /// Loginname geliefert, ansonsten ein Vorschlag aus dem angemeldeten Windows-Benutzer.
        /// </summary>
        /// <param name="pKontext">Der aktuelle Kontext</param>
        /// <param name="pAngemeldeterBenutzer">Benutzer, der als ist aus TimeSafe bereits bekannt ist. Falls dieser null ist, wird ein Ergebnis aus dem Windows-Benutzername-Abgleich geliefert.</param>
        /// <returns>Der Benutzernamen, wie er erkannt wurde</returns>
        private static string LiefereVorschlagLoginName(IKontext pKontext, IBenutzer pAngemeldeterBenutzer)
        {
            // A known user supplies the login name. Only when there is none is a name suggested
            // from the Windows account.
            if (pAngemeldeterBenutzer != null)
            {
                return pAngemeldeterBenutzer.LoginName;
            }

            return BcAktuellerWindowsBenutzer.LiefereVorschlagLoginName(pKontext);
        }

        /// <summary>
        /// Führt die TimeSafe-Authentifikation durch.
        /// </summary>
        /// <param name="pAnmeldeversuchDurchgeführt">Out: Ist true retour, wenn ein Anmeldeversuch durchgeführt wurde (unabhängig vom Ergebnis)</param>
        /// <param name="pIstDBUpdateNotwendig">Out: Falls pAnmeldeversuchDurchgeführt true retour ist, wird pIstDBUpdateNotwendig auf true gesetzt,
        /// wenn ein Updat4e der Datenbank notwendig war.</param>
        public static bool Authentifiziere(bool pIstAufstartVorgang, IWin32Window pBesitzer, out bool pAnmeldeversuchDurchgeführt, out bool pIstDBUpdateNotwendig, out string pLoginName)
        {
            // At startup the user is looked up from the Windows account. On re-login the current
            // login name is saved and the user is signed out first. So lBenutzer stays null on
            // re-login, and the dialog is always shown there.
            using (IKontext lKontext = KontextFactory.Neu(WinUI.KontextDaten))
            {
                string lLoginNameVorschlag = String.Empty;
                string lAngemeldeterLoginName = String.Empty;
                IBenutzer lBenutzer = null;
                pAnmeldeversuchDurchgeführt = false;
                // Both out flags default to false, so the auto-login path reports that no sign-in
                // attempt was made.
                pIstDBUpdateNotwendig = false;

                if (pIstAufstartVorgang)
                {
                    lBenutzer = BcAktuellerWindowsBenutzer.LiefereTimeSafeBenutzer(lKontext);
                    lLoginNameVorschlag = LiefereVorschlagLoginName(lKontext, lBenutzer);
                }
                else
                {
                    lAngemeldeterLoginName = lKontext.AngemeldeterBenutzer.LoginName;
                    lLoginNameVorschlag = lAngemeldeterLoginName;
                    lKontext.AngemeldeterBenutzer.Abmelden();
                }

                // The sign-in dialog is skipped only when a known user is still active and has
                // auto-login enabled.
                if (lBenutzer == null || lBenutzer.IstAusgetreten || !lBenutzer.AutoLoginAktiviert)
                {
                    DialogResult lResultat;
                    // The dialog sets the out flags and the chosen user. On OK, that user goes
                    // into the context, and its ID goes into the shared context data used by later
                    // contexts.
                    lResultat = Dialoge.AnmeldeDialog.Anzeigen(lLoginNameVorschlag, pIstAufstartVorgang, pBesitzer, out lBenutzer, out pAnmeldeversuchDurchgeführt, out pIstDBUpdateNotwendig);
                    pLoginName = lBenutzer?.LoginName;
                    if (lResultat == DialogResult.OK)
                    {
                        lKontext.AngemeldeterBenutzer = lBenutzer;
                        if (lBenutzer != null)
                        {
                            WinUI.KontextDaten.AngemeldeterBenutzerID = lBenutzer.ID;
                        }
                    }
                    else
                    {
                        // On cancel at startup, this simply returns false. On cancel during
                        // re-login, the previous user is restored and signed in again, so the app
                        // keeps running as before.
                        if (!pIstAufstartVorgang)
                        {
                            // Wenn ein Anmeldeversuch durchgeführt wurde, ist pAnmeldeversuchDurchgeführt true. In diesem Fall wurde die ConnectionString verändert
                            //   und muss nun wieder auf den Default gesetzt werden. Ansonsten wird noch im Hintergrund weiter
                            //   mit der neuen, invaliden Connection gearbeitet, was zu Folgefehlern führt.
                            if (pAnmeldeversuchDurchgeführt)
                            {
                                // Restores the connection string from the last used connection
                                // file. The previous user is then loaded again by the saved login
                                // name, so the shared ID points to that user again.
                                Datenbankverbindung lDBVerbindung = Datenbankverbindung.Lesen(WinUI.KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei);
                                WinUI.KontextDaten.ConnectionString = lDBVerbindung.ConnectionString;

                                lBenutzer = BcMitarbeiter.Liefere(lKontext, lAngemeldeterLoginName, true);
                                WinUI.KontextDaten.AngemeldeterBenutzerID = lBenutzer.ID;
                                lKontext.AngemeldeterBenutzer = lBenutzer;
                            }

                            pLoginName = lBenutzer?.LoginName;
                            // Signs the previous user back in, undoing the sign-out done earlier
                            // in this method.
                            lKontext.AngemeldeterBenutzer?.Anmelden();
                        }

                        return false;
                    }
                }
                else
                {
                    // In the auto-login path no dialog is shown and the user's ID is set directly.
                    pLoginName = lBenutzer.LoginName;
                    WinUI.KontextDaten.AngemeldeterBenutzerID = lBenutzer.ID;
                }

                return true;
            }
        }

        public static bool PrüfeLizenz(BasisDialog pBesitzer)
        {
            // Opens a short-lived context just for the check and disposes it afterwards.
            using (IKontext lKontext = KontextFactory.Neu(WinUI.KontextDaten))
            {
                return PrüfeLizenz(pBesitzer, lKontext);
            }
        }

        /// <summary>
        /// Prüft die Lizenz. Wenn die Lizenz ungültig ist, wird der Lizenz-Dialog angezeigt.
        /// </summary>
        /// <returns>false, falls die Lizenz ungültig ist, wenn true, ist sie in jedem Fall gültig.</returns>
        public static bool PrüfeLizenz(BasisDialog pBesitzer, IKontext pKontext)
        {
            string lLeistungsanzeige = "";
            bool lIstAnzeigeNotwendig = false;
            bool lIstBearbeitenErlaubt = false;
            // Builds a message, and a flag saying whether the licence dialog is needed, from the
            // status. Faulty or expired licences always need it. An unknown status throws
            // NotImplementedException.
            switch (pKontext.Lizenz.LizenzStatus)
            {
                case TLizenzStatus.LizenzFehlerhaft:
                    lLeistungsanzeige = Properties.Strings.LizenzUngültigFehlerhaft;
                    lIstAnzeigeNotwendig = true;
                    break;

                case TLizenzStatus.LizenzZeitÜberschritten:
                    lLeistungsanzeige = Properties.Strings.LizenzUngültigAbgelaufen;
                    lIstAnzeigeNotwendig = true;
                    break;

                case TLizenzStatus.Gültig:
                    int lAnzAktiveMitarbeiter = BcMitarbeiter.LiefereAnzahlAktiveMitarbeiter(pKontext);
                    // A valid licence with more active employees than licensed users also needs
                    // the dialog; the message shows both counts.
                    if (lAnzAktiveMitarbeiter > pKontext.Lizenz.AnzahlUser)
                    {
                        lLeistungsanzeige = string.Format(Properties.Strings.LizenzUngültigBenutzer, lAnzAktiveMitarbeiter, pKontext.Lizenz.AnzahlUser);
                        lIstAnzeigeNotwendig = true;
                    }
                    else
                    {
                        switch (pKontext.Lizenz.KaufVariante)
                        {
                            case TKaufVariante.Normal:
                                break;

                            case TKaufVariante.Miete:
                                // Rental and reseller licences warn when 10 or fewer days remain.
                                // For example, a GültigBis five days after today gives 5 and a
                                // warning. A past date gives a negative count, which also warns.
                                int lTageVerblieben = (pKontext.Lizenz.GültigBis - DateTime.Today).Days;
                                if (lTageVerblieben <= 10)
                                {
                                    lLeistungsanzeige = Properties.Strings.LizenzMeldungMietversion +
                                      Environment.NewLine +
                                      Environment.NewLine +
                                      string.Format(Properties.Strings.LizenzMeldungAblaufInTagen, lTageVerblieben);
                                    lIstAnzeigeNotwendig = true;
                                }

                                break;

                            case TKaufVariante.Demo:
                                // The demo dialog reports through lIstBearbeitenErlaubt whether
                                // editing is allowed. If it is, the demo notice is followed by the
                                // licence dialog.
                                Dialoge.DemoVersionDialog.Anzeigen(pBesitzer, out lIstBearbeitenErlaubt);
                                if (lIstBearbeitenErlaubt)
                                {
                                    lLeistungsanzeige = Properties.Strings.LizenzMeldungDemoversion +
                                      Environment.NewLine +
                                      Environment.NewLine +
                                      Properties.Strings.LizenzMeldungMaxAnzahlLeistungseinträgeErreicht;
                                    lIstAnzeigeNotwendig = true;
                                }
                                break;

                            case TKaufVariante.Vertriebspartnerversion:
                                int lTageVerblieben2 = (pKontext.Lizenz.GültigBis - DateTime.Today).Days;
                                if (lTageVerblieben2 <= 10)
                                {
                                    lLeistungsanzeige = Properties.Strings.LizenzMeldungVertriebspartnerversion +
                                      Environment.NewLine +
                                      Environment.NewLine +
                                      string.Format(Properties.Strings.LizenzMeldungAblaufInTagen, lTageVerblieben2);
                                    lIstAnzeigeNotwendig = true;
                                }
                                break;
                        }
                    }
                    break;

                default:
                    throw new NotImplementedException(Properties.Strings.LizenzStatusUnbekannt + " " + pKontext.Lizenz.LizenzStatus.ToString());
            }

            if (lIstAnzeigeNotwendig)
            {
                // After the licence dialog the context is refreshed, because a licence entered
                // there changes the status checked below.
                Dialoge.LizenzDialog._Anzeigen(lLeistungsanzeige, true, pBesitzer);
                pKontext.Aktualisiere();
            }
            else if (!(lLeistungsanzeige == string.Empty || lIstAnzeigeNotwendig))
            {
                Meldungen.ZeigeInfoMeldung(pBesitzer, lLeistungsanzeige);
            }

            // The final result uses the refreshed licence. A valid licence is rejected when active
            // employees exceed licensed users, or in demo mode with editing allowed when a maximum
            // entry count is set. Any other status returns false.
            if (pKontext.Lizenz.LizenzStatus == TLizenzStatus.Gültig)
            {
                if (BcMitarbeiter.Liefere(pKontext, MitarbeiterStatus.Konstanten.Aktiv).Count > pKontext.Lizenz.AnzahlUser)
                {
                    return false;
                }

                if (pKontext.Lizenz.KaufVariante == TKaufVariante.Demo && lIstBearbeitenErlaubt)
                {
                    if (pKontext.Lizenz.MaximaleAnzahlLeistungen != null)
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        #endregion
    }
}
