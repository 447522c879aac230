/*
 * Handles the main window's workspace switching, the closing sequence and its periodic timers.
 * When navigation picks a new entry, the entry's view is placed in the right split panel, the
 * matching start ribbon tab is shown and its groups switched, and every other start tab is hidden.
 * Closing first asks listeners and the current view whether it may proceed, then detaches views,
 * saves user settings, deactivates and logs off. One timer drives the clock and the Outlook status
 * messages through two countdown fields. Another timer triggers the Outlook sync, and a third
 * polls for task reminders.
 */
namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows
{
    using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
    using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
    using static Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.WinUI;
    using Cytanex.TimeSafeLeistungserfassung.Common;
    using Cytanex.TimeSafeLeistungserfassung.Common.Exceptions;
    using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
    using static Cytanex.TimeSafeLeistungserfassung.Common.Konstanten;
    using Cytanex.TimeSafeLeistungserfassung.Daten;
    using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;
    using Cytanex.TimeSafeLeistungserfassung.Properties;
    using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;
    using Cytanex4.Common.Exceptions;
    using Infragistics.Win;
    using Infragistics.Win.AppStyling;
    using Infragistics.Win.UltraWinToolbars;
    using System;
    using System.IO;
    using System.Windows.Forms;

    public partial class HauptFenster : BasisDialog
    {
        #region Event Handlers
        /// <summary>
        /// Swaps the workspace view, then fits the ribbon to the navigation entry. The container is
        /// hidden while its single child is replaced and docked, so the swap and the Dock change
        /// happen while it is not shown.
        /// </summary>
        void mHauptNavigationController_ÄndereArbeitsbereichView(object sender, NavigationsControllerEventArgs e)
        {
            mSplitContainer.Visible = false;

            mSplitContainer.Panel2.Controls.Clear();
            mSplitContainer.Panel2.Controls.Add(e.View.Control);
            e.View.Control.Dock = DockStyle.Fill;

            mSplitContainer.Visible = true;

            // The result is null only for Startseite. In that case search, menu, group visibility
            // and tab selection are all skipped, and the final hide call gets null, so every start
            // tab is hidden.
            RibbonTab lStartRibbonTab = LiefereStartRibbonTab(e.NavigationEintrag);
            if (lStartRibbonTab != null)
            {
                AktualisiereSucheControlContainer(e.NavigationEintrag);
                // The box keeps its text on the new tab, so the new list applies that term too.
                OnAktionAngefordert(mSucheTimeSafeSearchCHLeistungserfassung, new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.Aktualisieren));
                AktualisiereHauptMenu(e.NavigationEintrag);

                lStartRibbonTab.Visible = true;
                // Each group is visible only when the entry matches its condition and is hidden
                // otherwise. For example, Rechnungsverwaltung shows Rechnungen and Mahnwesen and
                // hides the rest, while both Rechnungsentwurf and Rechnungserstellung show the
                // Rechnungserstellung group.
                UIHilfsfunktionen.SetzeRibbonGruppeSichtbarkeit(lStartRibbonTab, "ribbonGroupBerichtLayout", e.NavigationEintrag == Client.UI.UserControls.Navigation.Eintrag.Berichtdefinition);
                UIHilfsfunktionen.SetzeRibbonGruppeSichtbarkeit(lStartRibbonTab, "ribbonGroupBerichtdefinition", e.NavigationEintrag == Client.UI.UserControls.Navigation.Eintrag.Berichtdefinition);
                UIHilfsfunktionen.SetzeRibbonGruppeSichtbarkeit(lStartRibbonTab, "ribbonGroupMitarbeiter", e.NavigationEintrag == Client.UI.UserControls.Navigation.Eintrag.Mitarbeiter);
                UIHilfsfunktionen.SetzeRibbonGruppeSichtbarkeit(lStartRibbonTab, "ribbonGroupFreiDefinierbareFelder", e.NavigationEintrag == Client.UI.UserControls.Navigation.Eintrag.FreiDefinierbareFeldbearbeiten);
                UIHilfsfunktionen.SetzeRibbonGruppeSichtbarkeit(lStartRibbonTab, "ribbonGroupRechnungsdruckDefinition", e.NavigationEintrag == Client.UI.UserControls.Navigation.Eintrag.RechnungsDruckDefinition);
                UIHilfsfunktionen.SetzeRibbonGruppeSichtbarkeit(lStartRibbonTab, "ribbonGroupRechnungserstellung", e.NavigationEintrag == Client.UI.UserControls.Navigation.Eintrag.Rechnungsentwurf || e.NavigationEintrag == Client.UI.UserControls.Navigation.Eintrag.Rechnungserstellung);
                UIHilfsfunktionen.SetzeRibbonGruppeSichtbarkeit(lStartRibbonTab, "ribbonGroupRechnungen", e.NavigationEintrag == Client.UI.UserControls.Navigation.Eintrag.Rechnungsverwaltung);
                UIHilfsfunktionen.SetzeRibbonGruppeSichtbarkeit(lStartRibbonTab, "ribbonGroupMahnwesen", e.NavigationEintrag == Client.UI.UserControls.Navigation.Eintrag.Rechnungsverwaltung);
                UIHilfsfunktionen.SetzeRibbonGruppeSichtbarkeit(lStartRibbonTab, "ribbonGroupSpesenabrechnung", e.NavigationEintrag == Client.UI.UserControls.Navigation.Eintrag.Spesenerstellung);

                // aktuelle RibbonTab sollte selektiert werden
                mUltraToolbarsManagerMenu.Ribbon.SelectedTab = lStartRibbonTab;
            }

            // Entferne alle anderen Start-RibbonTabs.
            VersteckeStartRibbonTabs(lStartRibbonTab);
        }

        /// <summary>
        /// Maps a navigation entry to its start tab by key string, so the keys must match the tab
        /// keys in the ribbon. Several entries share a tab: Adresse, Kunde, Kontakte and
        /// Organisationen all return the address tab. Any entry not listed falls to the default and
        /// gets the master-data tab.
        /// </summary>
        private RibbonTab LiefereStartRibbonTab(UserControls.Navigation.Eintrag pNavigationseintrag)
        {
            switch (pNavigationseintrag)
            {
                // Auflistung von Navigationseinträgen und die zugehörigen Start-RibbonTabs
                case UserControls.Navigation.Eintrag.Startseite:
                    // kein RibbonTab
                    return null;
                case UserControls.Navigation.Eintrag.Leistungserfassung:
                    return mUltraToolbarsManagerMenu.Ribbon.Tabs["ribbonStartLeistungserfassung"];
                case UserControls.Navigation.Eintrag.Projekt:
                    return mUltraToolbarsManagerMenu.Ribbon.Tabs["ribbonStartProjekte"];
                case UserControls.Navigation.Eintrag.Adresse:
                case UserControls.Navigation.Eintrag.Kunde:
                case UserControls.Navigation.Eintrag.Kontakte:
                case UserControls.Navigation.Eintrag.Organisationen:
                    return mUltraToolbarsManagerMenu.Ribbon.Tabs["ribbonStartAdressen"];
                case UserControls.Navigation.Eintrag.Verbindung:
                    return mUltraToolbarsManagerMenu.Ribbon.Tabs["ribbonStartVerbindungen"];
                case UserControls.Navigation.Eintrag.Mitarbeiter:
                case UserControls.Navigation.Eintrag.Pensum:
                case UserControls.Navigation.Eintrag.Funktion:
                case UserControls.Navigation.Eintrag.Abteilung:
                case UserControls.Navigation.Eintrag.Berechtigungsgruppen:
                    return mUltraToolbarsManagerMenu.Ribbon.Tabs["ribbonStartPersonal"];
                case UserControls.Navigation.Eintrag.Aufgabe:
                case UserControls.Navigation.Eintrag.Aktivitäten:
                    return mUltraToolbarsManagerMenu.Ribbon.Tabs["ribbonStartAufgabe"];
                case UserControls.Navigation.Eintrag.Rechnungserstellung:
                case UserControls.Navigation.Eintrag.Rechnungsentwurf:
                case UserControls.Navigation.Eintrag.Spesenerstellung:
                case UserControls.Navigation.Eintrag.Rechnungsverwaltung:
                    return mUltraToolbarsManagerMenu.Ribbon.Tabs["ribbonStartRechnungswesen"];
                default:
                    // Stammdatenverwaltung (Detaileinträge)
                    return this.mUltraToolbarsManagerMenu.Ribbon.Tabs["ribbonStartStammdaten"];
            }
        }

        /// <summary>
        /// Closing runs in a fixed order: the veto checks, then detaching views, then saving
        /// settings, deactivating and finally logging off. Only the two checks in the first block
        /// can cancel the close.
        /// </summary>
        public override void BasisDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any exception in this block is swallowed, so a failure in the veto checks or in the
            // cleanup still lets the close continue to the settings save and the logoff.
            try
            {
                // Zuerst muss dieser Dialog selber die AktionAngefordert hat ausgeschaltet werden,
                // damit kein Event mehr ausgelöst wird.
                var lViewAktionAngefordertEventArgs =
                    new ViewAktionAngefordertEventArgs(
                        ViewAktionAngefordertEventArgs.AktionWert.VerhindereBenutzerabmeldung);
                // A handler of this request can set AktionAbbrechen on the shared args object, and
                // that is read back right after the call.
                OnAktionAngefordert(lViewAktionAngefordertEventArgs);

               
                if (lViewAktionAngefordertEventArgs.AktionAbbrechen)
                {
                    e.Cancel = true;
                    return;
                }

                // A current view that reports invalid data cancels the close. With no controller
                // or no current view, the check passes.
                if (mHauptNavigationController?.AktuelleArbeitsbereichView != null
                    && !mHauptNavigationController.AktuelleArbeitsbereichView.SindDatenGültig)
                {
                    e.Cancel = true;
                    return;
                }

                BeendeAutoStartBerichtePlugins();

                // Controls des Containers bei Logoff wieder entfernen
                // wichtig wg. Fehlermeldung bei IView::DeAktivieren 
                // mit _Kontext.Transaktionen.Current == null
                mSplitContainer.Panel2.Controls.Clear();
                
                // The grid layout is written to the file named by
                // DateiNameEinstellungenGridLetzteTätigkeiten before the views are detached.
                mLetzteTätigkeitenGrid.SpeichereLayoutEinstellungen(DateiNameEinstellungenGridLetzteTätigkeiten);
                
                // Each observed view is unsubscribed before the list is cleared, so a view that
                // outlives the window no longer calls ViewHatAktionAngefordert.
                foreach (var lView in mObservables)
                {
                    lView.FordertAktionAn -= this.ViewHatAktionAngefordert;
                }

                mObservables.Clear();
                mHauptNavigationController?.Deaktivieren();
            }
            catch (Exception)
            {
                // Hier nicht behandeln.
            }

            // Settings are saved in their own try block. A failure is shown to the user, but
            // closing still goes on to DeAktivieren and the logoff.
            try
            {
                // The navigation width comes from the current splitter distance. The entry's group
                // is stored as its int value, and only when an entry is selected.
                KontextDaten.BenutzerabhängigeEinstellungen.BreiteNavigationLinks = mSplitContainer.SplitterDistance;
                if (mNavigation.AktuellerEintrag != null)
                {
                    KontextDaten.BenutzerabhängigeEinstellungen.LetzterNavigationseintrag = (int)mNavigation.AktuellerEintrag.Gruppe;
                }
                KontextDaten.BenutzerabhängigeEinstellungen.Speichern();
            }
            catch (Exception ex)
            {
                ExceptionBehandlung.Anzeigen(new AllgemeineException(AllgemeineException.ExDetail.PersönlicheEinstellungenNichtSpeicherbar, ex));
            }

            DeAktivieren();

            try
            {
                mKontext.AngemeldeterBenutzer.Abmelden();
            }
            catch (Exception)
            {
                // Keine Behandlung (Es ist nicht wichtig, ob die Abmelde-Verbucherung erfolgreich war).
            }

        }

        /// <summary>
        /// Each tick updates the Outlook status from the sync thread, refreshes the clock and
        /// counts down the hide delay. A finished thread is detected only once, because the field
        /// is nulled right away. While the thread still runs, the show countdown drops by one per
        /// tick. Once it reaches 0, the wait message is set again on every further tick.
        /// </summary>
        private void mTimerUhrzeit_Tick(object sender, EventArgs e)
        {
            try
            {
                // Thread ist fertig --> OutlookAbgleich wurde unterbrochen oder ist abgeschlossen
                if (mOutlookAbgleichThread != null && !mOutlookAbgleichThread.IsAlive)
                {
                    mOutlookAbgleichThread = null;
                    if (mKontext.AngemeldeterBenutzer.OutlookTermineAbgleichen)
                    {
                        // The export is requested only when the logged-on user has Outlook
                        // appointment syncing enabled.
                        OnAktionAngefordert(this,
                            new ViewAktionAngefordertEventArgs(
                                ViewAktionAngefordertEventArgs.AktionWert.ExportOutlookTermineAusführen));
                    }

                    // The message holds the time the sync finished and the next sync time set by
                    // the sync timer's tick.
                    var synchronisationsInformation = string.Format(Strings.OutlookStatusInformation, DateTime.Now.ToLongTimeString(), mOutlookNächsterAbgleichAm.ToLongTimeString());
                    SetzeOutlookStatuszeilenInformation(Resources.outlook2013_icon_16, synchronisationsInformation);
                    // This same tick then decrements the value at the hide check, so it becomes
                    // 19. The panel is removed on the 19th tick after this one, when the count
                    // reaches 0.
                    mOutlookSynchronisationInfoAusblendenInSekunden = 20;
                }
                else if (mOutlookAbgleichThread != null)
                {
                    // Nach einer gewissen Zeit die Meldung Synchronisation im Gange anhängen
                    if (mOutlookSynchronisationInfoEinblendenInSekunden == 0)
                    { 
                        SetzeOutlookStatuszeilenInformation(Resources.wait_16, Strings.OutlookStatusSynchronisieren);
                    }
                    else
                    {
                        mOutlookSynchronisationInfoEinblendenInSekunden--;
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions nicht geprüft.
            }

            // The clock is refreshed on every tick, including after an exception in the Outlook
            // block.
            SetzeStatusZeilenUhr();

            // Zeit zwischen merkern herabsetzen
            if (mOutlookSynchronisationInfoAusblendenInSekunden > 0)
            {
                mOutlookSynchronisationInfoAusblendenInSekunden--;

                // Zeit ist um => Outlook Status aus Status-Zeile löschen 
                if (mOutlookSynchronisationInfoAusblendenInSekunden == 0)
                {
                    EntferneStatuszeilePanelOutlook();
                }
            }

        }

        /// <summary>
        /// Runs the reminder check. Database and application exceptions become messages instead of
        /// escaping the timer.
        /// </summary>
        private void mTimerAufgabenErinnerung_Tick(object sender, EventArgs e)
        {
            try
            {
                ZeigeAufgabenMitErinnerung();
            }
            catch (DatenbankException busEx)
            {
                // Sind die Meldungen schon aktiv oder geschlossen worden?
                if (mDbVerbindungFehlerWirdAngezeigt)
                {
                    return;
                }

                // Only a failed server connection gets the plain info message with the exception
                // text. Other database errors use the general exception message.
                if (busEx.Detail == DatenbankException.ExDetail.VerbindungZuServerFehlgeschlagen)
                {
                    // Verbindungsverlust => Infomessage
                    mDbVerbindungFehlerWirdAngezeigt = true;
                    Meldungen.ZeigeInfoMeldung(this, "Fehler bei der Pendenzenüberprüfung!" + Environment.NewLine + Environment.NewLine + busEx.Message);
                    mDbVerbindungFehlerWirdAngezeigt = false;
                }
                else
                {
                    Meldungen.ZeigeBusExceptionMeldung(this, busEx);
                }
            }
            catch (ExceptionBasis bEx)
            {
                Meldungen.ZeigeBusExceptionMeldung(this, bEx);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets the next sync time to now plus the user's interval. For example, with an interval
        /// of 30 the next time is 30 minutes from now, and the status line shows that time once the
        /// sync thread finishes.
        /// </summary>
        private void mTimerOutlookSynchronisation_Tick(object sender, EventArgs e)
        {
            // Nach einer gewissen Zeit wird für Outlook-Termine eine abgleich-Aktion angefordert
            // nächster Abgleich am + max. Abgleichsdauer [Minuten]
            mOutlookNächsterAbgleichAm = DateTime.Now.AddMinutes(mKontext.AngemeldeterBenutzer.OutlookAbgleichIntervallInMinuten);
            StarteOutlookAbgleich(0);
        }
        #endregion

        #region Private
        /// <summary>
        /// Counts the reminder tasks in a short-lived context of its own, which is disposed before
        /// any dialog opens. With a count of 0, the timer is re-enabled and nothing is shown.
        /// </summary>
        private void ZeigeAufgabenMitErinnerung()
        {
            // The connection is tested before a new context is created.
            BcSpeicher.TesteVerbindung(KontextDaten.ConnectionString, true);

            // Hole die Anzahl Aufgaben mit Erinnerungsdatum
            int anzahlAufgaben = 0;
            using (IKontext lKontext = KontextFactory.Neu(KontextDaten, true))
            using (ErinnerungenAufgabenFilter lFilter = new ErinnerungenAufgabenFilter())
            {
                lFilter.Aktivieren(lKontext, this);
                Filterkriterien lFilterkriterien = lFilter.LiefereFilterKriterien();
                var lAufgaben = BcAktivität.Liefere(lKontext, lFilterkriterien, default(IncludeTabelle));
                anzahlAufgaben = lAufgaben.Count;

                // Wenn nicht angezeigt werden muss, läuft der Timer weiter
                if (anzahlAufgaben == 0)
                {
                    // The timer is re-enabled before returning, so the next poll happens.
                    mTimerAufgabenErinnerung.Enabled = true;
                    return;
                }
            }

            AufgabenErinnerungsDialog erinnerungenAufgabenDialog = new AufgabenErinnerungsDialog();
            // Removing the handler before adding it keeps exactly one FormClosed subscription on
            // this dialog instance.
            erinnerungenAufgabenDialog.FormClosed -= this.lAufgabenErinnerungsDialog_FormClosed;
            erinnerungenAufgabenDialog.FormClosed += this.lAufgabenErinnerungsDialog_FormClosed;
            erinnerungenAufgabenDialog.Aktivieren(this);

            // The timer is switched off while the dialog is open. Nothing in this method turns it
            // back on after Show.
            if (anzahlAufgaben > 0)
            {
                // Timer stopen
                mTimerAufgabenErinnerung.Enabled = false;

                // Daten aufbereiten.
                erinnerungenAufgabenDialog.LadeDaten();

                // The dialog title receives the count taken from the filtered query.
                erinnerungenAufgabenDialog.SetzeTitel(anzahlAufgaben);
                // Shown modeless with this window as owner, so the main window stays usable.
                erinnerungenAufgabenDialog.Show(this);
            }
            else
            {
                mTimerAufgabenErinnerung.Enabled = true;
            }
        }

        /// <summary>
        /// Versteckt die ribbonTabs, die mit Start beginnen.
        /// </summary>
        /// <param name="pAusserDiesemRibbonTab">Dieser RibbonTab wird nicht versteckt.</param>
        private void VersteckeStartRibbonTabs(RibbonTab pAusserDiesemRibbonTab)
        {
            // Hides every tab whose key starts with "ribbonStart", except the one passed in.
            // Equals is false for a null argument, so null hides them all.
            foreach( RibbonTab tab in mUltraToolbarsManagerMenu.Ribbon.Tabs )
            {
                if (tab.Key.StartsWith("ribbonStart") && !tab.Equals(pAusserDiesemRibbonTab))
                {
                    tab.Visible = false;
                }
            }
        }

        /// <summary>
        /// Setzt die aktuelle Uhrzeit in die Statuszeile.
        /// </summary>
        private void SetzeStatusZeilenUhr()
        {
            DateTime lDatum = System.DateTime.Now;
            // Panel 0 of the status bar holds the clock, in the full date format with weekday and
            // seconds.
            mUltraStatusBar.Panels[0].Text = lDatum.ToString( DatumsFormat.VollesFormatMitWochenTagMitStundenMinutenSekunden );
            // Enabling the timer here makes sure it keeps running after this call.
            mTimerUhrzeit.Enabled = true;
        }

        /// <summary>
        /// Scheme aus einer Datei laden
        /// </summary>
        private void LadeStyle()
        {
            // ISL-Datei laden
            OpenFileDialog lSearchFileDialog = new OpenFileDialog();
            // FilterIndex counts from 1, so index 2 preselects the all-files entry, not the ISL
            // entry.
            lSearchFileDialog.Filter = "ISL-Dateien (*.isl)|*.isl|Alle Dateien (*.*)|*.*";
            lSearchFileDialog.FilterIndex = 2;
            lSearchFileDialog.RestoreDirectory = true;
            lSearchFileDialog.DefaultExt = "*.isl";

            // On any result other than OK, nothing is loaded and the current style stays.
            if (lSearchFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Use StyleManager.Load to load an existing StyleLibrary
                StyleManager.Load(lSearchFileDialog.FileName);
            }
        }
        #endregion

        #region Private: Static methods
        /// <summary>
        /// ändert die AppStyles auf diese Form
        /// </summary>
        public static void ÄndereAppStyle(HauptFenster.AppStyleDefinition pAppStyle)
        {
            // Stays null for any style value not listed in the switch, and then no library is
            // loaded.
            byte[] lResourceDaten = null;

            switch (pAppStyle)
            {
                case AppStyleDefinition.OfficeBlue2007:
                    lResourceDaten = Resources.Office2007Blue;
                    break;
                case AppStyleDefinition.OfficeSilver2007:
                    lResourceDaten = Resources.Office2007Silver;
                    break;
                case AppStyleDefinition.OfficeBlue2010:
                    lResourceDaten = Resources.Office2010Blue;
                    break;
                case AppStyleDefinition.OfficeBlue2010TS:
                    lResourceDaten = Resources.Office2010BlueTS;
                    break;
            }

            if (lResourceDaten != null)
            {
                // Loads from the embedded resource bytes through a stream that is disposed once
                // loading ends.
                using (MemoryStream lStream = new MemoryStream(lResourceDaten))
                {
                    // Use StyleManager.Load to load an existing StyleLibrary
                    StyleManager.Load(lStream);
                }
            }
        }

        #endregion
    }
}
