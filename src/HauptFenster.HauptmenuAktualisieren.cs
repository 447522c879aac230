/*
 * Keeps two ribbon buttons in step with the navigation area just opened, which is passed as a
 * value of the Eintrag enum nested in Navigation. The button under mTOOL_KEY_EMAILZUOBJEKT, which
 * ErzeugeRibbon creates with the caption "E-Mail zum Objekt", is renamed for the kind of object
 * shown. The button under mTOOL_KEY_STAMMDATEN, created there as "Neu" with no image, gets the
 * caption and icons of the master data shown. Both are fetched by key from
 * mUltraToolbarsManagerMenu.Tools, so InitializeComponent, which calls ErzeugeRibbon, must have
 * run before the first call. The method only writes tool properties; it reads nothing back and
 * returns nothing.
 */
using System.Windows.Forms;


using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using static Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation;
using Infragistics.Win.UltraWinToolbars;


namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows
{
    public partial class HauptFenster : BasisDialog
	{
        #region AktualisiereHauptMenu()
        /// <summary>
        /// Aktualisiert die Menuleiste
        /// </summary>
        /// <param name="pNavigationseintrag">Navigationseintrag der geänderten worden ist</param>
        private void AktualisiereHauptMenu(Eintrag pNavigationseintrag)
        {
            // Each branch writes to exactly one of two ribbon tools: the e-mail tool for object
            // areas, or the master-data tool for master-data areas. The other tool keeps whatever
            // caption, images and state the previous area gave it, so the ribbon reflects the most
            // recent area of each kind, not only the current one.
            switch (pNavigationseintrag)
            {
                // Home and search/export change nothing. After switching here, both tools still
                // show the caption and icon of the last object or master-data area the user
                // visited.
                case Eintrag.Home:
                    // If Home is the first area opened, the ribbon keeps the values from the
                    // ribbon table, because neither button has been written yet: the e-mail button
                    // reads "E-Mail zum Objekt" and the master-data button reads "Neu" without an
                    // image.
                    break;
                // Listing this entry has the same effect that the default branch would have, since
                // both paths leave the two buttons untouched.
                case Eintrag.SearchAndExport:
                    break;
                // The object areas change only the caption. The e-mail tool's icon is the same in
                // every area, so no image is assigned here.
                case Eintrag.Projekt:
                    // SharedProps holds the properties shared by every instance of a tool. The
                    // ribbon table places the e-mail button in groups of the Projekte, Adressen,
                    // Verbindungen, Personal, Aufgaben and Rechnungswesen tabs, so this single
                    // assignment renames it in all six tabs at once, not only in the visible one.
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_EMAILZUOBJEKT].SharedProps.Caption = Properties.Strings.EMailZuProjekt;
                    break;
                // Employees, addresses and connections all share the address e-mail caption.
                // Giving any of them its own caption needs a new entry in Properties.Strings and a
                // separate case.
                case Eintrag.Mitarbeiter:
                    // Employees are handled with the Personal tab, whose Kommunikation group holds
                    // only the e-mail button, so this caption is the only text in that group that
                    // follows the area.
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_EMAILZUOBJEKT].SharedProps.Caption = Properties.Strings.EMailZuAdresse;
                    break;
                case Eintrag.Adresse:
                    // Example: opening Projekt and then Adresse writes EMailZuProjekt and then
                    // EMailZuAdresse to the same tool, so the address caption is what shows. Going
                    // back to Projekt writes the project caption again.
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_EMAILZUOBJEKT].SharedProps.Caption = Properties.Strings.EMailZuAdresse;
                    break;
                case Eintrag.Aktivität:
                    // EMailZuAktivität is the only caption here that is not about an address,
                    // project or invoice. Every copy of the button in every tab shows it until
                    // another object area is opened.
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_EMAILZUOBJEKT].SharedProps.Caption = Properties.Strings.EMailZuAktivität;
                    break;
                // Both invoice views fall through to one caption. A new invoice-like navigation
                // entry has to be added to this group, or it lands in the default branch and
                // leaves the caption unchanged.
                case Eintrag.Rechnung:
                case Eintrag.Faktura:
                    // In the Rechnungswesen tab the e-mail button sits in the Rechnungen group
                    // between RechnungDrucken and ZahlungseingangVerbuchen, so this caption
                    // appears among the invoice commands there.
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_EMAILZUOBJEKT].SharedProps.Caption = Properties.Strings.EMailZuRechnung;
                    break;
                case Eintrag.Verbindung:
                    // Connections reuse EMailZuAdresse. In the Verbindungen tab the e-mail button
                    // is the only tool of the Kommunikation group.
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_EMAILZUOBJEKT].SharedProps.Caption = Properties.Strings.EMailZuAdresse;
                    break;
                // Both holiday-calendar entries map to the same tool state, so either route into
                // that area gives the same button.
                case Eintrag.Feiertagskalender:
                case Eintrag.EMMFeiertagskalender:
                    // Every master-data case sets the small image, the large image and the caption
                    // together. The ribbon shows the 16-pixel or 32-pixel image depending on how
                    // much room the tool has. Setting only one size would leave the other showing
                    // the previous area's icon.
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.feiertagskalender_16;
                    // Each branch uses one resource stem with _16 for AppearancesSmall and _32 for
                    // AppearancesLarge. A new master-data case follows that pairing and needs both
                    // resources in Properties.Resources.
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.feiertagskalender_32;
                    // The master-data button sits only in the Neu group of the Stammdaten tab, so,
                    // unlike the e-mail button, its changes show in one place. The key lookup is
                    // repeated for each property, and every write reaches the tool that
                    // ErzeugeRibbon registered under this key.
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeuerFeiertagskalender;
                    break;
                case Eintrag.Feiertag:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.feiertage_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.feiertage_32;
                    // Example: going from Feiertagskalender to Feiertag overwrites all three
                    // properties. Neither the small nor the large feiertagskalender icon is left
                    // over, and the caption reads NeuerFeiertag.
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeuerFeiertag;
                    break;
                case Eintrag.Aktivitätstyp:
                    // Activity types are master data. The PopupMenuNeueAktivität menu in the
                    // Projekte, Adressen and Aufgaben tabs is a different tool and is not changed
                    // by this branch.
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.aktivitätstyp_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.aktivitätstyp_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeuerAktivitätstyp;
                    break;
                case Eintrag.Verbindungstyp:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.verbindungstyp_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.verbindungstyp_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeuerVerbindungstyp;
                    break;
                case Eintrag.Textvorlage:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.textvorlage_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.textvorlage_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeueTextvorlage;
                    break;
                case Eintrag.ZuAbschlagVorlage:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.zu_abschlag_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.zu_abschlag_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeueZuAbschlagVorlage;
                    break;
                case Eintrag.Konto:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.kontoplan_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.kontoplan_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeuesKonto;
                    break;
                case Eintrag.Kostenstellen:
                    // Cost centres take the mitarbeiter_anstellung image pair, so changing their
                    // icon means swapping both resource names in this branch.
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.mitarbeiter_anstellung_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.mitarbeiter_anstellung_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeueKostenstelle;
                    break;
                case Eintrag.Kostenträger:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.kostenträger_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.kostenträger_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeuerKostenträger;
                    break;
                // Material and Spesen here define types, with the captions NeueMaterialart and
                // NeueSpesenart. The NeuerMaterialeintrag and NeuerSpeseneintrag buttons in the
                // Erfassen group of the Leistungserfassung tab are separate tools that this method
                // never touches.
                case Eintrag.Material:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.material_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.material_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeueMaterialart;
                    break;
                case Eintrag.Spesen:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.spesen_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.spesen_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeueSpesenart;
                    break;
                // Project types are master data. The NeuesProjekt and NeueProjektvorlage buttons
                // in the Neu group of the Projekte tab are separate tools and keep their captions.
                case Eintrag.ProjektTyp:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.projekttyp_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.projekttyp_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeuerProjekttyp;
                    break;
                // This is the only branch that sets Enabled. No branch in this method sets it back
                // to true, so the tool's enabled state after leaving this area depends on code
                // outside this method.
                case Eintrag.Funktionsstufe:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.tarifstufe_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.tarifstufe_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeueFunktionsstufe;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Enabled = false;
                    break;
                // The Tätigkeiten entry gets the stammtätigkeit resources and NeueStammtätigkeit.
                // The Tätigkeiten group of the Leistungserfassung tab, with favourites and recent
                // activities, holds other tools and stays as it is.
                case Eintrag.Tätigkeiten:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.stammtätigkeit_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.stammtätigkeit_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeueStammtätigkeit;
                    break;
                case Eintrag.Mehrwertsteuerschluessel:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.mehrwertsteuer_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.mehrwertsteuer_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeuerMehrwertsteuerschlüssel;
                    break;
                case Eintrag.Währung:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.währung_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.währung_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeueWährung;
                    break;
                // The Stammdaten tab also has a group for free fields with the Massenmutation
                // button. This branch changes only the Neu button and leaves that group unchanged.
                case Eintrag.FreiesFeld:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.frei_def_feld_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.frei_def_feld_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeuesFreiesFeld;
                    break;
                // FakturaStatus is a master-data entry, while Faktura above is an object area. The
                // similar names drive different tools: this one the master-data button, and
                // Faktura the e-mail caption.
                case Eintrag.FakturaStatus:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.rechnungsstatus_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.rechnungsstatus_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeuerFakturaStatus;
                    break;
                case Eintrag.Zahlungskondition:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.zahlungskondition_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.zahlungskondition_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeueZahlungskondition;
                    break;
                // Bank connections take the esr_definition image pair. The ESRDatenEinlesen button
                // in the Rechnungswesen tab is a different tool and is untouched here.
                case Eintrag.Bankverbindung:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.esr_definition_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.esr_definition_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeueBankverbindung;
                    break;
                // Defining a FIBU interface here is separate from the VerbuchenInFIBU button in
                // the Rechnungswesen tab, which keeps its caption.
                case Eintrag.FIBUSchnittstelle:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.fibu_schnittstelle_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.fibu_schnittstelle_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeueFIBUSchnittstelle;
                    break;
                // Likewise, the ERechnungenErzeugen button in the Rechnungswesen tab is not
                // affected by this e-invoice definition branch.
                case Eintrag.ERechnungsdefinition:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.e_rechnungsdefinition_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.e_rechnungsdefinition_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeueERechnungsdefinition;
                    break;
                // Report definitions have their own group in the Stammdaten tab, with designer,
                // preview and duplicate buttons. Only the Neu button beside that group is changed
                // here.
                case Eintrag.Berichtsdefinition:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.berichtsdefinition_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.berichtsdefinition_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeueBerichtsdefinition;
                    break;
                // The Plugins tab and its group are other ribbon items. Here only the master-data
                // button gets the plugin caption and icons.
                case Eintrag.Plugin:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.plugins_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.plugins_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeuesPlugin;
                    break;
                case Eintrag.Druckerdefinition:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.drucken_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.drucken_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeueDruckerdefinition;
                    break;
                // The Rechnungsdruck-Definition group in the same tab, with its replace and assign
                // buttons, is left as it is. This branch only relabels the Neu button.
                case Eintrag.Rechnungsdruckdefinition:
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.rechnungsdruckdefinition_16;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.rechnungsdruckdefinition_32;
                    mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN].SharedProps.Caption = Properties.Strings.NeueRechnungsdruckDefinition;
                    break;
                // Entries without a case leave both tools exactly as they were. A newly added
                // navigation entry therefore needs its own case here, or it inherits the previous
                // area's button.
                default:
                    // Example: after Konto, opening an entry with no case keeps NeuesKonto and the
                    // kontoplan icons on the master-data button, and keeps the last e-mail caption
                    // on the other button.
                    break;
            }
        }
        #endregion
    }
}
