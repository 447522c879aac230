/*
 * Shows the main window's one search control in the toolbar container that matches the current
 * navigation entry. AktualisiereSucheControlContainer first detaches the control from all eight
 * container tools and then attaches it to at most one of them. Any entry without its own case
 * falls back to the master-data container, so an entry never leaves the search field without a
 * container unless it is explicitly listed as showing none.
 */
using Infragistics.Win.UltraWinToolbars;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using UserControls = Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows
{
    public partial class HauptFenster : BasisDialog
    {
        /// <summary>
        /// Takes the navigation entry the window is switching to. The outcome is that at most one
        /// container tool holds mSucheTimeSafeSearchCHLeistungserfassung afterwards. Containers are
        /// looked up by their string keys in mUltraToolbarsManagerMenu.Tools, so those keys must
        /// match the tool names exactly, including "ControlContainerSucheProjeke".
        /// </summary>
        private void AktualisiereSucheControlContainer(Navigation.Eintrag pNavigationseintrag)
        {
            ((ControlContainerTool)mUltraToolbarsManagerMenu.Tools["ControlContainerSucheLeistungserfassung"]).Control = null;
            ((ControlContainerTool)mUltraToolbarsManagerMenu.Tools["ControlContainerSucheProjeke"]).Control = null;
            ((ControlContainerTool)mUltraToolbarsManagerMenu.Tools["ControlContainerSucheAdressen"]).Control = null;
            ((ControlContainerTool)mUltraToolbarsManagerMenu.Tools["ControlContainerSucheVerbindungen"]).Control = null;
            ((ControlContainerTool)mUltraToolbarsManagerMenu.Tools["ControlContainerSuchePersonal"]).Control = null;
            ((ControlContainerTool)mUltraToolbarsManagerMenu.Tools["ControlContainerSucheAktivitäten"]).Control = null;
            ((ControlContainerTool)mUltraToolbarsManagerMenu.Tools["ControlContainerSucheRechnungswesen"]).Control = null;
            ((ControlContainerTool)mUltraToolbarsManagerMenu.Tools["ControlContainerSucheStammdaten"]).Control = null;

            // Every branch assigns the same control instance, so only the chosen container differs
            // between entries. The nulling above must come first; otherwise switching, for
            // example, from an address entry to a personnel entry would leave the control still
            // assigned to the address container as well.
            switch (pNavigationseintrag)
            {
                // Keine and the TimeSafeChangeCenter2 parent entry deliberately match no
                // container, so after the clearing above no search field is shown at all.
                case Navigation.Eintrag.Keine:
                case Navigation.Eintrag.TimeSafeChangeCenter2:
                    break;
                case Navigation.Eintrag.LeistungserfassungTimeSafe:
                    ((ControlContainerTool)mUltraToolbarsManagerMenu.Tools["ControlContainerSucheLeistungserfassung"]).Control = mSucheTimeSafeSearchCHLeistungserfassung;
                    break;
                case Navigation.Eintrag.TimeSafeChangeCenter2Projekte:
                    ((ControlContainerTool)mUltraToolbarsManagerMenu.Tools["ControlContainerSucheProjeke"]).Control = mSucheTimeSafeSearchCHLeistungserfassung;
                    break;
                // Four address-related entries share one container, so switching among them
                // reassigns the control to the same tool each time.
                case Navigation.Eintrag.TimeSafeChangeCenter2Adressen:
                case Navigation.Eintrag.TimeSafeChangeCenter2Ansprechpartner:
                case Navigation.Eintrag.TimeSafeChangeCenter2Adressbeziehungen:
                case Navigation.Eintrag.TimeSafeChangeCenter2Adressenfilter:
                    ((ControlContainerTool)mUltraToolbarsManagerMenu.Tools["ControlContainerSucheAdressen"]).Control = mSucheTimeSafeSearchCHLeistungserfassung;
                    break;
                case Navigation.Eintrag.TimeSafeChangeCenter2LeistungserbringerUndOrgEinheiten:
                    ((ControlContainerTool)mUltraToolbarsManagerMenu.Tools["ControlContainerSucheVerbindungen"]).Control = mSucheTimeSafeSearchCHLeistungserfassung;
                    break;
                case Navigation.Eintrag.TimeSafeChangeCenter2Personal:
                case Navigation.Eintrag.TimeSafeChangeCenter2Rollen:
                case Navigation.Eintrag.TimeSafeChangeCenter2Berechtigungen:
                case Navigation.Eintrag.TimeSafeChangeCenter2Mitarbeiterfilter:
                    ((ControlContainerTool)mUltraToolbarsManagerMenu.Tools["ControlContainerSuchePersonal"]).Control = mSucheTimeSafeSearchCHLeistungserfassung;
                    break;
                // The TimeSafeChangeCenter3 parent entry itself gets the activities container,
                // unlike the TimeSafeChangeCenter2 parent entry, which shows nothing.
                case Navigation.Eintrag.TimeSafeChangeCenter3:
                    ((ControlContainerTool)mUltraToolbarsManagerMenu.Tools["ControlContainerSucheAktivitäten"]).Control = mSucheTimeSafeSearchCHLeistungserfassung;
                    break;
                case Navigation.Eintrag.TimeSafeChangeCenter6Lohnkomponenten:
                case Navigation.Eintrag.TimeSafeChangeCenter6Lohnelemente:
                case Navigation.Eintrag.TimeSafeChangeCenter6Erfassungsrelevanz:
                case Navigation.Eintrag.TimeSafeChangeCenter6Exportdispatcher:
                    ((ControlContainerTool)mUltraToolbarsManagerMenu.Tools["ControlContainerSucheRechnungswesen"]).Control = mSucheTimeSafeSearchCHLeistungserfassung;
                    break;
                case Navigation.Eintrag.TimeSafeChangeCenter7Mitarbeiterkennzahlen:
                case Navigation.Eintrag.TimeSafeChangeCenter7Leistungsarten:
                case Navigation.Eintrag.TimeSafeChangeCenter7Periodenabrechnung:
                case Navigation.Eintrag.TimeSafeChangeCenter7BerechneteLL:
                // The four TimeSafeChangeCenter7 cases are stacked onto default and behave exactly
                // like it. Any other entry, such as a value added to Navigation.Eintrag later,
                // also lands in the master-data container.
                default:
                    ((ControlContainerTool)mUltraToolbarsManagerMenu.Tools["ControlContainerSucheStammdaten"]).Control = mSucheTimeSafeSearchCHLeistungserfassung;
                    break;
            }
        }
    }
}
