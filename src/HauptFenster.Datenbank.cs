/*
 * Decides how the program reaches its database while the splash screen is shown: whether a
 * connection must be defined, whether the last one still works, and how the user edits an existing
 * connection or creates a new database. Besides that, it shows or hides navigation groups by user
 * rights and license modules, and compares or updates the database version against the client. The
 * shared state is
 * KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei.
 * MussDbVerbindungDefiniertWerden may correct and save that setting; PrüfeDatenbankVerbindung and
 * ZeigeDatenbankAuswahlDialog read it, rewrite it and then restart or exit the application. A
 * database update is not run here: FühreDBUpdateDurch signals it by throwing an exception.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Exceptions;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Properties;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using static Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.WinUI;
using static Cytanex.TimeSafeLeistungserfassung.Common.Konstanten;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex4.Common.Logging;
using Cytanex4.Common.Utilities;
using Gruppe = Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Gruppe;



namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows
{

    public partial class HauptFenster : BasisDialog
    {
        #region Hilfsmethoden

        /// <summary>
        /// Every group is explicitly either shown or hidden, never left as it was, so calling this
        /// again after a user or license change fully resets the navigation. Projects, addresses,
        /// connections, employees and master data depend only on the user's read right. Activities
        /// depends only on the license. Accounting needs both.
        /// </summary>
        void VersteckeNavigationsGruppen(ILizenzInformation pLizenzInformation, IBenutzer pAngemeldeterBenutzer)
        {
            if (pAngemeldeterBenutzer.ZugriffProjekte.Lesen)
            {
                mNavigation.ZeigeGruppe(Gruppe.ProjekteHintergrund);
            }
            else
            {
                mNavigation.VersteckeGruppe(Gruppe.ProjekteHintergrund);
            }

            if (pAngemeldeterBenutzer.ZugriffAdressen.Lesen)
            {
                mNavigation.ZeigeGruppe(Gruppe.AdressenHintergrund);
            }
            else
            {
                mNavigation.VersteckeGruppe(Gruppe.AdressenHintergrund);
            }

            if (pAngemeldeterBenutzer.ZugriffVerbindungen.Lesen)
            {
                mNavigation.ZeigeGruppe(Gruppe.VerbindungenHintergrund);
            }
            else
            {
                mNavigation.VersteckeGruppe(Gruppe.VerbindungenHintergrund);
            }


            if (pAngemeldeterBenutzer.ZugriffMitarbeiter.Lesen)
            {
                mNavigation.ZeigeGruppe(Gruppe.MitarbeiterHintergrund);
            }
            else
            {
                mNavigation.VersteckeGruppe(Gruppe.MitarbeiterHintergrund);
            }

            // Only the license module counts here; no user right is checked for this group.
            if (pLizenzInformation.ModulAktivitäten)
            {
                mNavigation.ZeigeGruppe(Gruppe.LeistungenHintergrund);
            }
            else
            {
                mNavigation.VersteckeGruppe(Gruppe.LeistungenHintergrund);
            }

            // Both must hold: a licensed accounting module with a user who lacks the read right
            // still hides the group.
            if (pLizenzInformation.ModulRechnungswesen && pAngemeldeterBenutzer.ZugriffRechnungswesen.Lesen)
            {
                mNavigation.ZeigeGruppe(Gruppe.RechnungswesenHintergrund);
            }
            else
            {
                mNavigation.VersteckeGruppe(Gruppe.RechnungswesenHintergrund);
            }

            if (pAngemeldeterBenutzer.ZugriffStammdaten.Lesen)
            {
                mNavigation.ZeigeGruppe(Gruppe.StammdatenHintergrund);
            }
            else
            {
                mNavigation.VersteckeGruppe(Gruppe.StammdatenHintergrund);
            }
        }

        #endregion

        #region Statische Methoden

        #region Public

        /// <summary>
        /// Liefert true, falls die Datenbankverbindung definiert werden muss
        /// </summary>
        /// <returns>Rückgabe</returns>
        public static bool MussDbVerbindungDefiniertWerden()
        {
            // Equality means the key is held alone: Alt alone or Ctrl alone forces the definition
            // dialog. A combination such as Ctrl+Shift fails every comparison and falls through to
            // the normal checks.
            if (Control.ModifierKeys == Keys.Alt || Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.ControlKey)
                return true; // nichts automatisch prüfen, wenn Strg oder Alt gedrückt ist

            // The manager's Datenbankverbindungen list is the set of known connections that the
            // checks below compare against.
            DatenbankverbindungsManager lDatenbankverbindungsManager = new DatenbankverbindungsManager(true, "");
            string lZuletztVerwendeteDbVerbindungsdatei = KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei;
            // When no file is recorded or the recorded file is gone, the first known connection is
            // adopted and saved, so the next start finds it directly. A definition is required
            // only when no connection is known at all.
            if (string.IsNullOrWhiteSpace(lZuletztVerwendeteDbVerbindungsdatei) || !File.Exists(lZuletztVerwendeteDbVerbindungsdatei))
            {
                if (lDatenbankverbindungsManager.Datenbankverbindungen.Count > 0) // wenn Verbindungen existieren, aber die zuletzt verwendete nicht gefunden wurde
                {
                    KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = lDatenbankverbindungsManager.Datenbankverbindungen[0].Dateiname;
                    KontextDaten.BenutzerabhängigeEinstellungen.Speichern();
                    return false;
                }
                return true;
            }

            // The recorded file exists and matches a known connection by name, ignoring case, so
            // nothing needs defining.
            if (lDatenbankverbindungsManager.Datenbankverbindungen.Where(pDbV => pDbV.Dateiname.Equals(lZuletztVerwendeteDbVerbindungsdatei, StringComparison.CurrentCultureIgnoreCase)).Any())
                return false;

            // The recorded file exists on disk but is not among the known connections. With none
            // known, a definition is required. With exactly one, that one replaces the recorded
            // file. With two or more, the result is false and the recorded file stays as it is;
            // for example, with three known connections, neither of them the recorded one, the
            // setting remains unchanged.
            switch (lDatenbankverbindungsManager.Datenbankverbindungen.Count)
            {
                case 0:
                    return true;
                case 1:
                    KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = lDatenbankverbindungsManager.Datenbankverbindungen[0].Dateiname;
                    KontextDaten.BenutzerabhängigeEinstellungen.Speichern();
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Prüft die Konfigurationsdaten der letzten Verbindung.
        /// Liefert true, falls die Verbindung einwandfrei überprüft wurde.
        /// Liefert false, falls ein Fehler aufgetreten ist. In diesem Fall wurde die Exception bereits behandelt.
        /// </summary>
        /// <returns>Rückgabe</returns>
        public static bool PrüfeDatenbankVerbindung()
        {
            // The outer handler covers reading the file and the whole recovery path: any exception
            // there is shown, the application exits and the result is false.
            try
            {
                // Reads the connection from the currently recorded file; a missing or unreadable
                // file ends up in the outer catch.
                Datenbankverbindung lDbv = Datenbankverbindung.Lesen(KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei);

                mLogger.Log(Level.Info, MethodBase.GetCurrentMethod().Name + " - " + Properties.Strings.VerwendeteKonfigdatei + " ", KontextDaten.BenutzerabhängigeEinstellungen.KonfigurationsDatei);

                try // Liefert false, falls die Datenbankverbindung fehlschlägt
                {
                    // A failed connection test does not end the program; the inner catch below
                    // offers to edit the connection instead.
                    BcSpeicher.TesteVerbindung(lDbv.ConnectionString, true);
                    return true;
                }
                catch (Exception ex)
                {
                    // The connection string is parsed only to name the database and server in the
                    // message to the user.
                    DatenbankverbindungParameter lDbvParameter = new DatenbankverbindungParameter(lDbv.ConnectionString);

                    string lMeldung = string.Format(Properties.Strings.LetzteDbNichtErreichbar, lDbvParameter.DatenbankName, lDbvParameter.ServerName);
                    lMeldung = lMeldung + Environment.NewLine + ex.Message;
                    Meldungen.ZeigeInfoMeldung(Splash.Instanz, lMeldung);

                    // Only a confirmed edit saves and restarts. Both a cancelled edit and a
                    // confirmed one return false, so the caller must stop the normal startup in
                    // either case.
                    if (DBVerbindung._DBVerbindungEditieren(Splash.Instanz, ref lDbv, Properties.Strings.DbVerbindungEditieren, Properties.Strings.DbVerbindungEditierenTitel))
                    {
                        // If the edited connection points to a configuration file that does not
                        // exist, a new connection object is created for that path. Erzeuge returns
                        // a fresh object, so the edited connection string is saved first and
                        // copied back afterwards.
                        if (!File.Exists(lDbv.KonfigurationsDatei))
                        {
                            string lConnectionString = lDbv.ConnectionString;
                            lDbv = Datenbankverbindung.Erzeuge(lDbv.KonfigurationsDatei, lDbv.IstAllgemeineVerbindung);
                            lDbv.ConnectionString = lConnectionString;
                        }

                        lDbv.Speichern();

                        // The file name must be recorded and saved before the restart, so the new
                        // instance reads the edited connection.
                        KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = lDbv.KonfigurationsDatei;
                        KontextDaten.BenutzerabhängigeEinstellungen.Speichern();
                        Application.Restart();
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                ExceptionBehandlung.Anzeigen(ex, Splash.Instanz);
                Application.Exit();
                return false;
            }
        }

        /// <summary>
        /// Zeigt den Auswahl-Dialog für die Datenbank an
        /// </summary>
        public static void ZeigeDatenbankAuswahlDialog()
        {
            // Yes means editing an existing database, No means creating a new one. Any other
            // result only clears the recorded file in memory.
            DialogResult lDgResult = BestehendeOderNeueDBAuswählen._Anzeigen(Splash.Instanz);

            Datenbankverbindung lDbv;
            // MussDbVerbindungDefiniertWerden may itself update and save the recorded file, so it
            // must run before the setting is read on the else branch. When a definition is
            // required, editing starts from an empty connection.
            if (MussDbVerbindungDefiniertWerden())
            {
                lDbv = new Datenbankverbindung();
            }
            else
            {
                lDbv = Datenbankverbindung.Lesen(KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei);
            }

            // This stays empty unless the new-database dialog fills it through ref, or the Yes
            // branch builds a name for a connection that has no file yet.
            string lKonfigurationsDatei = string.Empty;
            switch (lDgResult)
            {
                case DialogResult.Yes: // Datenbank-Editieren
                    // On confirmation, an existing file for the same connection string and
                    // connection type is reused. Otherwise a file name is built from the license
                    // information read over the new connection string, and a new file is created
                    // and saved.
                    if (DBVerbindung._DBVerbindungEditieren(Splash.Instanz, ref lDbv, Properties.Strings.DbVerbindungBestehendeDatenbank + Environment.NewLine +
                                                                                                                Properties.Strings.DbVerbindungBestehendeDatenbankSystembetreuer, Properties.Strings.DbVerbindungBestehendeDatenbankTitel))
                    {
                        var lDbVManager = new DatenbankverbindungsManager(true, "");
                        if (lDbVManager.ExistiertVerbindungsdatei(lDbv.ConnectionString, lDbv.IstAllgemeineVerbindung))
                        {
                            lDbv = lDbVManager.LiefereDatenbankverbindung(lDbv.ConnectionString, lDbv.IstAllgemeineVerbindung);
                        }
                        else
                        {
                            var lConnectionString = lDbv.ConnectionString;
                            lKonfigurationsDatei = Datenbankverbindung.BildeKonfigurationsdateiname(BcLizenzKey.LiefereLizenzInformation(lConnectionString, true), lDbv.IstAllgemeineVerbindung);

                            lDbv = Datenbankverbindung.Erzeuge(lKonfigurationsDatei, lDbv.IstAllgemeineVerbindung);
                            lDbv.ConnectionString = lConnectionString;
                            lDbv.Speichern();
                        }

                        KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = lDbv.KonfigurationsDatei;
                        KontextDaten.BenutzerabhängigeEinstellungen.Speichern();
                        Application.Restart();
                    }
                    else
                    {
                        // Cancelling clears and saves the recorded file before exiting. On the
                        // next start, MussDbVerbindungDefiniertWerden then falls back to the first
                        // known connection, or asks for a definition if none exists.
                        KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = string.Empty;
                        KontextDaten.BenutzerabhängigeEinstellungen.Speichern();
                        Application.Exit();
                    }
                    break;
                case DialogResult.No: // Neue Datenbank wählen
                    // Presets for the new database. Without a connection string, the server
                    // becomes the machine name followed by \TIMESAFE (on a machine named PC01 that
                    // is PC01\TIMESAFE) and the database name becomes TimeSafe. With an existing
                    // connection, its server is kept but the database name is cleared so a new one
                    // must be entered.
                    var lDbvParam = new DatenbankverbindungParameter(lDbv.ConnectionString);
                    if (lDbvParam.ConnectionString==string.Empty)
                    {
                        lDbvParam.ServerName = string.Format("{0}\\{1}", Environment.MachineName, "TIMESAFE");
                        lDbvParam.DatenbankName = "TimeSafe";
                    }
                    else
                    {
                        lDbvParam.DatenbankName = string.Empty;
                    }
                    lDbvParam.VertrauteVerbindung = true;
                    lDbvParam.Benutzername = "sa";
                    lDbvParam.Passwort = String.Empty;

                    // Defaults to a general connection; the dialog may change this, and it sets
                    // the configuration file name, through the ref parameters.
                    bool lIstAllgemeineVerbindung = true;

                    DialogResult lDialogResult = DBVerbindung._Anzeigen(Splash.Instanz, ref lDbvParam, ref lIstAllgemeineVerbindung, ref lKonfigurationsDatei,
                                                                              true, Properties.Strings.DbVerbindungNeueDatenbank + Environment.NewLine +
                                                                                    Properties.Strings.DbVerbindungNeueDatenbankBenutzer, Properties.Strings.DbVerbindungNeueDatenbankTitel);
                    if (lDialogResult == DialogResult.OK)
                    {
                        // If creation fails, the error is shown and the whole selection dialog
                        // starts again recursively, so each failed attempt adds a call level. The
                        // break keeps the outer call from doing anything further once the inner
                        // one returns.
                        try
                        {
                            Splash.Instanz.SetzeStatusmeldung(Properties.Strings.SplashStatusDatenbankerzeugen);
                            BcSpeicher.ErzeugeNeueDatenbank(lDbvParam);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBehandlung.Anzeigen(ex, Splash.Instanz);

                            // neuer Versuch: DB-Auswahl starten
                            ZeigeDatenbankAuswahlDialog();
                            break;
                        }

                        // The new connection string must be set before the context is created, so
                        // KontextFactory opens the new database.
                        KontextDaten.ConnectionString = lDbvParam.ConnectionString;
                        using (IKontext lKontext = KontextFactory.Neu(KontextDaten))
                        {
                            // Master data and employees are adapted first. Only then does the
                            // Administrator employee exist to be loaded as the logged-in user, and
                            // its ID is recorded before the update and indexing run under that
                            // user.
                            BcDBUpdates.PasseStammdatenAn(lKontext);

                            BcDBUpdates.PasseMitarbeiterAn(lKontext);

                            lKontext.AngemeldeterBenutzer = BcMitarbeiter.Liefere(lKontext, "Administrator", true);
                            KontextDaten.AngemeldeterBenutzerID = lKontext.AngemeldeterBenutzer.ID;

                            // SQL-Standard-Update ausführen, da neue Datenbankkonfigurationsdatei und neue Datenbank angelegt wurden
                            BcDBUpdates.FühreUpdateDurch(lKontext, true);

                            // Indizes anlegen
                            BcDBUpdates.IndexiereDB(lKontext);

                            // The context is refreshed after the update and indexing, before its
                            // SystemEinstellungen are read for the version message below.
                            lKontext.Aktualisiere();

                            string lDbVersion;
                            // With SQL Server authentication, the user name and password entered
                            // are replaced by those of
                            // Datenbankverbindung.StandardConnectionString before the connection
                            // is saved. This happens after the database has already been set up
                            // with the entered ones.
                            if (lDbvParam.Authentifizierung == SqlServerAuthentifizierungen.Instanz[SqlServerAuthentifizierung.Methode.SqlServerAuthentifizierung])
                            {
                                var lStandardDbvParam = new DatenbankverbindungParameter(Datenbankverbindung.StandardConnectionString);
                                lDbvParam.Benutzername = lStandardDbvParam.Benutzername;
                                lDbvParam.Passwort = lStandardDbvParam.Passwort;
                            }

                            // Uses the configuration file name and connection type returned by the
                            // DBVerbindung dialog.
                            lDbv = Datenbankverbindung.Erzeuge(lKonfigurationsDatei, lIstAllgemeineVerbindung);
                            lDbv.ConnectionString = lDbvParam.ConnectionString;
                            lDbv.Speichern();

                            KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = lDbv.KonfigurationsDatei;
                            // Set together with the new file name and saved before the restart, so
                            // the next start knows that a new client was just created.
                            KontextDaten.BenutzerabhängigeEinstellungen.AnmeldungNachErzeugungNeuerMandant = true;
                            KontextDaten.BenutzerabhängigeEinstellungen.Speichern();

                            // If the stored version equals the Version380 value, the message shows
                            // the software version instead of the database version.
                            if (lKontext.SystemEinstellungen.AktuelleDbVersion == DbVersionv38Kompatibel.Version380)
                            {
                                lDbVersion = HilfsFunktionen.LiefereFormatierteVersionsnummer(AssemblyHilfsKlasse.SoftwareVersion);
                            }
                            else
                            {
                                lDbVersion = lKontext.SystemEinstellungen.AktuelleDbVersion.LiefereFormatierteVersionsnummer();
                            }

                            Meldungen.ZeigeInfoMeldung(Splash.Instanz, string.Format(Properties.Strings.DatenbankErfolgreichErzeugt, lDbVersion));
                            Application.Restart();
                        }
                    }
                    else
                    {
                        // Unlike the cancel path of the Yes branch, nothing is saved here, so the
                        // cleared value exists only in memory until the exit.
                        KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = "";
                        Application.Exit();
                    }
                    break;
                default:
                    // This neither exits nor restarts; the method returns and the caller decides
                    // how to continue.
                    KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = "";
                    break;
            }
        }

        /// <summary>
        /// Liefert true, falls die Versionsnummer der Datenbank identisch mit der Version der Clientanwendung ist,
        /// andernfalls false
        /// </summary>
        /// <param name="pSystemEinstellungen">das Objekt mit den aktuellen SystemEinstellungen</param>
        /// <param name="pBesitzer">der Besitzer dieses Dialogs</param>
        /// <returns>true: Versionsnummern sind gleich, false: nicht gleich</returns>
        public static bool IstClientVersionIdentischMitDbVersion(SystemEinstellungen pSystemEinstellungen, BasisDialog pBesitzer)
        {
            // The comparison itself is left to BcDBUpdates. The formatted versions are needed only
            // for the conflict message when the versions differ.
            Version lVersion = AssemblyHilfsKlasse.SoftwareVersion;
            string lSoftwareVersion = HilfsFunktionen.LiefereFormatierteVersionsnummer(lVersion);


            if (BcDBUpdates.IstClientVersionIdentischMitDbVersion(lVersion.LiefereVersion(), pSystemEinstellungen))
                return true;

            string lDbVersion;
            // The newer version field takes precedence when set and is cast to
            // DbVersionv38Kompatibel for formatting; otherwise the older AktuelleDbVersion is
            // shown.
            if (pSystemEinstellungen.AktuelleDbVersionAb2012.HasValue)
            {
                lDbVersion = HilfsFunktionen.LiefereFormatierteVersionsnummer((DbVersionv38Kompatibel)pSystemEinstellungen.AktuelleDbVersionAb2012.Value);
            }
            else
            {
                lDbVersion = HilfsFunktionen.LiefereFormatierteVersionsnummer(pSystemEinstellungen.AktuelleDbVersion);
            }
            // The conflict dialog is shown before returning false, so callers do not need to
            // report the mismatch again.
            VersionskonfliktDialog.Anzeigen(pBesitzer, string.Format(Properties.Strings.DatenbankVersionNichtIdentischMitClientVersion, lSoftwareVersion, lDbVersion));

            return false;
        }

        /// <summary>
        /// Uses the same precedence as the version check above: the newer version field when
        /// present, else the older one. Here it only feeds the intermediate-update message.
        /// </summary>
        private static string LiefereAktuelleVersionFormatiert(IKontext pKontext)
        {
            if (pKontext.SystemEinstellungen.AktuelleDbVersionAb2012.HasValue)
                return ((DbVersionv38Kompatibel)pKontext.SystemEinstellungen.AktuelleDbVersionAb2012.Value).LiefereFormatierteVersionsnummer();
            
            return pKontext.SystemEinstellungen.AktuelleDbVersion.LiefereFormatierteVersionsnummer();
        }

        /// <summary>
        /// Prüft, ob ein Datenbank-Update erforderlich ist und führt dieses ggf. durch.
        /// Liefert true, falls das Programm ohne Editiervorgang der Datenbank geladen werden kann, andernfalls false.
        /// </summary>
        /// <param name="pKontext">der aktuelle Kontext</param>
        /// <param name="pBesitzer">Besitzer dieses Dialogs</param>
        /// <param name="pLoginNameBenutzer">Login-Name dieses Benutzers</param>
        /// <param name="pUpdateDurchgeführt">wurde ein Update durchgeführt?</param>
        /// <returns>true, falls OK, false falls Fehler aufgetreten ist.</returns>
        public static bool FühreDBUpdateDurch(IKontext pKontext, BasisDialog pBesitzer, string pLoginNameBenutzer, out bool pUpdateDurchgeführt)
        {
            // With no update needed, the result is true and no update is reported. This is the
            // only path that returns true.
            if (!BcDBUpdates.IstUpdateErforderlich(pKontext))
            {
                pUpdateDurchgeführt = false;
                return true;
            }

            // This message uses only the older AktuelleDbVersion field, unlike the
            // intermediate-update message, which prefers the newer field.
            string lDbVersion = HilfsFunktionen.LiefereFormatierteVersionsnummer(pKontext.SystemEinstellungen.AktuelleDbVersion);
            string lSoftwareVersion = HilfsFunktionen.LiefereFormatierteVersionsnummer(AssemblyHilfsKlasse.SoftwareVersion);

            // If no update is possible from this version, the user is informed and the result is
            // false.
            if (!BcDBUpdates.IstUpdateVonDieserVersionMöglich(pKontext.SystemEinstellungen.AktuelleDbVersion))
            {
                Meldungen.ZeigeInfoMeldung(pBesitzer, string.Format(Properties.Strings.DatenbankUpdateNichtMöglich, lDbVersion, lSoftwareVersion));
                pUpdateDurchgeführt = false;

                return false;
            }

            // An update that is possible but not directly from this version also returns false.
            // The message names the current version, the software version and the version that
            // must be installed in between.
            if (!BcDBUpdates.IstDirektesUpdateVonDieserVersionMöglich(pKontext.SystemEinstellungen.AktuelleDbVersion))
            {
                string lAktuelleVersion = LiefereAktuelleVersionFormatiert(pKontext);
                string lZwischenVersion = BcDBUpdates.LiefereVersionFürZwischenUpdate(pKontext.SystemEinstellungen.AktuelleDbVersion).LiefereFormatierteVersionsnummer();
                Meldungen.ZeigeInfoMeldung(pBesitzer, string.Format(Properties.Strings.UpdateNurMitZwischenschrittMöglich, lAktuelleVersion, lSoftwareVersion, lZwischenVersion));
                pUpdateDurchgeführt = false;

                return false;
            }

            // Set before the throw, so the value is in place whichever handler catches the
            // exception.
            Programm.RückgabeWert = -1;         // Rückgabewert des Programms während des Updates

            // When an update is needed and possible, the method never returns; it throws to tell
            // the caller to run the update. As a result, pUpdateDurchgeführt is never set to true
            // here.
            throw new AllgemeineException(AllgemeineException.ExDetail.DatenbankIstUpdatefähig, null);
        }

        #endregion

        #endregion
    }
}
