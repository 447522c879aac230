/*
 * Runs the main window's startup while a splash screen is shown and the window is hidden. It
 * builds the context, scales images when needed, builds the main menu, wires the navigation
 * controller, the favourites grid and the recent-activity grid, and applies the user's saved
 * window settings. It then closes the splash, shows the window and starts background jobs. Any
 * failure is reported with the splash or the window as owner, and the application exits only if
 * the failure happened before the window was shown.
 */
namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows;

using System;
using System.Linq;
using System.Media;
using System.Threading.Tasks;
using System.Windows.Forms;

using Daten;

using Cytanex4.Common.Logging;


using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinSpellChecker;

using ResourcesGlobale = Resources.Globale;

using UserControls;
using static UserControls.WinUI;

using Common;
using Common.Exceptions;
using Common.Interfaces;

using Server.DomainLayer.Geschäftslogik;

using Properties;
using UserControls.Interfaces;


public partial class HauptFenster : BasisDialog {
    /// <summary>
    /// The logger is keyed by the declaring type, found through reflection.
    /// </summary>
    private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);



    public enum AppStyleDefinition {
        OfficeBlue2007 = 0,
        OfficeSilver2007 = 1,
        OfficeBlue2010 = 2,
        OfficeBlue2010TS = 3,
    }


    #region Form Events

    protected override async void BasisDialog_Load(object sender, EventArgs e) {
        // At design time the method returns before any of the startup work runs.
        if (DesignMode) {
            return;
        }

        // This is the owner for error messages; it is switched to the main window once the splash
        // has closed.
        BasisDialog lSplash = Dialoge.Splash.Instanz;
        // Stays true until the window is shown; the catch block uses it to decide whether to exit
        // the application.
        bool lIstApplikationModal = true;

        try {
            Cursor = Cursors.Default;
            Hide();
            SetzeStatusZeilenUhr();
            Dialoge.Splash.Instanz.SetzeStatusmeldung(Strings.SplashStatusTimeSafeInitialisierung);

            InitialisiereRechtschreibungsprüfung();

            // The context must exist before the scaling, menu and navigation steps below, which
            // all use mKontext.
            mKontext = KontextFactory.Neu(KontextDaten);

            if (HighDPISupport.IstSkalierungNotwendig(this)) {
                DatenObjektBilder.Instanz.SkaliereBilder(Skaliere);
                LeistungsSymboleIcons.Instanz.SkaliereBilder(Skaliere);
            }

            KontextDaten.AktualisiereAnzahlStammdaten(mKontext);

            Aktivieren(mKontext, this);

            // Lets pending window messages be processed between the long startup steps.
            Application.DoEvents();

            ErzeugeHauptmenu();
            mDialogMenu.DeaktiviereAktionen();

            FügeObservableHinzu(mDialogMenu);


            mNavigation.FügeObservableHinzu(this);
            mNavigation.FordertAktionAn += ViewHatAktionAngefordert;

            mHauptNavigationController = new HauptNavigationController(this, mNavigation, mSplitContainer.Panel2);
            // This handler is subscribed before the start group is selected, so any view change
            // that the selection causes reaches this window.
            mHauptNavigationController.ÄndereArbeitsbereichView += mHauptNavigationController_ÄndereArbeitsbereichView;

            Navigation.Gruppe lGruppe = HauptFenster.ErmittleNavigationsGruppeBeimStarten(mKontext);

            mNavigation.SelektiereGruppe(lGruppe, false);
            mHauptNavigationController.AktiviereArbeitsbereich();

            Application.DoEvents();

            // Navigation groups are hidden according to the licence and the signed-in user.
            VersteckeNavigationsGruppen(mKontext.Lizenz, mKontext.AngemeldeterBenutzer);


            #region Favoriten Grid

            mFavoritenGrid.Aktivieren(this);

            FügeObservableHinzu(mFavoritenGrid);
            FügeObservableHinzu(mFavoritenGrid.MenuZuView);

            #endregion

            #region Letzte verwendete Tätigkeiten
            // The saved layout is loaded before Aktivieren, so the grid is activated with that
            // layout already in place.
            mLetzteTätigkeitenGrid.LadeLayoutEinstellungen(DateiNameEinstellungenGridLetzteTätigkeiten, null);
            mLetzteTätigkeitenGrid.Aktivieren(this);

            FügeObservableHinzu(mLetzteTätigkeitenGrid);
            FügeObservableHinzu(mLetzteTätigkeitenGrid.MenuZuView);
            #endregion

            #region Benutzerabhängige Einstellungen des Hauptfensters lesen

            mSplitContainer.SplitterDistance = KontextDaten.BenutzerabhängigeEinstellungen.BreiteNavigationLinks;

            SetzeFensterInfo();

            #endregion

            base.BasisDialog_Load(sender, e);

            Application.DoEvents();

            // Hides the app style group on the Options ribbon tab, looked up by key.
            mUltraToolbarsManagerMenu.Ribbon.Tabs["ribbonOptionen"].Groups["ribbonGroupAppStyle"].Visible = false;
            Dialoge.Splash.Instanz._Beenden(true);
            lSplash = this;

            Show();

            lIstApplikationModal = false;

            InitialisierePendenzenüberprüfung();
            // The first synchronisation starts after 60000 ms, one minute after the window is shown.
            InitialisiereOutlookSynchronisation(60000);
            PrüfeDBSicherung();
            StarteAutoStartBerichtePlugins();


            // The channel is keyed by this window's own database, so links to it reach this window.
            // Only the first instance opens the IPC channel, so later instances do not create a
            // second one.
            AufstartLogik.ErzeugeIpcChannel(KontextDaten.ConnectionString);
            // Each call runs on a thread pool thread; the second await starts only after the first
            // has finished.
            await Task.Run(() => {
                RufeTSLLinkAufAusStartparameter();
            });


            await Task.Run(() => {
                TrageTSLProtokollInRegistryEin();
            });

        } catch (Exception ex) {
            // A DemoDownloadOverdue error gets an info message that names the product; every other
            // exception goes to the general exception display.
            if (ex is AllgemeineException BusExceptionAllgemein && BusExceptionAllgemein.Detail == AllgemeineException.ExDetail.DemoDownloadOverdue) {
                Meldungen.ZeigeInfoMeldung(lSplash, string.Format(Strings.ExDemoDownloadUpdate, Konstanten.ProduktName));
            } else {
                ExceptionBehandlung.Anzeigen(ex, lSplash);
            }

            Dialoge.Splash.Instanz._Beenden(true);

            // The application is closed only when the window was never shown; later failures leave
            // it running.
            if (lIstApplikationModal) {
                Application.Exit();
            }
        } finally {
            // The finally block closes the splash on every path, including after the close in the
            // catch block.
            Dialoge.Splash.Instanz._Beenden(true);
        }
    }
    #endregion

}
