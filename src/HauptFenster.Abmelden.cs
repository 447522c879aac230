using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using static Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.WinUI;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Properties;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;
using Cytanex4.Common.Exceptions;
using Cytanex4.Common.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows
{
    /// <summary>
    /// Das Hauptfenster mit den Kontrollsmethoden.
    /// </summary>
    public partial class HauptFenster : BasisDialog
    {
        #region Methoden

        /// <summary>
        /// Die Abmelde Prozedur.
        /// </summary>
        private void Abmelden()
        {
            var ereignisArgs = new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.Abmelden);

            OnAktionAngefordert(ereignisArgs);

            if (ereignisArgs.AktionAbbrechen)
            {
                return;
            }

            // Wird der Fokus sichtbar gesetzt, soll dieser auf dem akivierten Arbeitsbereich landen und nicht am Anfang des HR-Menüs
            mHauptNavigationController.SetzeFokusAufAktivenArbeitsbereich();
            mTimerAufgabenErinnerung.Enabled = false;

            // Authentifiziere can overwrite KontextDaten, so the signed-on user and connection are
            // kept here so that a cancelled sign-on can restore them.
            var backupAngemeldeterBenutzerID = KontextDaten.AngemeldeterBenutzerID;
            var backupConnectionString = KontextDaten.ConnectionString;

            var lAuthentifiziert = Authentifiziere(false, this, out bool lAnmeldeversuchDurchgeführt, out bool lIstDBUpdateNotwendig, out string benutzerName);

            if (!lAuthentifiziert)
            {
                // Sign-on was cancelled: the previous user and connection are put back and that
                // user is signed on again, so the running session carries on unchanged.
                KontextDaten.AngemeldeterBenutzerID = backupAngemeldeterBenutzerID;
                KontextDaten.ConnectionString = backupConnectionString;
                mKontext.AngemeldeterBenutzer.Anmelden();
            }

            // Without a completed sign-on and a new connection, the current session stays, and
            // only the reminder check is started again.
            if (!lAuthentifiziert || !lAnmeldeversuchDurchgeführt)
            {
                InitialisierePendenzenüberprüfung();
                return;
            }

            BeendeAutoStartBerichtePlugins();

            // Runs backwards because each Close removes a form from OpenForms and shifts the later
            // indexes.
            for (var i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                // Das ist das Hauptfenster, welches nicht geschlossen werden darf.
                if (Application.OpenForms[i] != this)
                {
                    Application.OpenForms[i].Close();
                }
            }

            // The workspace and navigation are shut down before the old context is disposed and a
            // new one is built from the updated KontextDaten.
            mSplitContainer.Panel2.Controls.Clear();
            mHauptNavigationController.Deaktivieren();
            mNavigation.DeAktivieren();

            // Das nächste If ist notwendig, weil es bei Exit des Programms, falls der Timer von NAVPUSH noch aktiv ist, zu einen Objektreferenz Fehler kommt, da dann der Speicher nicht mehr zur Verfügung steht.
            if (mKontext != null)
            {
                mKontext.Dispose();
            }

            mKontext = KontextFactory.Neu(KontextDaten);
            mNavigation.Aktivieren(this);
            mNavigation.FügeObservableHinzu(this);

            var istDBGeupdated = false;
            // Die Datenbank Update Prozedur soll zwingend direkt nach dem Anmelden kommen, damit gewisse für das Anmelden notwendigen Felder bereits vorhanden sind, falls nötig
            if (FühreDBUpdateDurch(mKontext, this, benutzerName, out istDBGeupdated))
            {
                if (istDBGeupdated)
                {
                    mKontext.Aktualisiere();
                    Meldungen.ZeigeInfoMeldung(this, Strings.UpdateErfolgreichDurchgeführt);
                }
                // Only after a successful update is the database version compared with the client.
                // A mismatch, or a failed update, ends the program.
                if (!IstClientVersionIdentischMitDbVersion(mKontext.SystemEinstellungen, this))
                {
                    Application.Exit();
                    return;
                }
            }
            else
            {
                Application.Exit();
                return;
            }

            // The user is loaded only after the update, because the update may add fields that
            // loading needs.
            mKontext.AngemeldeterBenutzer = BcMitarbeiter.Liefere(mKontext, benutzerName, true);
            KontextDaten.AngemeldeterBenutzerID = mKontext.AngemeldeterBenutzer.ID;
            mKontext.AngemeldeterBenutzer.Anmelden();

            // With an invalid licence the program shows a message and exits before any navigation
            // or data is shown.
            if (PrüfeLizenz(this))
            {
                VersteckeNavigationsGruppen(mKontext.Lizenz, mKontext.AngemeldeterBenutzer);

                mDialogMenu.SetzeUngültigeAktionen(mKontext.Lizenz);
            }
            else
            {
                Meldungen.ZeigeInfoMeldung(this, Strings.LizenzMeldungUngültigProgrammBeenden);
                Application.Exit();
                return;
            }

            // The link channel follows the window to the database it is now signed in to.
            AufstartLogik.ErzeugeIpcChannel(KontextDaten.ConnectionString);

            Cursor = Cursors.WaitCursor;

            SetzeKulturEinstellungen(mKontext.AngemeldeterBenutzer);

            SetzeFensterInfo();

            mDialogMenu.DeaktiviereAktionen();
            mNavigation.SelektiereGruppe(Navigation.Gruppe.Cockpit, false);

            KontextDaten.AktualisiereAnzahlStammdaten(mKontext);

            // Da wir hier explizit beim Aktualisieren die maximalen Zeilenzahlen setzen müssen, soll explizit hier das Aktualisieren des Baum Ansicht forciert werden
            CockpitContainer.AktualisiereBaum = true;
            mFavoritenGrid.Aktualisiere();
            mLetzteTätigkeitenGrid.Aktualisiere();
            Aktualisiere();
            CockpitContainer.AktualisiereBaum = false;

            ErzeugeBerichtePluginsMenu();

            InitialisierePendenzenüberprüfung();

            InitialisiereOutlookSynchronisation(60000);

            StarteAutoStartBerichtePlugins();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Setzt die Informationen im Fenster.
        /// </summary>
        private void SetzeFensterInfo()
        {
            string formText;
            string lizenzKaufvariante = string.Empty;
            // The comma is part of the customer text, so clearing it for the demo version leaves
            // no stray separator.
            string kundeName = $", {mKontext.Lizenz.KundenName.Trim()}";

            switch (mKontext.Lizenz.KaufVariante)
            {
                case TKaufVariante.Miete:
                    lizenzKaufvariante = $" ({Strings.LizenzKaufvarianteMiete})";
                    break;

                case TKaufVariante.Demoversion:
                    lizenzKaufvariante = $" ({Strings.LizenzKaufvarianteDemoversion})";
                    kundeName = string.Empty;
                    break;

                case TKaufVariante.Vertriebspartner:
                    lizenzKaufvariante = $" ({Strings.LizenzKaufvarianteVertriebspartner})";
                    break;
            }

            // The year comes from the major version, e.g. major 24 gives 2024.
            var jahr = 2000 + AssemblyHilfsKlasse.SoftwareVersion.Major;
            // Gives e.g. "<Produkt> - <Name>, <Kunde> (<Miete text>) - Version 2024". A purchase
            // variant outside the three cases gets no suffix.
            formText = $"{Konstanten.ProduktName} - {mKontext.AngemeldeterBenutzer.GanzerName}{kundeName}{lizenzKaufvariante} - Version {jahr}";

            mUltraToolbarsManagerMenu.Ribbon.Caption = formText;
        }

        /// <summary>
        /// Überprüft die Datenbanksicherung.
        /// </summary>
        private void PrüfeDBSicherung()
        {
            using (var kontext = KontextFactory.Neu(KontextDaten))
            {
                // Vorhandene Systemeinstellungen.
                if (!kontext.SystemEinstellungen.ErinnereAnDatenbankSicherung)
                {
                    return;
                }

                var letzteSicherungDatum = kontext.Speicher.LiefereDatumLetzteSicherung();
                var istSicherung = false;

                if (letzteSicherungDatum.HasValue)
                {
                    var jetzt = kontext.Speicher.LiefereUhrzeit();
                    var anzahlTage = jetzt.Subtract(letzteSicherungDatum.Value).TotalDays;
                    double? anzahlTageSicherungDatum = kontext.SystemEinstellungen.AnzahlTageFürDatenbanksicherungsIntervall;

                    // With a 7-day interval and the last backup 10.5 days ago, the user is asked.
                    // If the interval is null, the comparison is false and no reminder appears.
                    if (anzahlTage > anzahlTageSicherungDatum)
                    {
                        istSicherung = Meldungen.ZeigeJaNeinMeldung(this, string.Format(Strings.DatenbanksicherungsHinweisIntervall, kontext.SystemEinstellungen.AnzahlTageFürDatenbanksicherungsIntervall)) == MsgBoxJaNeinAntwort.Ja;
                    }
                }
                else if (BcLeistungen.LiefereAnzahlLeistungen(kontext) > 0)
                {
                    istSicherung = Meldungen.ZeigeJaNeinMeldung(this, Strings.DatenbanksicherungsHinweis) == MsgBoxJaNeinAntwort.Ja;
                }

                if (istSicherung)
                {
                    UIHilfsfunktionen.SichereDatenbank(kontext, this);
                }
            }
        }

        #region Event Methoden

        /// <summary>
        /// Mitteilen das die ausgewählte Listenzeile modiifiziert wurde.
        /// </summary>
        /// <param name="sender">Der auslösende Event Sender.</param>
        /// <param name="pArgumente">Das Event Argument.</param>
        private void mFavoritenGrid_ListeViewZeileModifiziert(object sender, ListViewZeileSpeichernEventArgs pArgumente)
        {
            try
            {
                using (var kontext = KontextFactory.Neu(KontextDaten))
                {
                    this.Mauszeiger = Cursors.WaitCursor;
                    mFavoritenGrid.Mauszeiger = Cursors.WaitCursor;

                    var taetigkeit = pArgumente.SelektierterEintrag as TFavorite;
                    // The stored favourite is loaded, and only sort order and designation are
                    // copied from the grid row. Other edits in the row are not saved.
                    var taetigkeitDaten = kontext.Speicher.Lade(taetigkeit) as TFavorite;
                    taetigkeitDaten.LSortOrder = taetigkeit.LSortOrder;
                    taetigkeitDaten.StrDesignation = taetigkeit.StrDesignation;
                    kontext.Speicher.Speichere(true);
                }

                // Set only after the save succeeded and the context was disposed.
                pArgumente.DatenSindOK = true;
            }
            catch (ExceptionBasis ex)
            {
                Meldungen.ZeigeBusExceptionMeldung(mFavoritenGrid, ex);

                pArgumente.DatenSindOK = false;
                pArgumente.FehlerFallsDatenNichtOK = ex;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                mFavoritenGrid.Mauszeiger = Cursors.Default;
                this.Mauszeiger = Cursors.Default;
            }
        }

        /// <summary>
        /// Die Drag Drop Methode.
        /// </summary>
        /// <param name="sender">Der auslösende Event Sender.</param>
        /// <param name="e">Die Drag Event Argumente.</param>
        private void HauptFenster_DragDrop(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Die Event Methode beim Event Drag Enter.
        /// </summary>
        /// <param name="sender">Der auslösende Event Sender.</param>
        /// <param name="e">Die Drag Event Argumente.</param>
        private void HauptFenster_DragEnter(object sender, DragEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen freigegeben werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
