/*
 * Holds the application's main window, and this part covers startup behaviour and the handling of
 * TSL links. At start, the navigation group to open is taken from the user's stored settings and
 * checked against the license modules and the user's read rights. A TSL link is turned into a data
 * type through reflection in the Daten assembly. The matching generic ISpeicher.Liefere overload
 * loads the record in a fresh context, and a GUI controller then opens its detail dialog. Methods
 * that may be reached from another thread marshal themselves onto the UI thread with Invoke before
 * touching the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using static Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.WinUI;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;
using Infragistics.Win;
using Infragistics.Win.UltraWinSpellChecker;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Win32;
using Mitarbeiter = Cytanex.TimeSafeLeistungserfassung.Daten.Mitarbeiter;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows
{
    /// <summary>
    ///     Representiert das Hauptfenster der Applikation.
    /// </summary>
    public partial class HauptFenster : BasisDialog
    {
        private const string mTOOL_KEY_STAMMDATEN = "NeuStammdaten";
        private const string mTOOL_KEY_EMAILZUOBJEKT = "EMailZuObjekt";
        private bool mAbmeldungAktiv;
        private HauptNavigationController mHauptNavigationController;
        private DialogMenuBerichtePlugins mBerichtPluginRibbonMenu;

        private const string mRibbonTabKeyBerichte = "ribbonBerichte";
        private const string mRibbonTabKeyPlugins = "ribbonPlugins";

        private int mOutlookSynchronisationInfoEinblendenInSekunden;
        private int mOutlookSynchronisationInfoAusblendenInSekunden;
        private DateTime mOutlookNächsterAbgleichAm = DateTime.Now;
        private Thread mOutlookAbgleichThread;
        private bool mDbVerbindungFehlerWirdAngezeigt;

        private System.ComponentModel.IContainer components;
        private UltraToolbarsManager mUltraToolbarsManagerMenu;
        private Panel mPanelContent;
        private UltraToolbarsDockArea _HauptFenster_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _HauptFenster_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _HauptFenster_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _HauptFenster_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.Timer mTimerUhrzeit;
        private SplitContainer mSplitContainer;
        private Navigation mNavigation;
        private UltraStatusBar mUltraStatusBar;
        private FavoritenGrid mFavoritenGrid;
        private LetzteTätigkeitenGrid mLetzteTätigkeitenGrid;
        private System.Windows.Forms.Timer mTimerAufgabenErinnerung;
        private SucheTimeSafeSearchCH mSucheTimeSafeSearchCHLeistungserfassung;
        private System.Windows.Forms.Timer mTimerOutlookSynchronisation;
        public UltraSpellChecker RechtschreibungDE;
        public UltraSpellChecker RechtschreibungEN;
        public UltraSpellChecker RechtschreibungFR;

        public HauptFenster()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These overrides set the inherited dialog behaviour: the main window reopens at its last
        /// position, can be minimized, appears in the taskbar and is not treated as a detail
        /// dialog.
        /// </summary>
        protected override bool ZeigeAnLetzterPosition => true;
        protected override bool IstMinimierbar => true;
        public override bool IstDetailDialog => false;
        protected override bool ZeigeInTaskbar => true;

        /// <summary>
        /// Uses this form as the reference for high-DPI scaling, so images scale to the form's
        /// current display.
        /// </summary>
        public Image Skaliere(Image pBild)
        {
            return HighDPISupport.SkaliereBild(this, pBild);
        }

        /// <summary>
        /// Registers the three language checkers with the shared Rechtschreibungsprüfer singleton,
        /// so all of them are known to it.
        /// </summary>
        private void InitialisiereRechtschreibungsprüfung()
        {
            Rechtschreibungsprüfer.Instanz.FügeHinzu(RechtschreibungDE);
            Rechtschreibungsprüfer.Instanz.FügeHinzu(RechtschreibungEN);
            Rechtschreibungsprüfer.Instanz.FügeHinzu(RechtschreibungFR);
        }

        /// <summary>
        /// Returns the stored group only if every check passes; it falls back to Startseite when
        /// nothing is stored, the group's module is not licensed, or the user lacks read access.
        /// For example, a stored Rechnungswesen with ModulRechnungswesen false yields Startseite.
        /// </summary>
        private static Navigation.Gruppe ErmittleNavigationsGruppeBeimStarten(IKontext pKontext)
        {
            // The user setting holds the group as a number, so it is cast straight to the enum
            // without a range check.
            var lLetztenNavigationsGruppe =
                (Navigation.Gruppe)KontextDaten.BenutzerabhängigeEinstellungen.LetzterNavigationseintrag;


            if (lLetztenNavigationsGruppe == Navigation.Gruppe.nichtsGefunden)
                return Navigation.Gruppe.Startseite;

            if ((lLetztenNavigationsGruppe == Navigation.Gruppe.Aktivitäten) &&
                (!(pKontext.Lizenz.ModulAktivitäten)))
            {
                return Navigation.Gruppe.Startseite;
            }

            if ((lLetztenNavigationsGruppe == Navigation.Gruppe.Rechnungswesen) &&
                (!(pKontext.Lizenz.ModulRechnungswesen)))
            {
                return Navigation.Gruppe.Startseite;
            }

            // The rights check runs last, after the license checks, so an unlicensed group never
            // reaches it.
            if (HatBenutzerLesezugriff(pKontext.AngemeldeterBenutzer, lLetztenNavigationsGruppe))
                return lLetztenNavigationsGruppe;

            return Navigation.Gruppe.Startseite;
        }

        /// <summary>
        /// Maps each navigation group to the Lesen flag of the matching access right;
        /// nichtsGefunden, Startseite and any group not listed are always readable.
        /// </summary>
        private static bool HatBenutzerLesezugriff(IBenutzer pBenutzer, Navigation.Gruppe pNavigationsGruppe)
        {
            switch (pNavigationsGruppe)
            {
                case Navigation.Gruppe.nichtsGefunden:
                case Navigation.Gruppe.Startseite:
                    return true;
                case Navigation.Gruppe.Projekte:
                    return pBenutzer.ZugriffProjekte.Lesen;
                case Navigation.Gruppe.Adressen:
                    return pBenutzer.ZugriffAdressen.Lesen;
                case Navigation.Gruppe.Verbindungen:
                    return pBenutzer.ZugriffVerbindungen.Lesen;
                case Navigation.Gruppe.Mitarbeiter:
                    return pBenutzer.ZugriffMitarbeiter.Lesen;
                case Navigation.Gruppe.Aktivitäten:
                    return pBenutzer.ZugriffAktivitäten.Lesen;
                case Navigation.Gruppe.Rechnungswesen:
                    return pBenutzer.ZugriffRechnungswesen.Lesen;
                case Navigation.Gruppe.Stammdaten:
                    return pBenutzer.ZugriffStammdaten.Lesen;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Ruft für einen evtl. in den Startparametern enthaltenen TSL-Link die Aktion 'Zeige den via Link referenzierten Datensatz an' aus.
        /// </summary>
        private void RufeTSLLinkAufAusStartparameter()
        {
            // When called from a non-UI thread, the method re-runs itself synchronously on the UI
            // thread and the current call ends, so the rest of the body only runs on the UI
            // thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(RufeTSLLinkAufAusStartparameter));
                return;
            }
            // Only the first start parameter is inspected; if no link can be built from it, the
            // method returns without doing anything.
            var lTSLLink = TSLLink.ErzeugeAusURI(GlobaleDaten.Startparameter.FirstOrDefault());
            if (lTSLLink == null)
                return;
            ZeigeDetailDialogAn(lTSLLink);
        }

        /// <summary>
        /// Builds the full type name by prefixing the Daten namespace to the link's Typ and looks
        /// it up in that assembly; an unknown name or a failed load both yield null.
        /// </summary>
        private Type ErmittleType(TSLLink pTSLLink)
        {
            try
            {
                var lAssembly = Assembly.Load("Cytanex.TimeSafeLeistungserfassung.Daten");
                string lNameDesIDatenObjektTyps = "Cytanex.TimeSafeLeistungserfassung.Daten." + pTSLLink.Typ;
                return lAssembly.GetType(lNameDesIDatenObjektTyps);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Selects the Liefere overload signature: an int ID when IDInt has a value, otherwise a
        /// Guid. A link with IDInt 42 gives {typeof(int)}.
        /// </summary>
        private Type[] ErmittleInputParameterTypen(TSLLink pTSLLink)
        {
            return pTSLLink.IDInt != null ? new Type[] { typeof(int)} : new Type[] {typeof(Guid) };
        }

        /// <summary>
        /// Uses the same IDInt test as ErmittleInputParameterTypen, so values and parameter types
        /// always line up; IDInt 42 gives {42}.
        /// </summary>
        private object[] ErmittleInputParameterWerte(TSLLink pTSLLink)
        {
            return pTSLLink.IDInt != null ? new object[] { pTSLLink.IDInt.Value } : new object[] { pTSLLink.IDGuid.Value };
        }

        /// <summary>
        /// Zeigt für einen übergebenen TSL-Link die Aktion 'Zeige den via Link referenzierten Datensatz an'. Ausgeführt wird diese Aktion im eigenen Kontext.
        /// </summary>
        public void ZeigeDetailDialogAn(TSLLink pTSLLink)
        {
            // A null link is silently ignored.
            if (pTSLLink == null)
				return;
			var lTyp = ErmittleType(pTSLLink);
            if (lTyp == null)
            {
                Meldungen.ZeigeInfoMeldung(this, "Der via Link angeforderte Datensatz mit der ID '" + pTSLLink.IDalsText + "' kann nicht angezeigt werden. Der Typ '" + pTSLLink.Typ + "' ist in der TimeSafe Leistungserfassung nicht bekannt!");
                return;
            }

            // The record is loaded in a new context built from KontextDaten, which is disposed
            // when this block ends.
            using (var lKontext = KontextFactory.Neu(KontextDaten))
            {
                var lInputParameterTypes = ErmittleInputParameterTypen(pTSLLink);
                var lInputParameterValues = ErmittleInputParameterWerte(pTSLLink);

                // Finds the first ISpeicher method named Liefere whose parameter types exactly
                // match the single ID type. It is closed over the resolved data type, so a link of
                // type "Projekt" with an int ID invokes Liefere<Projekt>(int).
                var lÖffentlicheGenerischeHolMethodeMitZweiParametern =
                    typeof(ISpeicher).GetMethods()
                        .Where(m => m.Name == nameof(ISpeicher.Liefere))
                        .Where(m => m.GetParameters().Select(p => p.ParameterType).SequenceEqual(lInputParameterTypes))
                        .FirstOrDefault();

                var lGenericLieferMethodeFürDenTyp =
                    lÖffentlicheGenerischeHolMethodeMitZweiParametern.MakeGenericMethod(lTyp);
                // The result is cast with as, so a missing record or a result that is not an
                // IDatenObjekt both end up as null.
                var lDatenObjekt =
                    lGenericLieferMethodeFürDenTyp.Invoke(lKontext.Speicher, lInputParameterValues) as IDatenObjekt;

                if (lDatenObjekt == null)
                {
                    Meldungen.ZeigeInfoMeldung(this, "Der via Link angeforderte Datensatz mit der ID '" + pTSLLink.IDalsText + "' des Typs '" + pTSLLink.Typ + "' wurde in der Datenbank nicht gefunden!");


                    // After the not-found message, a second message is shown only when the link
                    // points to a different server or database, which explains a likely reason for
                    // the miss.
                    if (!IstIdentischZuAktuellerVerbindung(pTSLLink, out var lInformationenZuVerbindungen))
                    {
                        Meldungen.ZeigeInfoMeldung(this, lInformationenZuVerbindungen ?? "");
                    }

                    return;
                }

                // If the current workspace already manages this type, its existing controller is
                // reused and the detail is shown with pInEigenemKontext set to true.
                if (mHauptNavigationController?.AktuelleArbeitsbereichView?.GuiController?.TypVerwalteteObjekte ==
                    lTyp)
                {
                    var lGuiController = mHauptNavigationController.AktuelleArbeitsbereichView.GuiController;
                    ZeigeObjektInDialogAn(lGuiController, lDatenObjekt, true);
                    return;
                }

                // Otherwise a controller is created for the temporary context and disposed as soon
                // as ZeigeDetail returns.
                using (var lGuiController =
                    GuiControllerFactory.LiefereGuiController(lKontext, lTyp, lDatenObjekt))
                {
                    ZeigeObjektInDialogAn(lGuiController, lDatenObjekt, false);
                    return;
                }
            }
        }

        /// <summary>
        /// Parses the current connection string and compares server and database names with the
        /// link's using ordinal string equality, so names differing only in case count as
        /// different. On a mismatch, the out text lists both connections, each on its own
        /// tab-indented lines.
        /// </summary>
        private bool IstIdentischZuAktuellerVerbindung(TSLLink pTSLLink, out string pInformationenZuVerbindungen)
        {
            pInformationenZuVerbindungen = null;
            var lZuLadendeVerbindung = new DatenbankverbindungParameter(KontextDaten.ConnectionString);

            if (lZuLadendeVerbindung.ServerName == pTSLLink.DbServerName &&
                lZuLadendeVerbindung.DatenbankName == pTSLLink.DbName)
                return true;

            pInformationenZuVerbindungen = "Die Informationen bzgl. Server und Datenbank im angeforderten Link stimmen nicht mit der aktuell verwendeten Verbindung überein!";
            pInformationenZuVerbindungen += "\r\n\r\nAktuelle Verbindung:\r\n\t-Server:\t\t" +
                                            lZuLadendeVerbindung.ServerName + "\r\n\t-Datenbank:\t" +
                                            lZuLadendeVerbindung.DatenbankName;
            pInformationenZuVerbindungen += "\r\n\r\n\r\nInfos im Link:\r\n\t-Server:\t\t" + pTSLLink.DbServerName +
                                            "\r\n\t-Datenbank:\t" + pTSLLink.DbName;
            return false;
        }

        /// <summary>
        /// Shows an info message instead of a dialog when there is no controller or when the
        /// controller has no detail dialog. Otherwise it passes the current workspace view to
        /// ZeigeDetail.
        /// </summary>
        private void ZeigeObjektInDialogAn(IGuiController pGuiController, IDatenObjekt pDatenObjekt, bool pInEigenemKontext)
        {
            if (pGuiController == null)
            {
                Meldungen.ZeigeInfoMeldung(this, "Zum via Link angeforderten Datensatz konnte kein Controller gefunden werden!");
                return;
            }

            if (pGuiController.HatDetailDialog)
            {
                pGuiController.ZeigeDetail(pDatenObjekt, mHauptNavigationController.AktuelleArbeitsbereichView,
                    pInEigenemKontext, false);
            }
            else
            {
                Meldungen.ZeigeInfoMeldung(this,
                    "Zum via Link angeforderten Datensatz gibt es keinen Detail-Dialog!");
            }
        }

        /// <summary>
        /// Registers the TSL protocol for the assembly that contains HauptFenster, after
        /// marshalling onto the UI thread. Any exception from the registration is rethrown
        /// unchanged to the caller.
        /// </summary>
        private void TrageTSLProtokollInRegistryEin()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(TrageTSLProtokollInRegistryEin));
                return;
            }
            var lPfaddesExecutable = Assembly.GetAssembly(typeof(HauptFenster)).Location;
            string lBefehlsString = TSLLink.LiefereBefehlsString(lPfaddesExecutable);
            try
            {
                TSLLink.RegistriereTSLProtokoll(lBefehlsString, lPfaddesExecutable);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Combines the personal settings folder with the form name followed directly by the grid
        /// name and ".xml"; a form named A with a grid named B gives "AB.xml".
        /// </summary>
        private string DateiNameEinstellungenGridLetzteTätigkeiten => Path.Combine(Konstanten.DateipfadPersönlicheEinstellungen,
        Name + mLetzteTätigkeitenGrid.Name + ".xml");
    }
}
