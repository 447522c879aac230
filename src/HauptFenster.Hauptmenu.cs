/*
 * Sets up the main window's toolbar menu. The method first wraps the toolbars manager in a
 * `DialogMenu` and passes it the licence. It then binds each
 * `ViewAktionAngefordertEventArgs.AktionWert` to a tool that it looks up in
 * `mUltraToolbarsManagerMenu.Tools` by its string key. The activity tools are enabled or disabled
 * from a licence flag, and the "About" caption is set from a resource string. Finally, a
 * report-plugin menu is built on top of the same manager and `mDialogMenu`, so `mDialogMenu` must
 * exist and be filled before `ErzeugeBerichtePluginsMenu` runs. Both objects stay in fields of the
 * partial class, where the rest of the window can reach them.
 */
using System.Windows.Forms;

using Cytanex.TimeSafeLeistungserfassung.Client.UI;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;

using Cytanex.TimeSafeLeistungserfassung.Common;

using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer;

using Cytanex.TimeSafeLeistungserfassung.Daten;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinGrid;

using Cytanex.TimeSafeLeistungserfassung.Properties;


namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows
{
    /// <summary>
    /// Hauptfenster von TimeSafe
    /// </summary>
    public partial class HauptFenster : BasisDialog
    {
		#region Menüs erzeugen

		/// <summary>
		/// Builds the whole menu in one pass. Later steps depend on earlier ones: the licence goes
		/// in before any action is bound, and the plugin menu comes after every standard action.
		/// Each call creates a new `mDialogMenu`, so an earlier instance in the field is replaced,
		/// not extended.
		/// </summary>
		private void ErzeugeHauptmenu()
		{			
			// The `DialogMenu` gets both this form and the toolbars manager. Every `FügeAktionEin`
			// call below goes through this one instance.
			mDialogMenu = new DialogMenu(this, mUltraToolbarsManagerMenu);

			// The licence from `mKontext` is handed to the menu before any action is inserted. The
			// bindings below are therefore registered on a menu that already has the licence.
			mDialogMenu.SetzeUngültigeAktionen(mKontext.Lizenz);

			// Each call pairs one action value with one tool. The tool is fetched from the
			// collection by key at this moment, so each key must match a tool key defined on the
			// toolbars manager exactly, including case, umlauts, spaces and punctuation.
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.Aktualisieren, mUltraToolbarsManagerMenu.Tools["Aktualisieren"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.DatenbankSichern, mUltraToolbarsManagerMenu.Tools["DatenbankSichern"]);

			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.Eigenschaften, mUltraToolbarsManagerMenu.Tools["Eigenschaften"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.Löschen, mUltraToolbarsManagerMenu.Tools["Löschen"]); 
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.AllesMarkieren, mUltraToolbarsManagerMenu.Tools["AllesMarkieren"]);

			// This key comes from the field `mTOOL_KEY_EMAILZUOBJEKT`, not a literal. Renaming
			// that tool means changing the field, not this line.
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.Nachricht, mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_EMAILZUOBJEKT]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.Druckvorschau, mUltraToolbarsManagerMenu.Tools["Druckvorschau"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.Drucken, mUltraToolbarsManagerMenu.Tools["Drucken"]);

			// The time-entry group starts here. Action names and tool keys don't always match:
			// `StoppuhrStartenArbeit` is bound to the tool "Start", and `StoppuhrFortsetzen` to
			// "Fortsetzen".
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NeuerZeiteintrag, mUltraToolbarsManagerMenu.Tools["NeuerZeiteintrag"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NeuerMehrfacherZeiteintrag, mUltraToolbarsManagerMenu.Tools["NeuerMehrfacherZeiteintrag"]);
            mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.StoppuhrStartenArbeit, mUltraToolbarsManagerMenu.Tools["Start"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.StoppuhrFortsetzen, mUltraToolbarsManagerMenu.Tools["Fortsetzen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NeuerSpeseneintrag, mUltraToolbarsManagerMenu.Tools["NeuerSpeseneintrag"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NeuerMaterialeintrag, mUltraToolbarsManagerMenu.Tools["NeuerMaterialeintrag"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.Umbuchen, mUltraToolbarsManagerMenu.Tools["Umbuchen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.Exportieren, mUltraToolbarsManagerMenu.Tools["Exportieren"]);
			// The navigation actions use shorter keys than their action values:
			// `NavigationZuFavoritenHinzufügen` goes to "ZuFavoritenHinzufügen", and
			// `NavigationKopiereInZwischenablage` to "InZwischenablage".
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NavigationZuFavoritenHinzufügen, mUltraToolbarsManagerMenu.Tools["ZuFavoritenHinzufügen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NavigationKopiereInZwischenablage, mUltraToolbarsManagerMenu.Tools["InZwischenablage"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.EMailNachrichtGeschäft, mUltraToolbarsManagerMenu.Tools["EMailNachrichtGeschäft"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.EMailNachrichtPrivat, mUltraToolbarsManagerMenu.Tools["EMailNachrichtPrivat"]);
            mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.AufHomepageVerweisen, mUltraToolbarsManagerMenu.Tools["Homepage"]);
            // The two `InbPos` actions are bound to the "AlsErledigtMarkieren" tools. The second
            // one has the "UndNeu" suffix in both its action name and its key.
            mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.InbPosAlsErledigtMarkieren, mUltraToolbarsManagerMenu.Tools["AlsErledigtMarkieren"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.InbPosAlsErledigtMarkierenUndNeu, mUltraToolbarsManagerMenu.Tools["AlsErledigtMarkierenUndNeu"]);

			// These are the data-view actions. The action value for saving is spelled
			// `NavigationdatensichtSpeichern` with a lower-case "d", and must stay that way to
			// match the enum member.
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NavigationDatensichtHinzufügen, mUltraToolbarsManagerMenu.Tools["DatensichtHinzufügen"]); 
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NavigationdatensichtSpeichern, mUltraToolbarsManagerMenu.Tools["DatensichtSpeichern"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NavigationDatensichtUmbenennen, mUltraToolbarsManagerMenu.Tools["DatensichtUmbenennen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NavigationDatensichtLöschen, mUltraToolbarsManagerMenu.Tools["DatensichtLöschen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NavigationDatensichtPublizieren, mUltraToolbarsManagerMenu.Tools["DatensichtPublizieren"]);

			// These are the project actions, each bound to a tool key that equals the action name
			// without the "Projekt" prefix changes. The one exception is `ProjektDuplizieren`,
			// whose key is identical to its name.
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.ProjektmitgliedschaftÜbernehmen, mUltraToolbarsManagerMenu.Tools["ProjektmitgliedschaftÜbernehmen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.ProjektDuplizieren, mUltraToolbarsManagerMenu.Tools["ProjektDuplizieren"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.ProjektAbschliessen, mUltraToolbarsManagerMenu.Tools["ProjektAbschliessen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.ProjektArchivieren, mUltraToolbarsManagerMenu.Tools["ProjektArchivieren"]);
			// Rechnungsvorschläge
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.RechnungsvorschlagErstellen, mUltraToolbarsManagerMenu.Tools["Rechnungsvorschlag"]);
			// Several invoice keys contain hyphens and spaces, for example "Rechnungs-Vorschau"
			// and "Rechnung erstellen und drucken". Any edit to these tool keys must keep them
			// character for character.
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.RechnungsvorschlagDrucken, mUltraToolbarsManagerMenu.Tools["Rechnungs-Vorschau"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.RechnungErstellen, mUltraToolbarsManagerMenu.Tools["Rechnung erstellen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.RechnungErstellenUndDrucken, mUltraToolbarsManagerMenu.Tools["Rechnung erstellen und drucken"]);
			// Even the parentheses are part of the key "Rechnung erstellen (kein Betrag)", so the
			// lookup only hits the tool whose key contains them exactly.
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.RechnungErstellenKeinBetrag, mUltraToolbarsManagerMenu.Tools["Rechnung erstellen (kein Betrag)"]); 
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.RechnungspositionenBearbeiten, mUltraToolbarsManagerMenu.Tools["RechnungBearbeiten"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.RechnungLöschen, mUltraToolbarsManagerMenu.Tools["RechnungLöschen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.RechnungDruckvorschau, mUltraToolbarsManagerMenu.Tools["RechnungDruckvorschau"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.RechnungDrucken, mUltraToolbarsManagerMenu.Tools["RechnungDrucken"]);
			// `RechnungsberichtDefinitionAuswählen` is bound to the tool
			// "DruckenRechnungsberichtDefinition", whose key is unrelated to the action name.
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.RechnungsberichtDefinitionAuswählen, mUltraToolbarsManagerMenu.Tools["DruckenRechnungsberichtDefinition"]);

			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.ProjektAnzeigen, mUltraToolbarsManagerMenu.Tools["ProjektAnzeigen"]);
            mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.AbrArchivdateienExport, mUltraToolbarsManagerMenu.Tools["ArchivdateienExportieren"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.AdressenAnzeigen, mUltraToolbarsManagerMenu.Tools["AdresseAnzeigen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.KundeAnzeigen, mUltraToolbarsManagerMenu.Tools["KundeAnzeigen"]);

			// `ModulAktivitäten` is read once from the licence. The chained assignment on the next
			// line is evaluated from right to left, so all three tools get this same value. For
			// example, if the flag is `false`, the popup and both activity tools end up with
			// `Enabled = false`.
			var enabled = mKontext.Lizenz.ModulAktivitäten;
			mUltraToolbarsManagerMenu.Tools["PopupMenuNeueAktivität"].SharedProps.Enabled = mUltraToolbarsManagerMenu.Tools["AktivitätenZuAdresse"].SharedProps.Enabled = mUltraToolbarsManagerMenu.Tools["AktivitätenZuProjekt"].SharedProps.Enabled = enabled;

			// Both activity actions are bound after their tools' `Enabled` state was set from the
			// licence above.
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.AktivitätenZuAdresse, mUltraToolbarsManagerMenu.Tools["AktivitätenZuAdresse"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.AktivitätenZuProjekt, mUltraToolbarsManagerMenu.Tools["AktivitätenZuProjekt"]);

			// This is the accounting group. `InternAbrechnenZurücksetzen` is bound to the key
			// "AbrechnungZurücksetzen", and `EsrDatenEinlesen` to "ESRDatenEinlesen" with a
			// different capitalisation. `VerbuchungenInFIBU` goes to "VerbuchenInFIBU", and
			// `ERechnungErzeugen` to the plural "ERechnungenErzeugen".
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.InternAbrechnen, mUltraToolbarsManagerMenu.Tools["InternAbrechnen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.InternAbrechnenZurücksetzen, mUltraToolbarsManagerMenu.Tools["AbrechnungZurücksetzen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.ZahlungseingangVerbuchen, mUltraToolbarsManagerMenu.Tools["ZahlungseingangVerbuchen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.EsrDatenEinlesen, mUltraToolbarsManagerMenu.Tools["ESRDatenEinlesen"]);
            mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.VerbuchungenInFIBU, mUltraToolbarsManagerMenu.Tools["VerbuchenInFIBU"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.ERechnungErzeugen, mUltraToolbarsManagerMenu.Tools["ERechnungenErzeugen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.MahnungAuslösen, mUltraToolbarsManagerMenu.Tools["MahnungAuslösen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.MahnungDrucken, mUltraToolbarsManagerMenu.Tools["MahnungDrucken"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.MahnungVersenden, mUltraToolbarsManagerMenu.Tools["MahnungVersenden"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.MahnstatusZurücksetzen, mUltraToolbarsManagerMenu.Tools["MahnstatusZurücksetzen"]);

			// These are the actions that create new records. `ProjektvorlageErstellen` is bound to
			// the key "NeueProjektvorlage", while the others use the same wording in action and
			// key.
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NeueOrganisation, mUltraToolbarsManagerMenu.Tools["NeueOrganisation"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NeuerKontakt, mUltraToolbarsManagerMenu.Tools["NeuerKontakt"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NeuerMitarbeiter, mUltraToolbarsManagerMenu.Tools["NeuerMitarbeiter"]);
            mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NeueOrganisationseinheit, mUltraToolbarsManagerMenu.Tools["NeueOrganisationseinheit"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NeueBerechtigungsgruppe, mUltraToolbarsManagerMenu.Tools["NeueBerechtigungsgruppe"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.NeuesProjekt, mUltraToolbarsManagerMenu.Tools["NeuesProjekt"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.ProjektvorlageErstellen, mUltraToolbarsManagerMenu.Tools["NeueProjektvorlage"]);

			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.PersönlicheEinstellungen, mUltraToolbarsManagerMenu.Tools["PersönlicheEinstellungen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.SystemEinstellungen, mUltraToolbarsManagerMenu.Tools["SystemEinstellungen"]);

            // The help actions mostly use display-style keys. `HilfeInternet` goes to
            // "Knowledge-Base", and `HilfeOnlineSupport` to "Online Supportanfrage", with a space
            // in the key.
            mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.HilfeInternet, mUltraToolbarsManagerMenu.Tools["Knowledge-Base"]);
            mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.HilfeFernwartung, mUltraToolbarsManagerMenu.Tools["Fernwartung"]);
            mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.HilfeOnlineSupport, mUltraToolbarsManagerMenu.Tools["Online Supportanfrage"]);
            mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.DownloadLinkTSL, mUltraToolbarsManagerMenu.Tools["DownloadLinkTSL"]);
            mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.HilfeÜberTimeSafe, mUltraToolbarsManagerMenu.Tools["Über TimeSafe Leistungserfassung"]);
			// The caption of the "About" tool is replaced at runtime by formatting `Strings.About`
			// with `Konstanten.ProduktName` as its argument. Only the caption changes; the key
			// stays the same, so the lookup on the line above still finds the tool. For instance,
			// a format of "Über {0}" would show "Über " followed by the product name.
			mUltraToolbarsManagerMenu.Tools["Über TimeSafe Leistungserfassung"].SharedProps.Caption = string.Format(Strings.About, Konstanten.ProduktName);
            // `DatenbankLizenzierung` is bound to the tool "Lizenzierung", and
            // `BerichtdefinitionBearbeiten` to "BerichtDesigner".
            mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.DatenbankLizenzierung, mUltraToolbarsManagerMenu.Tools["Lizenzierung"]);
            mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.BerichtdefinitionBearbeiten, mUltraToolbarsManagerMenu.Tools["BerichtDesigner"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.LayoutZurücksetzen, mUltraToolbarsManagerMenu.Tools["LayoutZurücksetzen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.LayoutExportieren, mUltraToolbarsManagerMenu.Tools["LayoutExportieren"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.LayoutImportieren, mUltraToolbarsManagerMenu.Tools["LayoutImportieren"]);

			// The report-definition actions follow. Go by the action value, not by the key name:
			// `RechnungsberichtNeueOrganisationseinheitZuweisen` is bound to the key
			// "RechnungsdruckDefinitionDuplizieren", and `RechnungsberichtKopieErstellen` to
			// "DupliziereBerichtsdefinition".
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.RechnungsberichtVorschauAnzeigen, mUltraToolbarsManagerMenu.Tools["BerichtsdefinitionBerichtsvorschau"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.RechnungsberichtKopieErstellen, mUltraToolbarsManagerMenu.Tools["DupliziereBerichtsdefinition"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.RechnungsberichtBestehendErsetzen, mUltraToolbarsManagerMenu.Tools["RechnungsdruckDefinitionErsetzen"]);
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.RechnungsberichtNeueOrganisationseinheitZuweisen, mUltraToolbarsManagerMenu.Tools["RechnungsdruckDefinitionDuplizieren"]);

			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.FreiesFeldMassenmutation, mUltraToolbarsManagerMenu.Tools["FreiesFeldMassenmutation"]);


			// The master-data tool's key is read from the field `mTOOL_KEY_STAMMDATEN`, like the
			// e-mail tool above.
			mDialogMenu.FügeAktionEin(ViewAktionAngefordertEventArgs.AktionWert.Stammdaten, mUltraToolbarsManagerMenu.Tools[mTOOL_KEY_STAMMDATEN]);

			// The plugin menu receives both the toolbars manager and the fully bound
			// `mDialogMenu`. It must therefore be created after every `FügeAktionEin` call and
			// after `mDialogMenu` is assigned. It is kept in a field for later use.
			mBerichtPluginRibbonMenu = new DialogMenuBerichtePlugins(mUltraToolbarsManagerMenu, mDialogMenu);

			// The report-plugin entries are built as the last step, once the plugin menu object
			// exists.
			ErzeugeBerichtePluginsMenu();
		}

        #endregion
    }
}
