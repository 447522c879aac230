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
        /// Moves the single shared search control (mSucheTimeSafeSearchCHLeistungserfassung) into
        /// the toolbar slot of the chosen navigation area. Every slot is cleared first, so at most
        /// one slot holds the control afterwards.
        /// </summary>
        private void AktualisiereSucheControlContainer(Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag pNavigationseintrag)
        {
            (((ControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["ControlContainerSucheLeistungserfassung"])).Control = null;
            (((ControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["ControlContainerSucheProjeke"])).Control = null;
            (((ControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["ControlContainerSucheAdressen"])).Control = null;
            (((ControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["ControlContainerSucheVerbindungen"])).Control = null;
            (((ControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["ControlContainerSuchePersonal"])).Control = null;
            (((ControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["ControlContainerSucheAktivitäten"])).Control = null;
            (((ControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["ControlContainerSucheRechnungswesen"])).Control = null;
            (((ControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["ControlContainerSucheStammdaten"])).Control = null;

            // The clearing above must run before this switch; otherwise a slot from the previously
            // chosen area could keep the control. A tool name missing from the toolbar manager's
            // Tools collection fails here at run time, not at compile time.
            switch (pNavigationseintrag)
            {
                // Keine and TimeSafeChangeCenter2 show no search box at all, because every slot
                // was cleared above and none is filled.
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.Keine:
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter2:
                    break;
                // Each case below fills exactly one slot with the same control instance, so the
                // search box moves between slots rather than being duplicated.
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.LeistungserfassungTimeSafe:
                    (((ControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["ControlContainerSucheLeistungserfassung"])).Control = mSucheTimeSafeSearchCHLeistungserfassung;
                    break;
                // The key "ControlContainerSucheProjeke" is spelled as it stands and has to match
                // the tool key in the toolbar manager exactly.
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter2Projekte:
                    (((ControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["ControlContainerSucheProjeke"])).Control = mSucheTimeSafeSearchCHLeistungserfassung;
                    break;
                // The address, contact person, address relation and address filter entries all
                // share the address slot.
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter2Adressen:
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter2Ansprechpartner:
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter2Adressbeziehungen:
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter2Adressenfilter:
                    (((ControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["ControlContainerSucheAdressen"])).Control = mSucheTimeSafeSearchCHLeistungserfassung;
                    break;
                // Service providers and organisational units use the slot keyed
                // "ControlContainerSucheVerbindungen".
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter2LeistungserbringerUndOrgEinheiten:
                    (((ControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["ControlContainerSucheVerbindungen"])).Control = mSucheTimeSafeSearchCHLeistungserfassung;
                    break;
                // Personnel, roles, permissions and employee filter all share the personnel slot.
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter2Personal:
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter2Rollen:
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter2Berechtigungen:
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter2Mitarbeiterfilter:
                    (((ControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["ControlContainerSuchePersonal"])).Control = mSucheTimeSafeSearchCHLeistungserfassung;
                    break;
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter3:
                    (((ControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["ControlContainerSucheAktivitäten"])).Control = mSucheTimeSafeSearchCHLeistungserfassung;
                    break;
                // These four TimeSafeChangeCenter6 entries share the slot keyed
                // "ControlContainerSucheRechnungswesen".
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter6Lohnkomponenten:
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter6Lohnelemente:
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter6Erfassungsrelevanz:
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter6Exportdispatcher:
                    (((ControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["ControlContainerSucheRechnungswesen"])).Control = mSucheTimeSafeSearchCHLeistungserfassung;
                    break;
                // These TimeSafeChangeCenter7 entries are listed only for readability; they end up
                // in the same branch as default.
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter7Mitarbeiterkennzahlen:
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter7Leistungsarten:
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter7Periodenabrechnung:
                case Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Eintrag.TimeSafeChangeCenter7BerechneteLL:
                // Any entry not named above, including values added to the enum later, puts the
                // search box in the master data slot. It is never hidden in that case.
                default:
                    (((ControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["ControlContainerSucheStammdaten"])).Control = mSucheTimeSafeSearchCHLeistungserfassung;
                    break;
            }
        }
    }
}
