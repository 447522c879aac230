/*
 * Signs a user in against a selected tenant (Mandant) database and returns the result to the
 * caller of Anzeigen. There are two ways in: user name and password (TimeSafe or Active
 * Directory), or Microsoft Entra ID. On Load the tenant combo holds only the last-used database,
 * and during startup an automatic Entra sign-in is tried. The full tenant list is loaded lazily on
 * the first drop-down. Both manual paths validate the selected tenant and its connection and check
 * that database's system settings. They then meet in Anmelden, which updates the shared
 * KontextDaten and handles pending database updates, exited employees, single sign-on rules and
 * the emergency sign-in. In the emergency sign-in the user name is empty and the password is the
 * license key.
 */
#region Using-Direktiven

using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Properties;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;
using Cytanex4.Common.Logging;
using Microsoft.Identity.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.WinUI;

#endregion

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge
{
    /// <summary>
    /// Dialog zur Benutzeranmeldung.
    /// </summary>
    public partial class AnmeldeDialog : BasisDialog
    {
        #region Felder

        /// <summary>
        /// FLag, ob die Mandanten bereits geladen wurden
        /// </summary>
        private bool mWurdenMandantenGeladen;

        #endregion



        #region Konstruktoren

        /// <summary>
        /// Erzeugt eine neue Instanz der <see cref="AnmeldeDialog"/>-Klasse.
        /// </summary>
        private AnmeldeDialog()
        {
            // Da der Microsoft Designer keine Vererbung im Zusammenhang mit drei Ebenen unterstützt, muss 
            // ein Vorleitender Dialog erzeugt werden, welcher die Methoden, Ereignisse und Felder für den 
            // Microsoft Designer zur Verfügung stellt.
            // Für dieses Feature sind .Net 4.0 oder höher notwendig. 
            InitializeComponent();
        }

        #endregion

        #region Öffentlichen Methoden

        /// <summary>
        /// WinForms event handlers must return void, so this is async void; an exception from the
        /// awaited sign-in is raised on the UI synchronization context.
        /// </summary>
        private async void mButtonAnmeldenMitMicrosoft_Click(object sender, EventArgs e)
        {
            await AnmeldenMitMicrosoftAsync();
        }

        /// <summary>
        /// Liefert den authentifizierte <see cref="IBenutzer"/>.
        /// </summary>
        /// <value>Der authentifizierte Benutzer.</value>
        public IBenutzer AuthentifizierterBenutzer { get; private set; }

        /// <summary>
        /// Liefert einen Wert, welcher angibt, ob ein Anmeldeversuch durchgeführt wurde. 
        /// </summary>
        /// <value>Der Anmeldeversuch.</value>
        public bool WurdeAnmeldeversuchDurchgeführt { get; private set; }

        /// <summary>
        /// Liefert einen Wert, welcher angibt, ob eine Aktualisierung der Datenbank notwendig ist. 
        /// </summary>
        /// <value>Der <see cref="IstDBUpdateNotwendig"/>.</value>
        public bool IstDBUpdateNotwendig { get; private set; }

        /// <summary>
        /// Set only by Anzeigen; AnmeldenMitMicrosoftAutomatischAsync reads it so the automatic
        /// Entra sign-in runs only when the dialog is opened during startup.
        /// </summary>
        private bool IstAufstartVorgang { get; set; }

        /// <summary>
        /// Zeigt den Anmeldebildschirm als modalen Dialog an.
        /// </summary>
        /// <param name="pBenutzernameVorschlag">Der Benutzernamen-Vorschlag.</param>
        /// <param name="pIstAufstartVorgang">Gibt an ob die Anmeldung im Rahmen des Aufstarts erfolgt.</param>
        /// <param name="pBesitzer">Das Besitzerfenster.</param>
        /// <param name="pAngemeldeterBenutzer">Der angemeldete Benutzer.</param>
        /// <param name="pAnmeldeversuchDurchgeführt">
        /// Gibt an, ob der Anmeldeversuch durchgeführt wurde oder ob er abgebrochen wurde.
        /// </param>
        /// <param name="pIstDBUpdateNotwendig">Gibt an, ob der DB-Update durchgeführt werden muss.</param>
        /// <returns>Das Dialogergebniss.</returns>
        public static DialogResult Anzeigen(
                                            string pBenutzernameVorschlag,
                                            bool pIstAufstartVorgang,
                                            IWin32Window pBesitzer,
                                            out IBenutzer pAngemeldeterBenutzer,
                                            out bool pAnmeldeversuchDurchgeführt,
                                            out bool pIstDBUpdateNotwendig)
        {
            using AnmeldeDialog lDialog = new AnmeldeDialog();

            // The suggestion is assigned first so that the tenant-creation branch below can
            // overwrite it.
            lDialog.mTextBenutzername.Text = pBenutzernameVorschlag;
            lDialog.IstAufstartVorgang = pIstAufstartVorgang;
            // The back link closes the dialog with Cancel; it is hidden during startup and shown
            // otherwise.
            lDialog.mLinkLabelZurück.Visible = !pIstAufstartVorgang;
            // After a new tenant was created, fixed default credentials are prefilled. Checking
            // the show-characters box fires its handler, which clears PasswordChar so the password
            // is readable. AnmeldeDialog_Shown then focuses OK for the same flag. Anmelden resets
            // the flag after a successful sign-in.
            if (KontextDaten.BenutzerabhängigeEinstellungen.AnmeldungNachErzeugungNeuerMandant)
            {
                lDialog.mTextBenutzername.Text = "Administrator";
                lDialog.mTextPasswort.Text = "pass";
                lDialog.mUltraCheckEditorZeichenAnzeigen.Checked = true;
            }

            // ShowDialog blocks until Close; the out values are then copied from properties that
            // Anmelden set. WurdeAnmeldeversuchDurchgeführt is already true once Anmelden was
            // reached, even if every attempt failed and the user cancelled afterwards.
            var lDialogResult = lDialog.ShowDialog(pBesitzer);
            pAnmeldeversuchDurchgeführt = lDialog.WurdeAnmeldeversuchDurchgeführt;
            pAngemeldeterBenutzer = lDialog.AuthentifizierterBenutzer;
            pIstDBUpdateNotwendig = lDialog.IstDBUpdateNotwendig;

            return lDialogResult;
        }

        /// <summary>
        /// Liefert einen Wert, welcher angibt, ob der View ein Detailview ist. 
        /// </summary>
        /// <value>Der Wert.</value>
        public override bool IstDetailDialog
        {
            [DebuggerStepThrough]
            get
            {
                // The sign-in dialog always reports itself as a non-detail dialog.
                return false;
            }
        }

        #endregion

        #region Ereignishandler

        /// <summary>
        /// Handling vom OK-Button.
        /// </summary>
        /// <param name="sender">Der Auslöser des Ereignisses.</param>
        /// <param name="e">Die Ereignisargumente. Das Argument ist vom Typ <see cref="EventArgs"/>.</param>
        private void mButtonOK_Click(object sender, EventArgs e)
        {
            // The OK button and Return in either text field all start this same password sign-in
            // path.
            AnmeldenMitTimeSafeOderActiveDirectory();
        }

        /// <summary>
        /// Validates the selected tenant and opens a short-lived context on its database to decide
        /// whether password sign-in is allowed, then delegates to Anmelden with the typed
        /// credentials. An emergency sign-in skips the system-setting check, so the license-key
        /// sign-in still works when the database allows only Microsoft sign-in.
        /// </summary>
        private void AnmeldenMitTimeSafeOderActiveDirectory()
        {
            try
            {
                // The finally block restores the cursor on every early return and on exceptions.
                Cursor = Cursors.WaitCursor;
                Mandant lMandant = PrüfeSelektiertenMandanten();
                if (lMandant == null) return;
                // This context is used only for the checks; Anmelden builds its own context from
                // KontextDaten, and this one is disposed after Anmelden returns.
                using (IKontext lKontext = KontextFactory.Neu(lMandant.Datenbankverbindung.ConnectionString, true))
                {
                    var lIstNotfallSzenario = IstNotfallSzenario(mTextBenutzername.Text, mTextPasswort.Text, lKontext);
                    var lWirdAuthentifizierungMitTimeSafeOderActiveDirectoryUnterstützt = BcSystemeinstellungen.WirdAuthentifizierungMitTimeSafeOderActiveDirectoryUnterstützt(lKontext.SystemEinstellungen);
                    // Refused only when both conditions hold: not an emergency, and the settings
                    // do not allow TimeSafe or Active Directory authentication.
                    if (!lIstNotfallSzenario && !lWirdAuthentifizierungMitTimeSafeOderActiveDirectoryUnterstützt)
                    {
                        Meldungen.ZeigeInfoMeldung(this, Strings.AnmeldungNurMicrosoftMöglich + " " + Strings.AnmeldungAuthentifizierungsOptionen);
                        return;
                    }
                    // pIstAuthentifiziert false makes Anmelden verify the password itself.
                    Anmelden(pMandant: lMandant, pBenutzername: mTextBenutzername.Text, pPasswort: mTextPasswort.Text, pAutoLoginVersuch: false, pIstAuthentifiziert: false);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the selected tenant only when its database passes the connection test. Otherwise
        /// it shows a message, which for the unreachable case includes the connection string, and
        /// returns null; callers simply return on null.
        /// </summary>
        private Mandant PrüfeSelektiertenMandanten()
        {
            // The as cast yields null when no Mandant is selected, which triggers the
            // select-a-tenant message.
            Mandant lMandant = mComboMandant._SelektierteInstanz as Mandant;
            if (lMandant == null)
            {
                Meldungen.ZeigeInfoMeldung(this, Strings.AnmeldeDialogMandantSelektieren);
                return null;
            }
            if (!PrüfeDatenbankVerbindung(lMandant.Datenbankverbindung))
            {
                Meldungen.ZeigeInfoMeldung(this, string.Format(Strings.AnmeldeDialogDbVerbindungNichtMöglich, lMandant.Datenbankverbindung.ConnectionString));
                return null;
            }
            return lMandant;
        }

        /// <summary>
        /// In the emergency case the user comes from BcMitarbeiter.LiefereNotfallBenutzer with the
        /// given (empty) name; otherwise the login name is looked up, restricted to active
        /// employees when pBenutzerMussAktivSein is true.
        /// </summary>
        private static IBenutzer LiefereTimeSafeBenutzer(IKontext pKontext, string pBenutzername, bool pBenutzerMussAktivSein, bool pIstNotfallSzenario)
        {
            if (pIstNotfallSzenario) return BcMitarbeiter.LiefereNotfallBenutzer(pKontext, pBenutzername);
            else return BcMitarbeiter.Liefere(pKontext, pBenutzername, pBenutzerMussAktivSein);
        }

        /// <summary>
        /// Manual Entra path. It runs the same tenant validation as the password path, then
        /// requires Entra support and a non-blank application ID in the tenant database's settings
        /// before calling the overload with pAutoLoginVersuch false. Each refusal shows a message
        /// that ends with the authentication-options hint.
        /// </summary>
        private async Task AnmeldenMitMicrosoftAsync()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Mandant lMandant = PrüfeSelektiertenMandanten();
                if (lMandant == null) return;
                using (IKontext lKontext = KontextFactory.Neu(lMandant.Datenbankverbindung.ConnectionString, true))
                {
                    // These checks read the settings of a freshly opened context, while the
                    // overload builds its registration data from pMandant.Systemeinstellungen.
                    if (!BcSystemeinstellungen.WirdAuthentifizierungMitEntraUnterstützt(lKontext.SystemEinstellungen))
                    {
                        Meldungen.ZeigeInfoMeldung(this, Strings.AnmeldungMitMicrosoftNichtUnterstützt+ " "+ Strings.AnmeldungAuthentifizierungsOptionen);
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(lKontext.SystemEinstellungen.AuthProviderMicrosoftEntraAnwendungsID))
                    {
                        Meldungen.ZeigeInfoMeldung(this, Strings.AnmeldungMitMicrosoftKeineAnwendungsID + " " + Strings.AnmeldungAuthentifizierungsOptionen);
                        return;
                    }

                    // Awaited inside the using block, so the context stays open until the
                    // interactive sign-in and Anmelden are finished.
                    await AnmeldenMitMicrosoftAsync(lMandant, false);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shared by the manual and the automatic path. It builds the app registration from the
        /// tenant's settings and signs in through EntraIDPublicClient with the token cache file.
        /// The account's user name is then passed to Anmelden as already authenticated, without a
        /// password. A null account ends silently, and an MsalClientException is swallowed the same
        /// way.
        /// </summary>
        private async Task AnmeldenMitMicrosoftAsync(Mandant pMandant, bool pAutoLoginVersuch)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                EntraIDAppRegistrierungDaten lEntraIDAppRegistrierungDaten = EntraIDAppRegistrierungDaten.Erzeuge(pMandant.Systemeinstellungen);
                IAccount lAccount = await EntraIDPublicClient.Neu(lEntraIDAppRegistrierungDaten, true, EntraIDTokenDateiCache.DateinameVollständig).AnmeldenAsync(true, null);
                if (lAccount == null) return;
                // pIstAuthentifiziert true makes Anmelden skip the password check and only map the
                // Entra user name to an employee login. The provider name is used in the failure
                // message when no employee matches.
                Anmelden(pMandant: pMandant, lAccount.Username, null, pAutoLoginVersuch, true, "Microsoft Entra ID");
            }
            catch (MsalClientException)
            {
                // Benutzer hat die Anmeldung abgebrochen (zB indem er das Authenatifizierungsfenster geschlossen hat)
                return;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Central sign-in for all paths. If the database needs an update, credentials are checked
        /// without the ORM, and on success the dialog closes with IstDBUpdateNotwendig set.
        /// Otherwise the employee is loaded, including exited ones. The password is checked unless
        /// the caller is authenticated or in emergency, and exited users, auto-login without
        /// AutoLoginAktiviert and declined tenant mismatches are rejected. Success stores the user
        /// and closes with OK; the emergency path first requires a password change. Other failures
        /// show BildeMeldungAuthentifizierungNichtMöglich.
        /// </summary>
        private void Anmelden(Mandant pMandant, string pBenutzername, string pPasswort, bool pAutoLoginVersuch, bool pIstAuthentifiziert, string pIdentityProvider = null)
        {
            #region Prüfungen

            if (pMandant == null) throw new ArgumentNullException(nameof(pMandant), "Der Parameter darf nicht null sein!");

            #endregion
            // Set before any check, so a rejected attempt is also reported to the caller.
            WurdeAnmeldeversuchDurchgeführt = true;

            // Clearing the user ID first keeps an ID from an earlier attempt out of the shared
            // KontextDaten while the new context is built from it.
            KontextDaten.AngemeldeterBenutzerID = null;
            KontextDaten.ConnectionString = pMandant.Datenbankverbindung.ConnectionString;
            // The signed-in user is attached to this context below, and it is also handed to the
            // password-change dialog in the emergency case.
            IKontext lKontext = KontextFactory.Neu(KontextDaten);
            var lIstActiveDirectory = BcSystemeinstellungen.WirdAuthentifizierungActiveDirectoryUnterstützt(pMandant.Systemeinstellungen);
            // Evaluated again here because the Entra paths reach Anmelden without this check; any
            // non-empty user name rules the emergency case out.
            var lIstNotfallSzenario = IstNotfallSzenario(pBenutzername, pPasswort, lKontext);
            // With a pending database update, BcMitarbeiter.PrüfeLoginOhneORMZugriff checks the
            // credentials instead of the user object's password check. On success the dialog
            // closes with IstDBUpdateNotwendig set.
            if (BcDBUpdates.IstUpdateErforderlich(lKontext))
            {
                // Entra sign-ins pass false here together with a null password; password sign-ins
                // pass true.
                var lAuthentifizierungOhneORM = !pIstAuthentifiziert;
                if (lIstNotfallSzenario || BcMitarbeiter.PrüfeLoginOhneORMZugriff(pBenutzername, pPasswort, lAuthentifizierungOhneORM, pMandant.Datenbankverbindung.ConnectionString))
                {
                    // The third argument demands an active employee, so null means "not found" or
                    // "exited". The exited user is then fetched again without that restriction so
                    // the message can show the name and exit date.
                    AuthentifizierterBenutzer = LiefereTimeSafeBenutzer(lKontext, pBenutzername, true, lIstNotfallSzenario);

                    if (AuthentifizierterBenutzer == null)
                    {
                        IBenutzer lAusgetretenerBenutzer = BcMitarbeiter.Liefere(lKontext, pBenutzername, false);
                        Meldungen.ZeigeInfoMeldung(this, string.Format(Strings.AuthentifizierungAusgetreten, lAusgetretenerBenutzer.GanzerName, lAusgetretenerBenutzer.MitarbeiterDaten.DtExitDate.Value.ToShortDateString())
                            + "\r\n\r\n" + Strings.AuthentifizierungAngabenÄndern);
                        return;
                    }
                    // Only this branch sets IstDBUpdateNotwendig; the normal path below leaves it
                    // false.
                    IstDBUpdateNotwendig = true;
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
                else
                {
                    // Rejected credentials during a pending update keep the dialog open with focus
                    // on the user name.
                    Meldungen.ZeigeInfoMeldung(this, Strings.AuthentifizierungNichtMöglich);
                    mTextBenutzername.Focus();
                    return;
                }
            }

            // Hole via ORM (auch Ausgetretene, damit sie die Meldung AuthentifizierungAusgetreten erhalten):
            AuthentifizierterBenutzer = LiefereTimeSafeBenutzer(lKontext, pBenutzername, false, lIstNotfallSzenario);

            // Kept separately because the final message depends on whether an employee exists,
            // independent of the later resets of AuthentifizierterBenutzer.
            var lWurdeBenutzerGefunden = AuthentifizierterBenutzer != null;
            if (lWurdeBenutzerGefunden)
            {
                // The password is checked only for a manual non-emergency sign-in: the emergency
                // case already matched the license key, and Entra has already authenticated the
                // account.
                if (lIstNotfallSzenario || pIstAuthentifiziert || AuthentifizierterBenutzer.PrüfePasswort(pPasswort))
                {
                    // This check follows the credential check, so the exit message with its date
                    // appears only after the credentials were accepted.
                    if (AuthentifizierterBenutzer.IstAusgetreten)
                    {
                        Meldungen.ZeigeInfoMeldung(this, string.Format(Strings.AuthentifizierungAusgetreten, AuthentifizierterBenutzer.GanzerName, AuthentifizierterBenutzer.MitarbeiterDaten.DtExitDate.Value.ToShortDateString())
                            + "\r\n\r\n" + Strings.AuthentifizierungAngabenÄndern);
                        AuthentifizierterBenutzer = null;
                        return;
                    }

                    // An automatic SSO attempt is dropped when the employee has not enabled
                    // auto-login. The explanation is shown only when the tenant combo is hidden,
                    // which PositioniereControls does when at most one connection exists;
                    // otherwise the dialog stays open silently for a manual sign-in.
                    if (pAutoLoginVersuch && !AuthentifizierterBenutzer.AutoLoginAktiviert)
                    {
                        if (!mComboMandant.Visible)
                        {
                            var lMeldung = Strings.AnmeldungErfolgreichAberKeinSSO + Environment.NewLine + Environment.NewLine + Strings.AnmeldungSSOaktivieren;
                            Meldungen.ZeigeInfoMeldung(this, lMeldung);
                        }
                        AuthentifizierterBenutzer = null;
                        return;
                    }

                    // A tenant that differs from GlobaleDaten.Startparameter needs an explicit
                    // Yes; any other answer discards the user and keeps the dialog open.
                    if (!AufstartLogik.IstMandantIdentisch(pMandant.Datenbankverbindung, GlobaleDaten.Startparameter))
                    {
                        if (Meldungen.ZeigeJaNeinMeldung(this, Strings.AnmeldungMandantInLinkNichtKorrekt + "\r\n\r\n" + Strings.MeldungTrotzdemWeiterfahren) != MsgBoxJaNeinAntwort.Ja)
                        {
                            AuthentifizierterBenutzer = null;
                            return;
                        }
                    }

                    // Success: the user ID goes into the shared KontextDaten and the user into the
                    // context. The connection file is remembered for the next Load, the
                    // tenant-creation flag is cleared, and the settings are saved. All of this
                    // happens before the emergency password change, so it persists even if that
                    // change is cancelled.
                    KontextDaten.AngemeldeterBenutzerID = AuthentifizierterBenutzer.ID;
                    lKontext.AngemeldeterBenutzer = AuthentifizierterBenutzer;
                    KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = pMandant.Datenbankverbindung.KonfigurationsDatei;
                    KontextDaten.BenutzerabhängigeEinstellungen.AnmeldungNachErzeugungNeuerMandant = false;
                    KontextDaten.BenutzerabhängigeEinstellungen.Speichern();
                    if (!lIstNotfallSzenario)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        // Notfall-Szenario (also Anmedlung per Lizenzschlüssel anstatt Passwort.
                        using (PasswortÄndernDialog lPasswortÄndernDialog = new PasswortÄndernDialog())
                        {
                            // The old password is not asked for, because the user proved their
                            // identity with the license key.
                            lPasswortÄndernDialog.PrüfeAltesPasswort = false;
                            lPasswortÄndernDialog.Aktivieren(lKontext, this);
                            var lPasswortÄndernResult = lPasswortÄndernDialog.ShowDialog(this);
                            if (lPasswortÄndernResult == DialogResult.OK)
                            {
                                // Administrator rights are granted only after the password was
                                // changed successfully.
                                PasseBerechtigungenAnFürNotfallszenario(lKontext);
                            }
                            // The dialog is deactivated in both outcomes, before this dialog
                            // closes.
                            lPasswortÄndernDialog.DeAktivieren();
                            if (lPasswortÄndernResult == DialogResult.OK)
                            {
                                DialogResult = DialogResult.OK;
                                Close();
                            }
                            else mTextBenutzername.Focus();
                        }
                    }
                    return;
                }
            }
            var lMeldungNichtMöglich = BildeMeldungAuthentifizierungNichtMöglich(lWurdeBenutzerGefunden, pBenutzername, pIstAuthentifiziert, pIdentityProvider, lIstActiveDirectory);
            Meldungen.ZeigeInfoMeldung(this, lMeldungNichtMöglich);
            SetzeFokusNachUngültigerAnmeldung(pIstAuthentifiziert);
        }

        /// <summary>
        /// Ensures the emergency user ends up with full administrator rights. It returns early with
        /// no user or when the administrator area already has full access. Otherwise it sets
        /// Administrator on the in-memory permissions and copies their flags onto an employee
        /// record freshly loaded through the same context. It then saves that context and tells the
        /// user.
        /// </summary>
        private void PasseBerechtigungenAnFürNotfallszenario(IKontext pKontext)
        {
            if (AuthentifizierterBenutzer == null) return;

            if (AuthentifizierterBenutzer.Berechtigungen[BerechtigungsAdapter.Bereich.Administrator].Recht == BerechtigungsAdapter.Zugriffsrecht.Voll) return; // In diesem Fall ist keine Anpassung notwendig

            var lAktualisierteMitarbeiterDaten = BcMitarbeiter.Liefere(pKontext, AuthentifizierterBenutzer.ID);
            AuthentifizierterBenutzer.Berechtigungen.Administrator = true;
            lAktualisierteMitarbeiterDaten.Flags = AuthentifizierterBenutzer.Berechtigungen.Flags;
            pKontext.Speicher.Speichere(true);
            Meldungen.ZeigeInfoMeldung(this, string.Format(Strings.AnmeldungNotfallAdminBerechtigung, AuthentifizierterBenutzer.LoginName));
        }

        /// <summary>
        /// After a failed Entra sign-in the Microsoft button gets focus; after a failed password
        /// sign-in the user name field does.
        /// </summary>
        private void SetzeFokusNachUngültigerAnmeldung(bool pIstAuthentifiziert)
        {
            if (pIstAuthentifiziert) mButtonAnmeldenMitMicrosoft.Focus();
            else mTextBenutzername.Focus();
        }

        /// <summary>
        /// Builds the failure text. Entra succeeded but no employee matches: provider-specific text
        /// naming the login. No employee found: generic text plus the change-your-details hint. An
        /// employee was found and LoginDaten finds no domain in the name: same generic text plus
        /// hint. With a domain and Active Directory active: generic text, the LDAP hint naming the
        /// domain, then the change hint. With a domain but Active Directory inactive: generic text
        /// only.
        /// </summary>
        private string BildeMeldungAuthentifizierungNichtMöglich(bool pWurdeBenutzerGefunden, string pBenutzername, bool pIstAuthentifiziert, string pIdentityProvider, bool pAuthProviderActiveDirectoryAktiv)
        {
            if (pIstAuthentifiziert && !pWurdeBenutzerGefunden)
            {
                return string.Format(Strings.AnmeldungAuthMitIdpErfolgreich, pIdentityProvider) + Environment.NewLine +
                       string.Format(Strings.AnmeldungKeinMitarbeiterMitLoginGefunden, pBenutzername) + Environment.NewLine +
                       Environment.NewLine +
                       string.Format(Strings.AnmeldungAuthMitIdpLoginsMüssenÜbereinstimmen, pIdentityProvider);
            }
            var lMeldung = Strings.AuthentifizierungNichtMöglich;
            var lAngabenÄndern = Environment.NewLine + Environment.NewLine + Strings.AuthentifizierungAngabenÄndern;

            if (!pWurdeBenutzerGefunden) return lMeldung + lAngabenÄndern;
            // Only the domain part is read, so no password is needed.
            LoginDaten lLoginDaten = new LoginDaten(pBenutzername, null);
            if (string.IsNullOrWhiteSpace(lLoginDaten.Domäne))
                // Hier kommen wir dann rein, wenn bei Anmeldung auf AD geprüft wurde.
                return lMeldung + lAngabenÄndern;
            if (pAuthProviderActiveDirectoryAktiv)
            {
                lMeldung += "\r\n\r\n" + string.Format(Strings.AuthentifizierungNichtMöglichLDAP, lLoginDaten.Domäne) + lAngabenÄndern;
            }
            return lMeldung;
        }

        /// <summary>
        /// True only when the user name is null or empty and the password equals the license key. A
        /// name of a single space counts as non-empty and returns false even with the correct key.
        /// </summary>
        private static bool IstNotfallSzenario(string pBenutzername, string pPasswort, IKontext pKontext)
        {
            if (!string.IsNullOrEmpty(pBenutzername)) return false;
            return EntsprichtPasswortDemLizenzschlüssel(pPasswort, pKontext);
        }

        private static bool EntsprichtPasswortDemLizenzschlüssel(string pPasswort, IKontext pKontext)
        {
            try
            {
                // Any exception while reading the license yields false, so a failure to read it
                // never enables the emergency sign-in.
                return pPasswort == pKontext.Lizenz.Key;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Blendet die Zeichen des Passwortes ein bzw. aus.
        /// </summary>
        /// <param name="sender">Der Auslöser des Ereignisses.</param>
        /// <param name="e">Die Ereignisargumente. Das Argument ist vom Typ <see cref="EventArgs"/>.</param>
        private void mUltraCheckEditorZeichenAnzeigen_CheckedValueChanged(object sender, EventArgs e)
        {
            // '\0' removes masking so the password shows in plain text; unchecking masks it again
            // with '*'.
            if (mUltraCheckEditorZeichenAnzeigen.Checked)
            {
                mTextPasswort.PasswordChar = '\0';
                return;
            }
            mTextPasswort.PasswordChar = '*';
        }

        /// <summary>
        /// Handling vom CancelButton.
        /// </summary>
        /// <param name="sender">Der Auslöser des Ereignisses.</param>
        /// <param name="e">Die Ereignisargumente. Das Argument ist vom Typ <see cref="EventArgs"/>.</param>
        private void mButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Wird nach dem Laden des Dialoges aufgerufen.
        /// </summary>
        /// <param name="sender">Der Auslöser des Ereignisses.</param>
        /// <param name="e">Die Ereignisargumente. Das Argument ist vom Typ <see cref="EventArgs"/>.</param>
        private void AnmeldeDialog_Shown(object sender, EventArgs e)
        {
            // When the credentials were prefilled after tenant creation, OK gets focus so Return
            // signs in. Otherwise the password field gets focus, because the user name comes from
            // the suggestion.
            if (KontextDaten.BenutzerabhängigeEinstellungen.AnmeldungNachErzeugungNeuerMandant)
            {
                UIHilfsfunktionen.FokussiereControl(mButtonOK);
            }
            else
                UIHilfsfunktionen.FokussiereControl(mTextPasswort);
        }

        /// <summary>
        /// Wird beim Betreten des Passwortfeldes aufgerufen.
        /// </summary>
        /// <param name="sender">Der Absender</param>
        /// <param name="e">Die Ereignisargumente</param>
        private void mTextPasswort_Enter(object sender, EventArgs e)
        {
            // Skips the selection while the form is being disposed.
            if (Disposing) return;
            UIHilfsfunktionen.SelektiereText(mTextPasswort);

        }


        /// <summary>
        /// Automatic SSO. It returns silently unless this is startup and the tenant has Entra
        /// enabled with an application ID. It then disables the dialog, shows the popup, waits two
        /// seconds and runs the Entra sign-in with pAutoLoginVersuch true.
        /// </summary>
        private async Task AnmeldenMitMicrosoftAutomatischAsync(Mandant pMandant)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The early returns sit inside try, so finally still resets Enabled and the
                // cursor.
                if (!IstAufstartVorgang) return;
                if (!BcSystemeinstellungen.WirdAuthentifizierungMitEntraUnterstützt(pMandant.Systemeinstellungen)) return;
                if (string.IsNullOrWhiteSpace(pMandant.Systemeinstellungen.AuthProviderMicrosoftEntraAnwendungsID)) return;
                Enabled = false;
                PopupMeldungDialog.ZeigeAn("Single Sign-On", Strings.AnmeldungSingleSignOnMitMicrosoft, this, 1500);
                await Task.Delay(2000);
                await AnmeldenMitMicrosoftAsync(pMandant, true);    //es wird dann geprüft, ob er in der TimeSafe-DB auch eingetragen ist.
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Wenn die Anmeldung über SSO erfolgreich war, wird der Dialog ja mit DialogResult.Ok geschlossen
                // ==> hier sollten wir dann nur mehr freundlicherweise die Bildschirm-Ressourcen freigeben und den Enabled-Schalter zurücksetzen,
                //     aber die UI sollte bereits anderweitig unter Verwendung eines gültigen Anmeldevorgangs neu erscheinen.
                Enabled = true;
                Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Handling von Load
        /// </summary>
        /// <param name="sender">Der Auslöser des Ereignisses.</param>
        /// <param name="e">Die Ereignisargumente. Das Argument ist vom Typ <see cref="EventArgs"/>.</param>
        protected override async void BasisDialog_Load(object sender, EventArgs e)
        {
            // The base load runs first. Only the connection file used last is read here, and it
            // has no connection test.
            base.BasisDialog_Load(sender, e);
            var lDBVerbindung = Datenbankverbindung.Lesen(KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei);

            using (IKontext lKontext = KontextFactory.Neu(lDBVerbindung.ConnectionString, true))
            {
                // The customer name comes from the license of that database; this constructor
                // takes no sequence number, unlike the one in LadeMandanten.
                Mandant lZuletztVerwendeterMandant = new Mandant(lKontext.Lizenz.KundenName, lDBVerbindung, lKontext.SystemEinstellungen);
                List<Mandant> lMandanten = new List<Mandant>() { lZuletztVerwendeterMandant };
                
                // The combo holds only this tenant until the first drop-down calls LadeMandanten.
                mComboMandant._Daten = lMandanten;

                // Counts the configured connections without testing them; more than one shows the
                // tenant row.
                bool lGibtEsMehrereMandanten = new DatenbankverbindungsManager(true, "").Datenbankverbindungen.Count > 1;
                PositioniereControls(lGibtEsMehrereMandanten);
                // The debug button starts hidden; only mTextBenutzername_KeyUp can show it.
                mButtonDebugDBVerbindung.Visible = false;

                // Awaited inside the using block, so the context stays open during the automatic
                // sign-in.
                await AnmeldenMitMicrosoftAutomatischAsync(lZuletztVerwendeterMandant);
            }
        }

        /// <summary>
        /// With more than one tenant the tenant row stays visible and the layout is kept. Otherwise
        /// the row is hidden and every other visible control in the group box moves by the distance
        /// between the tenant label and the user-name label. Example: tenant label Top 40,
        /// user-name label Top 70 gives lAbstand -30, so the controls move up by 30. The info label
        /// and the icon keep their positions.
        /// </summary>
        private void PositioniereControls(bool pGibtEsMehrereMandanten)
        {
            mComboMandant.Visible = pGibtEsMehrereMandanten;
            mLabelMandant.Visible = pGibtEsMehrereMandanten;
            if (pGibtEsMehrereMandanten) return;

            var lAbstand = mLabelMandant.Top - mLabelBenutzername.Top;
            foreach (var lControlObjekt in mUltraGroupBox.Controls)
            {
                Control lControl = lControlObjekt as Control;
                if (lControl == null) continue;
                if (!lControl.Visible || lControl.Name == mLabelInfoAnmeldung.Name || lControl.Name == mIconAnmelden.Name) continue;

                lControl.Top += lAbstand;
            }

            // The form height becomes the bottom of the help link plus a 50-pixel margin.
            Height = mLinkLabelHilfeAnmeldung.Top + mLinkLabelHilfeAnmeldung.Height + 50;
        }


        /// <summary>
        /// Replaces the combo data with every configured connection that passes the connection
        /// test. Each tenant takes its customer name from the license information, and the previous
        /// selection is restored by matching the connection string.
        /// </summary>
        private void LadeMandanten()
        {
            Mandant lZuletztVerwendeterMandant = mComboMandant._SelektierteInstanz as Mandant;

            mComboMandant._Daten = typeof(IListenObjekt);               //so wird der Combobox der Tabellen-Name zugeordnet --> funktioniert für ADs, usan auch für Mandanten
            List<Mandant> lMandanten = new List<Mandant>();
            DatenbankverbindungsManager lManager = new DatenbankverbindungsManager(true, "");
            // i increases only for reachable connections, so the numbers stay consecutive.
            // Example: three connections with the second unreachable are numbered 1 and 2.
            int i = 1;
            foreach (Datenbankverbindung lDB in lManager.Datenbankverbindungen)
            {
                if (PrüfeDatenbankVerbindung(lDB))
                {
                    //Kundenname ermitteln
                    using (IKontext lKontext = KontextFactory.Neu(lDB.ConnectionString, true))
                    {
                        ILizenzInformation lLizenzInformation = BcLizenzKey.LiefereLizenzInformation(lKontext, false);
                        Mandant lMandant = new Mandant(i, lLizenzInformation.KundenName, lDB, lKontext.SystemEinstellungen);
                        lMandanten.Add(lMandant);
                        i++;
                    }
                }
            }
            mComboMandant._Daten = lMandanten;
            mComboMandant.DataBind();

            // The predicate reads the previous selection, which is still in the variable when Find
            // runs. With no previous selection or no match the result is null and nothing is
            // selected.
            lZuletztVerwendeterMandant = lMandanten.Find(pMandant => lZuletztVerwendeterMandant != null && pMandant.Datenbankverbindung.ConnectionString == lZuletztVerwendeterMandant.Datenbankverbindung.ConnectionString);
            if (lZuletztVerwendeterMandant != null)
            {
                mComboMandant._SelektierteInstanz = lZuletztVerwendeterMandant;
            }
        }


        /// <summary>
        /// Converts any exception from BcSpeicher.TesteVerbindung into false, so callers only see
        /// reachable or not.
        /// </summary>
        private bool PrüfeDatenbankVerbindung(Datenbankverbindung pDatenbankverbindung)
        {
            try
            {
                BcSpeicher.TesteVerbindung(pDatenbankverbindung.ConnectionString, true);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the tenant list only once per dialog instance. The flag is set only after
        /// LadeMandanten returns, so a load that throws is tried again on the next drop-down.
        /// </summary>
        private void mComboMandant_BeforeDropDown(object sender, CancelEventArgs e)
        {
            if (mWurdenMandantenGeladen) return;
            Cursor = Cursors.WaitCursor;
            LadeMandanten();
            mWurdenMandantenGeladen = true;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the selected tenant's file name and connection string without testing the
        /// connection.
        /// </summary>
        private void mButtonDBVerbindung_Click(object pSender, EventArgs pE)
        {
            Mandant lMandant = mComboMandant._SelektierteInstanz as Mandant;
            if (lMandant == null)
            {
                MessageBox.Show("Prüfung nicht möglich, da KEIN Mandant selektiert!");
                return;
            }
            MessageBox.Show($"Dateiname: {lMandant.Datenbankverbindung.Dateiname}\r\n\r\nConnectionString: {lMandant.Datenbankverbindung.ConnectionString}");
        }

        private void mTextBenutzername_KeyUp(object pSender, KeyEventArgs pE)
        {
            // The button is visible only while the text equals a fixed support login exactly,
            // case-sensitive; it is checked on every key release.
            mButtonDebugDBVerbindung.Visible = mTextBenutzername.Text == "herstellersupport";
        }

        private void mLinkLabelHilfeAnmeldung_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Return on the focused link opens the help just like a click.
            if (e.KeyCode != Keys.Return) return;
            ZeigeHilfeAn();
        }

        private void mLinkLabelHilfeAnmeldung_Click(object sender, EventArgs e)
        {
            ZeigeHilfeAn();
        }

        private void ZeigeHilfeAn()
        {
            Cursor = Cursors.WaitCursor;
            // The helper builds the knowledge-base URL and starts the program registered for it.
            HilfsFunktionen.StarteProgrammZuDatei(HilfsFunktionen.BildeURLKnowledgeBaseArtikel(579), null);
            Cursor = Cursors.Default;
        }

        private void mTextBenutzername_KeyDown(object pSender, KeyEventArgs pE)
        {
            // Return in the user name field starts the password sign-in directly, without moving
            // to the password field.
            if (pE.KeyCode != Keys.Return) return;
            AnmeldenMitTimeSafeOderActiveDirectory();
        }

        private void mTextPasswort_KeyDown(object pSender, KeyEventArgs pE)
        {
            if (pE.KeyCode != Keys.Return) return;
            AnmeldenMitTimeSafeOderActiveDirectory();
        }

        private void mLinkLabelZurück_LinkClicked(object pSender, LinkLabelLinkClickedEventArgs pE)
        {
            // Cancel leaves AuthentifizierterBenutzer and the flags as the last attempt set them.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        private static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
