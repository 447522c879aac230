using Infragistics.Win.UltraWinToolbars;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows
{
	partial class HauptFenster
	{
		#region Ribbon-Tabelle

		/// <summary>Art eines Werkzeugs der Tabelle <see cref="mRibbonWerkzeuge"/>.</summary>
		private enum WerkzeugArt { Schaltfläche, Menü, Steuerelement, AufklappendesSteuerelement }

		/// <summary>Alle Werkzeuge des Ribbons: Schlüssel, Beschriftung, Art.</summary>
		private static readonly (string Key, string Beschriftung, WerkzeugArt Art)[] mRibbonWerkzeuge =
		{
			("Aktualisieren", "Aktualisieren", WerkzeugArt.Schaltfläche),
			("DatenbankSichern", "Datenbank sichern", WerkzeugArt.Schaltfläche),
			("Eigenschaften", "Eigenschaften", WerkzeugArt.Schaltfläche),
			("Löschen", "Löschen", WerkzeugArt.Schaltfläche),
			("AllesMarkieren", "Alles markieren", WerkzeugArt.Schaltfläche),
			(mTOOL_KEY_EMAILZUOBJEKT, "E-Mail zum Objekt", WerkzeugArt.Schaltfläche),
			("Druckvorschau", "Druckvorschau", WerkzeugArt.Schaltfläche),
			("Drucken", "Drucken", WerkzeugArt.Schaltfläche),
			("NeuerZeiteintrag", "Neuer Zeiteintrag", WerkzeugArt.Schaltfläche),
			("NeuerMehrfacherZeiteintrag", "Mehrfacher Zeiteintrag", WerkzeugArt.Schaltfläche),
			("Start", "Stoppuhr starten", WerkzeugArt.Schaltfläche),
			("Fortsetzen", "Stoppuhr fortsetzen", WerkzeugArt.Schaltfläche),
			("NeuerSpeseneintrag", "Neuer Speseneintrag", WerkzeugArt.Schaltfläche),
			("NeuerMaterialeintrag", "Neuer Materialeintrag", WerkzeugArt.Schaltfläche),
			("Umbuchen", "Umbuchen", WerkzeugArt.Schaltfläche),
			("Exportieren", "Exportieren", WerkzeugArt.Schaltfläche),
			("ZuFavoritenHinzufügen", "Zu Favoriten hinzufügen", WerkzeugArt.Schaltfläche),
			("InZwischenablage", "In Zwischenablage kopieren", WerkzeugArt.Schaltfläche),
			("EMailNachrichtGeschäft", "E-Mail geschäftlich", WerkzeugArt.Schaltfläche),
			("EMailNachrichtPrivat", "E-Mail privat", WerkzeugArt.Schaltfläche),
			("Homepage", "Homepage", WerkzeugArt.Schaltfläche),
			("AlsErledigtMarkieren", "Als erledigt markieren", WerkzeugArt.Schaltfläche),
			("AlsErledigtMarkierenUndNeu", "Erledigt markieren und neu", WerkzeugArt.Schaltfläche),
			("DatensichtHinzufügen", "Datensicht hinzufügen", WerkzeugArt.Schaltfläche),
			("DatensichtSpeichern", "Datensicht speichern", WerkzeugArt.Schaltfläche),
			("DatensichtUmbenennen", "Datensicht umbenennen", WerkzeugArt.Schaltfläche),
			("DatensichtLöschen", "Datensicht löschen", WerkzeugArt.Schaltfläche),
			("DatensichtPublizieren", "Datensicht publizieren", WerkzeugArt.Schaltfläche),
			("ProjektmitgliedschaftÜbernehmen", "Projektmitgliedschaft übernehmen", WerkzeugArt.Schaltfläche),
			("ProjektDuplizieren", "Projekt duplizieren", WerkzeugArt.Schaltfläche),
			("ProjektAbschliessen", "Projekt abschliessen", WerkzeugArt.Schaltfläche),
			("ProjektArchivieren", "Projekt archivieren", WerkzeugArt.Schaltfläche),
			("Rechnungsvorschlag", "Rechnungsvorschlag", WerkzeugArt.Schaltfläche),
			("Rechnungs-Vorschau", "Rechnungs-Vorschau", WerkzeugArt.Schaltfläche),
			("Rechnung erstellen", "Rechnung erstellen", WerkzeugArt.Schaltfläche),
			("Rechnung erstellen und drucken", "Rechnung erstellen und drucken", WerkzeugArt.Schaltfläche),
			("Rechnung erstellen (kein Betrag)", "Rechnung erstellen (kein Betrag)", WerkzeugArt.Schaltfläche),
			("RechnungBearbeiten", "Rechnung bearbeiten", WerkzeugArt.Schaltfläche),
			("RechnungLöschen", "Rechnung löschen", WerkzeugArt.Schaltfläche),
			("RechnungDruckvorschau", "Rechnung Druckvorschau", WerkzeugArt.Schaltfläche),
			("RechnungDrucken", "Rechnung drucken", WerkzeugArt.Schaltfläche),
			("DruckenRechnungsberichtDefinition", "Rechnungsbericht wählen", WerkzeugArt.Schaltfläche),
			("ProjektAnzeigen", "Projekt anzeigen", WerkzeugArt.Schaltfläche),
			("ArchivdateienExportieren", "Archivdateien exportieren", WerkzeugArt.Schaltfläche),
			("AdresseAnzeigen", "Adresse anzeigen", WerkzeugArt.Schaltfläche),
			("KundeAnzeigen", "Kunde anzeigen", WerkzeugArt.Schaltfläche),
			("AktivitätenZuAdresse", "Aktivitäten zur Adresse", WerkzeugArt.Schaltfläche),
			("AktivitätenZuProjekt", "Aktivitäten zum Projekt", WerkzeugArt.Schaltfläche),
			("InternAbrechnen", "Intern abrechnen", WerkzeugArt.Schaltfläche),
			("AbrechnungZurücksetzen", "Abrechnung zurücksetzen", WerkzeugArt.Schaltfläche),
			("ZahlungseingangVerbuchen", "Zahlungseingang verbuchen", WerkzeugArt.Schaltfläche),
			("ESRDatenEinlesen", "ESR-Daten einlesen", WerkzeugArt.Schaltfläche),
			("VerbuchenInFIBU", "In FIBU verbuchen", WerkzeugArt.Schaltfläche),
			("ERechnungenErzeugen", "E-Rechnungen erzeugen", WerkzeugArt.Schaltfläche),
			("MahnungAuslösen", "Mahnung auslösen", WerkzeugArt.Schaltfläche),
			("MahnungDrucken", "Mahnung drucken", WerkzeugArt.Schaltfläche),
			("MahnungVersenden", "Mahnung versenden", WerkzeugArt.Schaltfläche),
			("MahnstatusZurücksetzen", "Mahnstatus zurücksetzen", WerkzeugArt.Schaltfläche),
			("NeueOrganisation", "Neue Organisation", WerkzeugArt.Schaltfläche),
			("NeuerKontakt", "Neuer Kontakt", WerkzeugArt.Schaltfläche),
			("NeuerMitarbeiter", "Neuer Mitarbeiter", WerkzeugArt.Schaltfläche),
			("NeueOrganisationseinheit", "Neue Organisationseinheit", WerkzeugArt.Schaltfläche),
			("NeueBerechtigungsgruppe", "Neue Berechtigungsgruppe", WerkzeugArt.Schaltfläche),
			("NeuesProjekt", "Neues Projekt", WerkzeugArt.Schaltfläche),
			("NeueProjektvorlage", "Neue Projektvorlage", WerkzeugArt.Schaltfläche),
			("PersönlicheEinstellungen", "Persönliche Einstellungen", WerkzeugArt.Schaltfläche),
			("SystemEinstellungen", "Systemeinstellungen", WerkzeugArt.Schaltfläche),
			("Knowledge-Base", "Knowledge-Base", WerkzeugArt.Schaltfläche),
			("Fernwartung", "Fernwartung", WerkzeugArt.Schaltfläche),
			("Online Supportanfrage", "Online-Supportanfrage", WerkzeugArt.Schaltfläche),
			("DownloadLinkTSL", "Neueste Version herunterladen", WerkzeugArt.Schaltfläche),
			("Über TimeSafe Leistungserfassung", "Über TimeSafe Leistungserfassung", WerkzeugArt.Schaltfläche),
			("Lizenzierung", "Lizenzierung", WerkzeugArt.Schaltfläche),
			("BerichtDesigner", "Bericht-Designer", WerkzeugArt.Schaltfläche),
			("LayoutZurücksetzen", "Layout zurücksetzen", WerkzeugArt.Schaltfläche),
			("LayoutExportieren", "Layout exportieren", WerkzeugArt.Schaltfläche),
			("LayoutImportieren", "Layout importieren", WerkzeugArt.Schaltfläche),
			("BerichtsdefinitionBerichtsvorschau", "Berichtsvorschau", WerkzeugArt.Schaltfläche),
			("DupliziereBerichtsdefinition", "Berichtsdefinition duplizieren", WerkzeugArt.Schaltfläche),
			("RechnungsdruckDefinitionErsetzen", "Bestehende Definition ersetzen", WerkzeugArt.Schaltfläche),
			("RechnungsdruckDefinitionDuplizieren", "Organisationseinheit zuweisen", WerkzeugArt.Schaltfläche),
			("FreiesFeldMassenmutation", "Massenmutation", WerkzeugArt.Schaltfläche),
			(mTOOL_KEY_STAMMDATEN, "Neu", WerkzeugArt.Schaltfläche),
			("AnsichtBlue2007", "Office 2007 Blau", WerkzeugArt.Schaltfläche),
			("AnsichtSilver2007", "Office 2007 Silber", WerkzeugArt.Schaltfläche),
			("AnsichtBlue2010", "Office 2010 Blau", WerkzeugArt.Schaltfläche),
			("AnsichtBlue2010TS", "Office 2010 Blau (TimeSafe)", WerkzeugArt.Schaltfläche),
			("LadeStyle", "Stil laden…", WerkzeugArt.Schaltfläche),
			("Abmelden", "Abmelden", WerkzeugArt.Schaltfläche),
			("OnlineDokumentation", "Online-Dokumentation", WerkzeugArt.Schaltfläche),
			("ButtonBeenden", "Beenden", WerkzeugArt.Schaltfläche),
			("PopupMenuNeueAktivität", "Neue Aktivität", WerkzeugArt.Menü),
			("PopupMenuNeueVerbindung", "Neue Verbindung", WerkzeugArt.Menü),
			("LetzteTätigkeiten", "Letzte Tätigkeiten", WerkzeugArt.AufklappendesSteuerelement),
			("FavoritenPopup", "Favoriten", WerkzeugArt.AufklappendesSteuerelement),
			("ControlContainerSucheLeistungserfassung", "Suche", WerkzeugArt.Steuerelement),
			("ControlContainerSucheProjeke", "Suche", WerkzeugArt.Steuerelement),
			("ControlContainerSucheAdressen", "Suche", WerkzeugArt.Steuerelement),
			("ControlContainerSucheVerbindungen", "Suche", WerkzeugArt.Steuerelement),
			("ControlContainerSuchePersonal", "Suche", WerkzeugArt.Steuerelement),
			("ControlContainerSucheAktivitäten", "Suche", WerkzeugArt.Steuerelement),
			("ControlContainerSucheRechnungswesen", "Suche", WerkzeugArt.Steuerelement),
			("ControlContainerSucheStammdaten", "Suche", WerkzeugArt.Steuerelement),
		};

		private static readonly string[] mGruppeBearbeiten = { "ribbonGroupBearbeiten", "Bearbeiten", "Aktualisieren", "Eigenschaften", "Löschen", "AllesMarkieren" };
		private static readonly string[] mGruppeAusgabe = { "ribbonGroupAusgabe", "Ausgabe", "Druckvorschau", "Drucken", "Exportieren", "InZwischenablage" };

		/// <summary>Gruppe der Suche: Schlüssel, Beschriftung, Werkzeug.</summary>
		private static string[] GruppeSuche(string pWerkzeug) => new[] { "ribbonGroupSuche", "Suche", pWerkzeug };

		/// <summary>
		/// Tabs des Ribbons: Schlüssel, Beschriftung, anfangs sichtbar, Gruppen (je Schlüssel, Beschriftung,
		/// Werkzeugschlüssel). Die Start-Tabs zeigt die Navigation je nach Eintrag.
		/// </summary>
		private static readonly (string Key, string Beschriftung, bool Sichtbar, string[][] Gruppen)[] mRibbonTabs =
		{
			("ribbonStartLeistungserfassung", "Leistungserfassung", false, new[]
			{
				new[] { "ribbonGroupErfassen", "Erfassen", "NeuerZeiteintrag", "NeuerMehrfacherZeiteintrag", "NeuerSpeseneintrag", "NeuerMaterialeintrag", "Umbuchen" },
				new[] { "ribbonGroupStoppuhr", "Stoppuhr", "Start", "Fortsetzen" },
				new[] { "ribbonGroupTätigkeiten", "Tätigkeiten", "FavoritenPopup", "LetzteTätigkeiten", "ZuFavoritenHinzufügen" },
				mGruppeBearbeiten, GruppeSuche("ControlContainerSucheLeistungserfassung"), mGruppeAusgabe,
			}),
			("ribbonStartProjekte", "Projekte", false, new[]
			{
				new[] { "ribbonGroupNeu", "Neu", "NeuesProjekt", "NeueProjektvorlage" },
				new[] { "ribbonGroupProjekt", "Projekt", "ProjektAnzeigen", "ProjektmitgliedschaftÜbernehmen", "ProjektDuplizieren", "ProjektAbschliessen", "ProjektArchivieren" },
				new[] { "ribbonGroupAktivitäten", "Aktivitäten", "PopupMenuNeueAktivität", "AktivitätenZuProjekt", mTOOL_KEY_EMAILZUOBJEKT },
				mGruppeBearbeiten, GruppeSuche("ControlContainerSucheProjeke"), mGruppeAusgabe,
			}),
			("ribbonStartAdressen", "Adressen", false, new[]
			{
				new[] { "ribbonGroupNeu", "Neu", "NeueOrganisation", "NeuerKontakt", "PopupMenuNeueVerbindung" },
				new[] { "ribbonGroupAdresse", "Adresse", "AdresseAnzeigen", "KundeAnzeigen" },
				new[] { "ribbonGroupKommunikation", "Kommunikation", mTOOL_KEY_EMAILZUOBJEKT, "EMailNachrichtGeschäft", "EMailNachrichtPrivat" },
				new[] { "ribbonGroupAktivitäten", "Aktivitäten", "PopupMenuNeueAktivität", "AktivitätenZuAdresse" },
				mGruppeBearbeiten, GruppeSuche("ControlContainerSucheAdressen"), mGruppeAusgabe,
			}),
			("ribbonStartVerbindungen", "Verbindungen", false, new[]
			{
				new[] { "ribbonGroupNeu", "Neu", "PopupMenuNeueVerbindung" },
				new[] { "ribbonGroupKommunikation", "Kommunikation", mTOOL_KEY_EMAILZUOBJEKT },
				mGruppeBearbeiten, GruppeSuche("ControlContainerSucheVerbindungen"), mGruppeAusgabe,
			}),
			("ribbonStartPersonal", "Personal", false, new[]
			{
				new[] { "ribbonGroupMitarbeiter", "Mitarbeiter", "NeuerMitarbeiter" },
				new[] { "ribbonGroupNeu", "Neu", "NeueOrganisationseinheit", "NeueBerechtigungsgruppe" },
				new[] { "ribbonGroupKommunikation", "Kommunikation", mTOOL_KEY_EMAILZUOBJEKT },
				mGruppeBearbeiten, GruppeSuche("ControlContainerSuchePersonal"), mGruppeAusgabe,
			}),
			("ribbonStartAufgabe", "Aufgaben", false, new[]
			{
				new[] { "ribbonGroupAufgabe", "Aufgabe", "PopupMenuNeueAktivität", "AlsErledigtMarkieren", "AlsErledigtMarkierenUndNeu" },
				new[] { "ribbonGroupKommunikation", "Kommunikation", mTOOL_KEY_EMAILZUOBJEKT },
				mGruppeBearbeiten, GruppeSuche("ControlContainerSucheAktivitäten"), mGruppeAusgabe,
			}),
			("ribbonStartRechnungswesen", "Rechnungswesen", false, new[]
			{
				new[] { "ribbonGroupRechnungserstellung", "Rechnungserstellung", "Rechnungsvorschlag", "Rechnungs-Vorschau", "Rechnung erstellen", "Rechnung erstellen und drucken", "Rechnung erstellen (kein Betrag)", "DruckenRechnungsberichtDefinition" },
				new[] { "ribbonGroupRechnungen", "Rechnungen", "RechnungBearbeiten", "RechnungLöschen", "RechnungDruckvorschau", "RechnungDrucken", mTOOL_KEY_EMAILZUOBJEKT, "ZahlungseingangVerbuchen", "ESRDatenEinlesen", "VerbuchenInFIBU", "ERechnungenErzeugen", "ArchivdateienExportieren" },
				new[] { "ribbonGroupMahnwesen", "Mahnwesen", "MahnungAuslösen", "MahnungDrucken", "MahnungVersenden", "MahnstatusZurücksetzen" },
				new[] { "ribbonGroupSpesenabrechnung", "Spesenabrechnung", "InternAbrechnen", "AbrechnungZurücksetzen" },
				mGruppeBearbeiten, GruppeSuche("ControlContainerSucheRechnungswesen"), mGruppeAusgabe,
			}),
			("ribbonStartStammdaten", "Stammdaten", false, new[]
			{
				new[] { "ribbonGroupNeu", "Neu", mTOOL_KEY_STAMMDATEN },
				new[] { "ribbonGroupBerichtdefinition", "Berichtsdefinition", "BerichtDesigner", "BerichtsdefinitionBerichtsvorschau", "DupliziereBerichtsdefinition" },
				new[] { "ribbonGroupBerichtLayout", "Layout", "LayoutZurücksetzen", "LayoutExportieren", "LayoutImportieren" },
				new[] { "ribbonGroupRechnungsdruckDefinition", "Rechnungsdruck-Definition", "RechnungsdruckDefinitionErsetzen", "RechnungsdruckDefinitionDuplizieren" },
				new[] { "ribbonGroupFreiDefinierbareFelder", "Frei definierbare Felder", "FreiesFeldMassenmutation" },
				mGruppeBearbeiten, GruppeSuche("ControlContainerSucheStammdaten"), mGruppeAusgabe,
			}),
			("ribbonAnsicht", "Ansicht", true, new[]
			{
				new[] { "ribbonGroupDatensichten", "Datensichten", "DatensichtHinzufügen", "DatensichtSpeichern", "DatensichtUmbenennen", "DatensichtLöschen", "DatensichtPublizieren" },
				new[] { "ribbonGroupAnsichtAktualisieren", "Aktualisieren", "Aktualisieren" },
			}),
			(mRibbonTabKeyBerichte, "Berichte", true, new[]
			{
				new[] { "ribbonGroupBerichteAusgabe", "Ausgabe", "Druckvorschau", "Drucken", "Exportieren" },
			}),
			(mRibbonTabKeyPlugins, "Plugins", true, new[]
			{
				new[] { "ribbonGroupPlugins", "Plugins" },
			}),
			("ribbonOptionen", "Optionen", true, new[]
			{
				new[] { "ribbonGroupEinstellungen", "Einstellungen", "PersönlicheEinstellungen", "SystemEinstellungen" },
				new[] { "ribbonGroupDatenbank", "Datenbank", "DatenbankSichern", "Lizenzierung" },
				new[] { "ribbonGroupAppStyle", "Darstellung", "AnsichtBlue2007", "AnsichtSilver2007", "AnsichtBlue2010", "AnsichtBlue2010TS", "LadeStyle" },
				new[] { "ribbonGroupSitzung", "Sitzung", "Abmelden", "ButtonBeenden" },
			}),
			("ribbonHilfe", "Hilfe", true, new[]
			{
				new[] { "ribbonGroupHilfe", "Hilfe", "OnlineDokumentation", "Knowledge-Base", "Fernwartung", "Online Supportanfrage" },
				new[] { "ribbonGroupInfo", "Info", "Homepage", "DownloadLinkTSL", "Über TimeSafe Leistungserfassung" },
			}),
		};

		/// <summary>Legt die Werkzeuge, Tabs und Gruppen des Ribbons nach den Tabellen an.</summary>
		private void ErzeugeRibbon()
		{
			foreach (var (lKey, lBeschriftung, lArt) in mRibbonWerkzeuge)
			{
				ToolBase lTool;
				switch (lArt)
				{
					case WerkzeugArt.Menü: lTool = new PopupMenuTool(lKey); break;
					case WerkzeugArt.Steuerelement: lTool = new ControlContainerTool(lKey); break;
					case WerkzeugArt.AufklappendesSteuerelement: lTool = new PopupControlContainerTool(lKey); break;
					default: lTool = new ButtonTool(lKey); break;
				}
				lTool.SharedProps.Caption = lBeschriftung;
				this.mUltraToolbarsManagerMenu.Tools.Add(lTool);
			}
			((PopupControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["LetzteTätigkeiten"]).Control = this.mLetzteTätigkeitenGrid;
			_ = global::Cytanex.TimeSafeLeistungserfassung.Daten.DatenObjektBilder.Instanz; // setzt die Bilder der Aktivitätstypen (Menü "Neue Aktivität")
			((PopupControlContainerTool)this.mUltraToolbarsManagerMenu.Tools["FavoritenPopup"]).Control = this.mFavoritenGrid;

			foreach (var (lKey, lBeschriftung, lSichtbar, lGruppen) in mRibbonTabs)
			{
				RibbonTab lTab = this.mUltraToolbarsManagerMenu.Ribbon.Tabs.Add(lKey, lBeschriftung);
				lTab.Visible = lSichtbar;
				foreach (string[] lGruppe in lGruppen)
				{
					RibbonGroup lRibbonGruppe = lTab.Groups.Add(lGruppe[0], lGruppe[1]);
					for (int i = 2; i < lGruppe.Length; i++)
					{
						lRibbonGruppe.Tools.AddTool(lGruppe[i]);
					}
				}
			}
		}

		#endregion

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mUltraToolbarsManagerMenu = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.mPanelContent = new System.Windows.Forms.Panel();
			this.mSplitContainer = new System.Windows.Forms.SplitContainer();
			this.mNavigation = new global::Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation();
			this._HauptFenster_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._HauptFenster_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._HauptFenster_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._HauptFenster_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.mUltraStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.mFavoritenGrid = new global::Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.FavoritenGrid();
			this.mLetzteTätigkeitenGrid = new global::Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.LetzteTätigkeitenGrid();
			this.mSucheTimeSafeSearchCHLeistungserfassung = new global::Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.SucheTimeSafeSearchCH();
			this.mTimerUhrzeit = new System.Windows.Forms.Timer(this.components);
			this.mTimerAufgabenErinnerung = new System.Windows.Forms.Timer(this.components);
			this.mTimerOutlookSynchronisation = new System.Windows.Forms.Timer(this.components);
			this.RechtschreibungDE = new Infragistics.Win.UltraWinSpellChecker.UltraSpellChecker(this.components);
			this.RechtschreibungEN = new Infragistics.Win.UltraWinSpellChecker.UltraSpellChecker(this.components);
			this.RechtschreibungFR = new Infragistics.Win.UltraWinSpellChecker.UltraSpellChecker(this.components);
			((System.ComponentModel.ISupportInitialize)(this.mUltraToolbarsManagerMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mUltraStatusBar)).BeginInit();
			this.mPanelContent.SuspendLayout();
			this.mSplitContainer.Panel1.SuspendLayout();
			this.mSplitContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// mFavoritenGrid
			// 
			this.mFavoritenGrid.Name = "mFavoritenGrid";
			this.mFavoritenGrid.Size = new System.Drawing.Size(520, 360);
			this.mFavoritenGrid.ListeViewZeileModifiziert += this.mFavoritenGrid_ListeViewZeileModifiziert;
			// 
			// mLetzteTätigkeitenGrid
			// 
			this.mLetzteTätigkeitenGrid.Name = "mLetzteTätigkeitenGrid";
			this.mLetzteTätigkeitenGrid.Size = new System.Drawing.Size(520, 360);
			// 
			// mSucheTimeSafeSearchCHLeistungserfassung
			// 
			this.mSucheTimeSafeSearchCHLeistungserfassung.Name = "mSucheTimeSafeSearchCHLeistungserfassung";
			this.mSucheTimeSafeSearchCHLeistungserfassung.FordertAktionAn += this.mSucheTimeSafeSearchCHLeistungserfassung_FordertAktionAn;
			// 
			// mUltraToolbarsManagerMenu
			// 
			this.mUltraToolbarsManagerMenu.DockWithinContainer = this;
			this.mUltraToolbarsManagerMenu.Ribbon.Visible = true;
			this.mUltraToolbarsManagerMenu.Ribbon.Caption = "TimeSafe Leistungserfassung";
			ErzeugeRibbon();
			this.mUltraToolbarsManagerMenu.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mUltraToolbarsManagerMenu_ToolClick);
			this.mUltraToolbarsManagerMenu.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.mUltraToolbarsManagerMenu_BeforeToolDropdown);
			// 
			// _HauptFenster_Toolbars_Dock_Area_Left / _Right / _Top / _Bottom
			// 
			this._HauptFenster_Toolbars_Dock_Area_Left.Name = "_HauptFenster_Toolbars_Dock_Area_Left";
			this._HauptFenster_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._HauptFenster_Toolbars_Dock_Area_Left.ToolbarsManager = this.mUltraToolbarsManagerMenu;
			this._HauptFenster_Toolbars_Dock_Area_Right.Name = "_HauptFenster_Toolbars_Dock_Area_Right";
			this._HauptFenster_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._HauptFenster_Toolbars_Dock_Area_Right.ToolbarsManager = this.mUltraToolbarsManagerMenu;
			this._HauptFenster_Toolbars_Dock_Area_Top.Name = "_HauptFenster_Toolbars_Dock_Area_Top";
			this._HauptFenster_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._HauptFenster_Toolbars_Dock_Area_Top.ToolbarsManager = this.mUltraToolbarsManagerMenu;
			this._HauptFenster_Toolbars_Dock_Area_Bottom.Name = "_HauptFenster_Toolbars_Dock_Area_Bottom";
			this._HauptFenster_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._HauptFenster_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mUltraToolbarsManagerMenu;
			// 
			// mNavigation
			// 
			this.mNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mNavigation.Name = "mNavigation";
			// 
			// mSplitContainer
			// 
			this.mSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.mSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.mSplitContainer.Name = "mSplitContainer";
			this.mSplitContainer.Panel1.Controls.Add(this.mNavigation);
			this.mSplitContainer.Size = new System.Drawing.Size(1200, 620);
			this.mSplitContainer.Panel1MinSize = 120;
			this.mSplitContainer.SplitterDistance = 230;
			this.mSplitContainer.SplitterWidth = 3;
			this.mSplitContainer.TabIndex = 0;
			// 
			// mPanelContent
			// 
			this.mPanelContent.Controls.Add(this.mSplitContainer);
			this.mPanelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mPanelContent.Name = "mPanelContent";
			this.mPanelContent.TabIndex = 0;
			// 
			// mUltraStatusBar (Feld 0 = Uhrzeit, Feld 1 = Outlook-Abgleich)
			// 
			this.mUltraStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.mUltraStatusBar.Name = "mUltraStatusBar";
			this.mUltraStatusBar.Panels.Add("Uhrzeit").SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			this.mUltraStatusBar.Panels.Add("Outlook").SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			this.mUltraStatusBar.TabIndex = 1;
			// 
			// mTimerUhrzeit
			// 
			this.mTimerUhrzeit.Interval = 1000;
			this.mTimerUhrzeit.Tick += new System.EventHandler(this.mTimerUhrzeit_Tick);
			// 
			// mTimerAufgabenErinnerung
			// 
			this.mTimerAufgabenErinnerung.Interval = 60000;
			this.mTimerAufgabenErinnerung.Tick += new System.EventHandler(this.mTimerAufgabenErinnerung_Tick);
			// 
			// mTimerOutlookSynchronisation
			// 
			this.mTimerOutlookSynchronisation.Interval = 60000;
			this.mTimerOutlookSynchronisation.Tick += new System.EventHandler(this.mTimerOutlookSynchronisation_Tick);
			// 
			// HauptFenster
			// 
			this.AllowDrop = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1200, 800);
			this.Controls.Add(this.mPanelContent);
			this.Controls.Add(this._HauptFenster_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._HauptFenster_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._HauptFenster_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._HauptFenster_Toolbars_Dock_Area_Top);
			this.Controls.Add(this.mUltraStatusBar);
			this.MinimumSize = new System.Drawing.Size(800, 500);
			this.Name = "HauptFenster";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TimeSafe Leistungserfassung";
			this.Activated += new System.EventHandler(this.HauptFenster_Activated);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.HauptFenster_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.HauptFenster_DragEnter);
			((System.ComponentModel.ISupportInitialize)(this.mUltraToolbarsManagerMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mUltraStatusBar)).EndInit();
			this.mSplitContainer.Panel1.ResumeLayout(false);
			this.mSplitContainer.ResumeLayout(false);
			this.mPanelContent.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
