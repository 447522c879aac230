namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Cytanex.TimeSafeLeistungserfassung.Client.UI;
    using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
    using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge;
    using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
    using Infragistics.Win.UltraWinToolbars;

    public class DBVerbindung : Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.BasisDialog
    {
        private const string mTabKeyVerfügbarkeit = "Verfügbarkeit";

        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel mLabelServerName;
        private System.Windows.Forms.RadioButton mWahlIntegrierteSicherheit;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextSQLServerAnmeldung;
        private Infragistics.Win.Misc.UltraLabel mLabelSQLServerAnmeldung;
        private Infragistics.Win.Misc.UltraLabel mLabelSQLPasswort;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextSQLPasswort;
        private System.Windows.Forms.RadioButton mWahlSQLServerSicherheit;
        private Infragistics.Win.Misc.UltraButton mButtonAbbruch;
        private Infragistics.Win.Misc.UltraButton mButtonOK;
        private System.Windows.Forms.ComboBox mComboSQLServer;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mUltraTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraButton mButtonVerbindungTesten;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton mButtonAktualisieren;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel mLabelInfoDatenbankauswahl;
        private System.Windows.Forms.ComboBox mComboDatenbanken;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private System.Windows.Forms.RadioButton mWahlPersönlicheDatenbankverbindung;
        private System.Windows.Forms.RadioButton mWahlAllgemeineDatenbankverbindung;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextSpeicherort;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private System.Windows.Forms.ToolTip mToolTipSpeicherort;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraLabel mLabelInfoPersönlicheVerbindung;
        private Infragistics.Win.Misc.UltraLabel mLabelInfoAllgemeineWahl;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextDatenbankverbindungsdatei;
        private Infragistics.Win.Misc.UltraLabel mLabelNameVerbindungsdatei;
        private Infragistics.Win.Misc.UltraGroupBox mUltraGroupBoxBottom;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextMandant;
        private Infragistics.Win.Misc.UltraLabel mUltraLabelMandant;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Infragistics.Win.Misc.UltraLabel mUltraLabelInfoNeueDatenbank;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraLabel mUltraLabelHilfetext1;
        private Infragistics.Win.Misc.UltraLabel mUltraLabelHilfetext2;
        private System.Windows.Forms.LinkLabel mLinkLabelKnowledgeBase;
        private System.Windows.Forms.PictureBox pictureBox4;

        private bool mVerfügbareSqlServerGeladen = false;
        protected Cytanex.TimeSafeLeistungserfassung.Common.DatenbankverbindungParameter mDBVerbindung;
        protected bool mErzeugeDatenbank;

        protected bool mAllgemeineVerbindung;
        protected string mDatenbankverbindungsdatei;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBVerbindung));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.mUltraLabelInfoNeueDatenbank = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.mTextMandant = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mUltraLabelMandant = new Infragistics.Win.Misc.UltraLabel();
            this.mComboDatenbanken = new System.Windows.Forms.ComboBox();
            this.mLabelInfoDatenbankauswahl = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.mButtonAktualisieren = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.mComboSQLServer = new System.Windows.Forms.ComboBox();
            this.mLabelServerName = new Infragistics.Win.Misc.UltraLabel();
            this.mButtonVerbindungTesten = new Infragistics.Win.Misc.UltraButton();
            this.mWahlSQLServerSicherheit = new System.Windows.Forms.RadioButton();
            this.mWahlIntegrierteSicherheit = new System.Windows.Forms.RadioButton();
            this.mTextSQLServerAnmeldung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mLabelSQLServerAnmeldung = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelSQLPasswort = new Infragistics.Win.Misc.UltraLabel();
            this.mTextSQLPasswort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.mTextDatenbankverbindungsdatei = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mLabelNameVerbindungsdatei = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.mLabelInfoPersönlicheVerbindung = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelInfoAllgemeineWahl = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.mTextSpeicherort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.mWahlPersönlicheDatenbankverbindung = new System.Windows.Forms.RadioButton();
            this.mWahlAllgemeineDatenbankverbindung = new System.Windows.Forms.RadioButton();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.mLinkLabelKnowledgeBase = new System.Windows.Forms.LinkLabel();
            this.mUltraLabelHilfetext2 = new Infragistics.Win.Misc.UltraLabel();
            this.mUltraLabelHilfetext1 = new Infragistics.Win.Misc.UltraLabel();
            this.mButtonAbbruch = new Infragistics.Win.Misc.UltraButton();
            this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.mUltraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.mUltraGroupBoxBottom = new Infragistics.Win.Misc.UltraGroupBox();
            this.mToolTipSpeicherort = new System.Windows.Forms.ToolTip(this.components);
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextMandant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSQLServerAnmeldung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSQLPasswort)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextDatenbankverbindungsdatei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSpeicherort)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mUltraTabControl)).BeginInit();
            this.mUltraTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mUltraGroupBoxBottom)).BeginInit();
            this.mUltraGroupBoxBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.mUltraLabelInfoNeueDatenbank);
            this.ultraTabPageControl2.Controls.Add(this.pictureBox3);
            this.ultraTabPageControl2.Controls.Add(this.mTextMandant);
            this.ultraTabPageControl2.Controls.Add(this.mUltraLabelMandant);
            this.ultraTabPageControl2.Controls.Add(this.mComboDatenbanken);
            this.ultraTabPageControl2.Controls.Add(this.mLabelInfoDatenbankauswahl);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl2.Controls.Add(this.mButtonAktualisieren);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl2.Controls.Add(this.mComboSQLServer);
            this.ultraTabPageControl2.Controls.Add(this.mLabelServerName);
            this.ultraTabPageControl2.Controls.Add(this.mButtonVerbindungTesten);
            this.ultraTabPageControl2.Controls.Add(this.mWahlSQLServerSicherheit);
            this.ultraTabPageControl2.Controls.Add(this.mWahlIntegrierteSicherheit);
            this.ultraTabPageControl2.Controls.Add(this.mTextSQLServerAnmeldung);
            this.ultraTabPageControl2.Controls.Add(this.mLabelSQLServerAnmeldung);
            this.ultraTabPageControl2.Controls.Add(this.mLabelSQLPasswort);
            this.ultraTabPageControl2.Controls.Add(this.mTextSQLPasswort);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // mUltraLabelInfoNeueDatenbank
            // 
            resources.ApplyResources(this.mUltraLabelInfoNeueDatenbank, "mUltraLabelInfoNeueDatenbank");
            this.mUltraLabelInfoNeueDatenbank.Name = "mUltraLabelInfoNeueDatenbank";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::Cytanex.TimeSafeLeistungserfassung.Properties.Resources.info_16;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // mTextMandant
            // 
            resources.ApplyResources(this.mTextMandant, "mTextMandant");
            this.mTextMandant.MaxLength = 0;
            this.mTextMandant.Name = "mTextMandant";
            this.mTextMandant.ReadOnly = true;
            this.mTextMandant.ShowOverflowIndicator = true;
            this.mTextMandant.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // mUltraLabelMandant
            // 
            resources.ApplyResources(this.mUltraLabelMandant, "mUltraLabelMandant");
            this.mUltraLabelMandant.Name = "mUltraLabelMandant";
            // 
            // mComboDatenbanken
            // 
            this.mComboDatenbanken.FormattingEnabled = true;
            resources.ApplyResources(this.mComboDatenbanken, "mComboDatenbanken");
            this.mComboDatenbanken.Name = "mComboDatenbanken";
            this.mComboDatenbanken.Sorted = true;
            this.mComboDatenbanken.DropDown += new System.EventHandler(this.mComboDatenbanken_DropDown);
            // 
            // mLabelInfoDatenbankauswahl
            // 
            resources.ApplyResources(this.mLabelInfoDatenbankauswahl, "mLabelInfoDatenbankauswahl");
            this.mLabelInfoDatenbankauswahl.Name = "mLabelInfoDatenbankauswahl";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // mButtonAktualisieren
            // 
            resources.ApplyResources(this.mButtonAktualisieren, "mButtonAktualisieren");
            this.mButtonAktualisieren.Name = "mButtonAktualisieren";
            this.mButtonAktualisieren.Click += new System.EventHandler(this.mButtonAktualisieren_Click);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // mComboSQLServer
            // 
            this.mComboSQLServer.FormattingEnabled = true;
            resources.ApplyResources(this.mComboSQLServer, "mComboSQLServer");
            this.mComboSQLServer.Name = "mComboSQLServer";
            this.mComboSQLServer.Sorted = true;
            this.mComboSQLServer.DropDown += new System.EventHandler(this.mComboSQLServer_DropDown);
            // 
            // mLabelServerName
            // 
            resources.ApplyResources(this.mLabelServerName, "mLabelServerName");
            this.mLabelServerName.Name = "mLabelServerName";
            // 
            // mButtonVerbindungTesten
            // 
            resources.ApplyResources(this.mButtonVerbindungTesten, "mButtonVerbindungTesten");
            this.mButtonVerbindungTesten.Name = "mButtonVerbindungTesten";
            this.mButtonVerbindungTesten.Click += new System.EventHandler(this.mButtonVerbindungTesten_Click);
            // 
            // mWahlSQLServerSicherheit
            // 
            resources.ApplyResources(this.mWahlSQLServerSicherheit, "mWahlSQLServerSicherheit");
            this.mWahlSQLServerSicherheit.BackColor = System.Drawing.Color.Transparent;
            this.mWahlSQLServerSicherheit.Checked = true;
            this.mWahlSQLServerSicherheit.Name = "mWahlSQLServerSicherheit";
            this.mWahlSQLServerSicherheit.TabStop = true;
            this.mWahlSQLServerSicherheit.UseVisualStyleBackColor = false;
            this.mWahlSQLServerSicherheit.CheckedChanged += new System.EventHandler(this.mWahlSQLServerSicherheit_CheckedChanged);
            // 
            // mWahlIntegrierteSicherheit
            // 
            resources.ApplyResources(this.mWahlIntegrierteSicherheit, "mWahlIntegrierteSicherheit");
            this.mWahlIntegrierteSicherheit.BackColor = System.Drawing.Color.Transparent;
            this.mWahlIntegrierteSicherheit.Name = "mWahlIntegrierteSicherheit";
            this.mWahlIntegrierteSicherheit.UseVisualStyleBackColor = false;
            // 
            // mTextSQLServerAnmeldung
            // 
            resources.ApplyResources(this.mTextSQLServerAnmeldung, "mTextSQLServerAnmeldung");
            this.mTextSQLServerAnmeldung.MaxLength = 50;
            this.mTextSQLServerAnmeldung.Name = "mTextSQLServerAnmeldung";
            // 
            // mLabelSQLServerAnmeldung
            // 
            resources.ApplyResources(this.mLabelSQLServerAnmeldung, "mLabelSQLServerAnmeldung");
            this.mLabelSQLServerAnmeldung.Name = "mLabelSQLServerAnmeldung";
            // 
            // mLabelSQLPasswort
            // 
            resources.ApplyResources(this.mLabelSQLPasswort, "mLabelSQLPasswort");
            this.mLabelSQLPasswort.Name = "mLabelSQLPasswort";
            // 
            // mTextSQLPasswort
            // 
            resources.ApplyResources(this.mTextSQLPasswort, "mTextSQLPasswort");
            this.mTextSQLPasswort.MaxLength = 50;
            this.mTextSQLPasswort.Name = "mTextSQLPasswort";
            this.mTextSQLPasswort.PasswordChar = '*';
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.mTextDatenbankverbindungsdatei);
            this.ultraTabPageControl1.Controls.Add(this.mLabelNameVerbindungsdatei);
            this.ultraTabPageControl1.Controls.Add(this.pictureBox1);
            this.ultraTabPageControl1.Controls.Add(this.mLabelInfoPersönlicheVerbindung);
            this.ultraTabPageControl1.Controls.Add(this.mLabelInfoAllgemeineWahl);
            this.ultraTabPageControl1.Controls.Add(this.pictureBox2);
            this.ultraTabPageControl1.Controls.Add(this.mTextSpeicherort);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl1.Controls.Add(this.mWahlPersönlicheDatenbankverbindung);
            this.ultraTabPageControl1.Controls.Add(this.mWahlAllgemeineDatenbankverbindung);
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // mTextDatenbankverbindungsdatei
            // 
            resources.ApplyResources(this.mTextDatenbankverbindungsdatei, "mTextDatenbankverbindungsdatei");
            this.mTextDatenbankverbindungsdatei.MaxLength = 0;
            this.mTextDatenbankverbindungsdatei.Name = "mTextDatenbankverbindungsdatei";
            this.mTextDatenbankverbindungsdatei.ReadOnly = true;
            this.mTextDatenbankverbindungsdatei.ShowOverflowIndicator = true;
            this.mTextDatenbankverbindungsdatei.TextChanged += new System.EventHandler(this.mTextDatenbankverbindungsdatei_TextChanged);
            // 
            // mLabelNameVerbindungsdatei
            // 
            resources.ApplyResources(this.mLabelNameVerbindungsdatei, "mLabelNameVerbindungsdatei");
            this.mLabelNameVerbindungsdatei.Name = "mLabelNameVerbindungsdatei";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::Cytanex.TimeSafeLeistungserfassung.Properties.Resources.info_16;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // mLabelInfoPersönlicheVerbindung
            // 
            resources.ApplyResources(this.mLabelInfoPersönlicheVerbindung, "mLabelInfoPersönlicheVerbindung");
            this.mLabelInfoPersönlicheVerbindung.Name = "mLabelInfoPersönlicheVerbindung";
            // 
            // mLabelInfoAllgemeineWahl
            // 
            resources.ApplyResources(this.mLabelInfoAllgemeineWahl, "mLabelInfoAllgemeineWahl");
            this.mLabelInfoAllgemeineWahl.Name = "mLabelInfoAllgemeineWahl";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::Cytanex.TimeSafeLeistungserfassung.Properties.Resources.info_16;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // mTextSpeicherort
            // 
            resources.ApplyResources(this.mTextSpeicherort, "mTextSpeicherort");
            this.mTextSpeicherort.MaxLength = 0;
            this.mTextSpeicherort.Name = "mTextSpeicherort";
            this.mTextSpeicherort.ReadOnly = true;
            this.mTextSpeicherort.ShowOverflowIndicator = true;
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // mWahlPersönlicheDatenbankverbindung
            // 
            resources.ApplyResources(this.mWahlPersönlicheDatenbankverbindung, "mWahlPersönlicheDatenbankverbindung");
            this.mWahlPersönlicheDatenbankverbindung.Name = "mWahlPersönlicheDatenbankverbindung";
            this.mWahlPersönlicheDatenbankverbindung.UseVisualStyleBackColor = true;
            this.mWahlPersönlicheDatenbankverbindung.CheckedChanged += new System.EventHandler(this.mWahlAllgemeineDatenbankverbindung_CheckedChanged);
            // 
            // mWahlAllgemeineDatenbankverbindung
            // 
            resources.ApplyResources(this.mWahlAllgemeineDatenbankverbindung, "mWahlAllgemeineDatenbankverbindung");
            this.mWahlAllgemeineDatenbankverbindung.Name = "mWahlAllgemeineDatenbankverbindung";
            this.mWahlAllgemeineDatenbankverbindung.UseVisualStyleBackColor = true;
            this.mWahlAllgemeineDatenbankverbindung.CheckedChanged += new System.EventHandler(this.mWahlAllgemeineDatenbankverbindung_CheckedChanged);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.pictureBox4);
            this.ultraTabPageControl3.Controls.Add(this.mLinkLabelKnowledgeBase);
            this.ultraTabPageControl3.Controls.Add(this.mUltraLabelHilfetext2);
            this.ultraTabPageControl3.Controls.Add(this.mUltraLabelHilfetext1);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = global::Cytanex.TimeSafeLeistungserfassung.Properties.Resources.knowledgebase_16;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // mLinkLabelKnowledgeBase
            // 
            this.mLinkLabelKnowledgeBase.ActiveLinkColor = System.Drawing.Color.RoyalBlue;
            this.mLinkLabelKnowledgeBase.BackColor = System.Drawing.Color.Transparent;
            this.mLinkLabelKnowledgeBase.DisabledLinkColor = System.Drawing.Color.RoyalBlue;
            resources.ApplyResources(this.mLinkLabelKnowledgeBase, "mLinkLabelKnowledgeBase");
            this.mLinkLabelKnowledgeBase.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.mLinkLabelKnowledgeBase.LinkColor = System.Drawing.Color.RoyalBlue;
            this.mLinkLabelKnowledgeBase.Name = "mLinkLabelKnowledgeBase";
            this.mLinkLabelKnowledgeBase.TabStop = true;
            this.mLinkLabelKnowledgeBase.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.mLinkLabelKnowledgeBase.Click += new System.EventHandler(this.mLinkLabelKnowledgeBase_Click);
            // 
            // mUltraLabelHilfetext2
            // 
            resources.ApplyResources(this.mUltraLabelHilfetext2, "mUltraLabelHilfetext2");
            this.mUltraLabelHilfetext2.Name = "mUltraLabelHilfetext2";
            // 
            // mUltraLabelHilfetext1
            // 
            resources.ApplyResources(this.mUltraLabelHilfetext1, "mUltraLabelHilfetext1");
            this.mUltraLabelHilfetext1.Name = "mUltraLabelHilfetext1";
            // 
            // mButtonAbbruch
            // 
            resources.ApplyResources(this.mButtonAbbruch, "mButtonAbbruch");
            this.mButtonAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonAbbruch.Name = "mButtonAbbruch";
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.Name = "mButtonOK";
            this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBox1.Controls.Add(this.mUltraTabControl);
            this.ultraGroupBox1.Controls.Add(this.mUltraGroupBoxBottom);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // mUltraTabControl
            // 
            this.mUltraTabControl.AllowTabClosing = false;
            resources.ApplyResources(this.mUltraTabControl, "mUltraTabControl");
            this.mUltraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mUltraTabControl.Controls.Add(this.ultraTabPageControl1);
            this.mUltraTabControl.Controls.Add(this.ultraTabPageControl2);
            this.mUltraTabControl.Controls.Add(this.ultraTabPageControl3);
            this.mUltraTabControl.Name = "mUltraTabControl";
            this.mUltraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            appearance5.Image = global::Cytanex.TimeSafeLeistungserfassung.Properties.Resources.datenbanksichern_16;
            ultraTab2.Appearance = appearance5;
            ultraTab2.Key = "Verbindung";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            appearance6.Image = global::Cytanex.TimeSafeLeistungserfassung.Properties.Resources.mitarbeiter_16;
            ultraTab1.Appearance = appearance6;
            ultraTab1.Key = mTabKeyVerfügbarkeit;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            appearance7.Image = global::Cytanex.TimeSafeLeistungserfassung.Properties.Resources.hilfe_16;
            ultraTab3.Appearance = appearance7;
            ultraTab3.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            this.mUltraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab1,
            ultraTab3});
            this.mUltraTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.mUltraTabControl_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // mUltraGroupBoxBottom
            // 
            this.mUltraGroupBoxBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.mUltraGroupBoxBottom.Controls.Add(this.mButtonOK);
            this.mUltraGroupBoxBottom.Controls.Add(this.mButtonAbbruch);
            resources.ApplyResources(this.mUltraGroupBoxBottom, "mUltraGroupBoxBottom");
            this.mUltraGroupBoxBottom.Name = "mUltraGroupBoxBottom";
            // 
            // DBVerbindung
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonAbbruch;
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DBVerbindung";
            this.Load += new System.EventHandler(this.DBVerbindung_Load);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextMandant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSQLServerAnmeldung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSQLPasswort)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextDatenbankverbindungsdatei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSpeicherort)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mUltraTabControl)).EndInit();
            this.mUltraTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mUltraGroupBoxBottom)).EndInit();
            this.mUltraGroupBoxBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public DBVerbindung(Cytanex.TimeSafeLeistungserfassung.Common.DatenbankverbindungParameter pDBVerbindung, bool pAllgemeineVerbindung, string pDatenbankverbindungsdatei, bool pErzeugeDatenbank)
        {
            InitializeComponent();
            mDBVerbindung = pDBVerbindung;
            mAllgemeineVerbindung = pAllgemeineVerbindung;
            mDatenbankverbindungsdatei = pDatenbankverbindungsdatei;
            mErzeugeDatenbank = pErzeugeDatenbank;
            // ComboBox Items vorher löschen (Vorbelegungen aus Designtime löschen)
            mComboSQLServer.Items.Clear();
            mComboSQLServer.Items.Add(Properties.Strings.ComboBoxEintragSuchen);
            mComboDatenbanken.Items.Clear();
            mComboDatenbanken.Items.Add(Properties.Strings.ComboBoxEintragSuchen);
        }

        public static System.Windows.Forms.DialogResult _Anzeigen(Form pBesitzer, ref Cytanex.TimeSafeLeistungserfassung.Common.DatenbankverbindungParameter pDBVerbindung, ref bool pAllgemeineVerbindung, ref string pDatenbankverbindungsdatei, bool pErzeugeDatenbank, string pInfo, string pTitel)
        {
            using DBVerbindung lDialog = new DBVerbindung(pDBVerbindung, pAllgemeineVerbindung, pDatenbankverbindungsdatei, pErzeugeDatenbank);
            lDialog.Text = pTitel;
            lDialog.mUltraLabelHilfetext1.Text = string.Format(lDialog.mUltraLabelHilfetext1.Text, Cytanex.TimeSafeLeistungserfassung.Common.Konstanten.ProduktName);
            lDialog.mUltraLabelHilfetext2.Text = string.Format(lDialog.mUltraLabelHilfetext2.Text, Cytanex.TimeSafeLeistungserfassung.Common.Konstanten.ProduktName);
            lDialog.mLinkLabelKnowledgeBase.Text = string.Format(lDialog.mLinkLabelKnowledgeBase.Text, Cytanex.TimeSafeLeistungserfassung.Common.Konstanten.ProduktName);
            lDialog.ShowDialog(pBesitzer);
            pDBVerbindung = lDialog.mDBVerbindung;
            pAllgemeineVerbindung = lDialog.mAllgemeineVerbindung;
            pDatenbankverbindungsdatei = lDialog.mDatenbankverbindungsdatei;
            return lDialog.DialogResult;
        }

        public static bool _DBVerbindungEditieren(Form pBesitzer, ref Cytanex.TimeSafeLeistungserfassung.Common.Datenbankverbindung pDatenbankverbindung, string pMeldung, string pTitel)
        {
            string lVorherigeVerbindung = pDatenbankverbindung.ConnectionString;
            bool lAllgemeineVerbindung = pDatenbankverbindung.IstAllgemeineVerbindung;
            string lDatenbankverbindungsdatei = pDatenbankverbindung.KonfigurationsDatei;

            Cytanex.TimeSafeLeistungserfassung.Common.DatenbankverbindungParameter lSQLConnectionString = new Cytanex.TimeSafeLeistungserfassung.Common.DatenbankverbindungParameter(pDatenbankverbindung.ConnectionString);

            bool lVerbindungsdialogErneutZeigen = true;
            while (lVerbindungsdialogErneutZeigen)
            {
                System.Windows.Forms.DialogResult lResult = DBVerbindung._Anzeigen(pBesitzer, ref lSQLConnectionString, ref lAllgemeineVerbindung, ref lDatenbankverbindungsdatei, false, pMeldung, pTitel);
                if (lResult == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        pBesitzer.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik.BcSpeicher.TesteVerbindung(lSQLConnectionString.ConnectionString, true);
                        pDatenbankverbindung.ConnectionString = lSQLConnectionString.ConnectionString;
                        pDatenbankverbindung.IstAllgemeineVerbindung = lAllgemeineVerbindung;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        pBesitzer.Cursor = System.Windows.Forms.Cursors.Default;
                        ExceptionBehandlung.Anzeigen(ex);
                    }
                    finally
                    {
                        pBesitzer.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
                else
                {// bei Abbruch
                    lVerbindungsdialogErneutZeigen = false;
                    pDatenbankverbindung.ConnectionString = lVorherigeVerbindung;
                }
            }
            return false;
        }


        private void mWahlSQLServerSicherheit_CheckedChanged(object sender, EventArgs e)
        {
            mLabelSQLPasswort.Enabled = mWahlSQLServerSicherheit.Checked;
            mTextSQLPasswort.ReadOnly = !mWahlSQLServerSicherheit.Checked;
            mLabelSQLServerAnmeldung.Enabled = mWahlSQLServerSicherheit.Checked;
            mTextSQLServerAnmeldung.ReadOnly = !mWahlSQLServerSicherheit.Checked;
        }

        private void DBVerbindung_Load(object sender, EventArgs e)
        {
            mComboSQLServer.Text = mDBVerbindung.ServerName;
            mComboSQLServer.Items.Clear();
            mComboDatenbanken.Text = mDBVerbindung.DatenbankName;
            mComboDatenbanken.Items.Clear();

            mWahlIntegrierteSicherheit.Checked = mDBVerbindung.VertrauteVerbindung;
            mWahlSQLServerSicherheit.Checked = !mWahlIntegrierteSicherheit.Checked;

            mTextSQLServerAnmeldung.Text = mDBVerbindung.Benutzername;
            mTextSQLPasswort.Text = mDBVerbindung.Passwort;

            mLabelInfoAllgemeineWahl.Text = string.Format(mLabelInfoAllgemeineWahl.Text, Common.Datenbankverbindung.SpeicherpfadAllgemeineVerbindung);
            string strUserName = Environment.UserDomainName + @"\" + Environment.UserName;
            mLabelInfoPersönlicheVerbindung.Text = string.Format(mLabelInfoPersönlicheVerbindung.Text, strUserName);
            mTextSpeicherort.Text = string.Empty;
            mTextDatenbankverbindungsdatei.Text = string.Empty;

            if (mErzeugeDatenbank)
            {// bei Datenbankerzeugung
                mLabelInfoDatenbankauswahl.Text = Properties.Strings.DbVerbindungDatenbanknameEingeben;
                mButtonVerbindungTesten.Visible = false; // Verbindungstest macht keinen Sinn, da es die Datenbank noch nicht gibt
                mTextDatenbankverbindungsdatei.ReadOnly = false; // Datenbankverbindungsdateiname muss editierbar sein.
                mUltraLabelMandant.Visible = mTextMandant.Visible = false;
                mUltraLabelInfoNeueDatenbank.Visible = true;
            }

            mWahlAllgemeineDatenbankverbindung.Enabled = HatSchreibrecht(Common.Datenbankverbindung.SpeicherpfadAllgemeineVerbindung);
        }

        private bool HatSchreibrecht(string pVerzeichnis)
        {

            try
            {
                using (System.IO.File.Create(System.IO.Path.Combine(pVerzeichnis, "TimeSafeAccessTestFile.txt")))
                {

                }

                System.IO.File.Delete(System.IO.Path.Combine(pVerzeichnis, "TimeSafeAccessTestFile.txt"));
                return true;
            }
            catch (System.Exception ex) when (ex is System.UnauthorizedAccessException || ex is System.IO.IOException)
            {

                return false;
            }

        }

        private void mButtonOK_Click(object sender, EventArgs e)
        {
            if (mWahlAllgemeineDatenbankverbindung.Checked || mWahlPersönlicheDatenbankverbindung.Checked)
            {
                bool dbVerbindungGetestet = false;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    ÜbernehmeVerbindungsoptionen();
                    mAllgemeineVerbindung = mWahlAllgemeineDatenbankverbindung.Checked;

                    if (mErzeugeDatenbank)
                    {
                        this.mDatenbankverbindungsdatei = System.IO.Path.Combine(mTextSpeicherort.Text, mTextDatenbankverbindungsdatei.Text);

                        if (Common.Datenbankverbindung.IstGültigerKonfigurationsdateiname(this.mDatenbankverbindungsdatei))
                        {
                            // auf Existenz der Konfigurationsdatei prüfen
                            if (System.IO.File.Exists(this.mDatenbankverbindungsdatei))
                            {
                                MsgBoxJaNeinAntwort lResult = Meldungen.ZeigeJaNeinMeldung(this, Properties.Strings.DbVerbindungDatenbankverbindungsdateiExistiertBereits);
                                if (lResult != MsgBoxJaNeinAntwort.Ja)
                                {
                                    return;
                                }
                            }
                        }
                        else
                        {
                            string lMeldung = string.Format(Properties.Strings.DbVerbindungUngültigerDatenbankverbindungsdateiname, Common.Datenbankverbindung.KonfigurationsdateinamePräfix, Common.Datenbankverbindung.Konfigurationsdateiendung);
                            Meldungen.ZeigeInfoMeldung(this, lMeldung);
                            return;
                        }
                    }
                    else
                    {
                        // Prüfung auf Erreichbarkeit der Datenbank
                        Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik.BcSpeicher.TesteVerbindung(mDBVerbindung.ConnectionString, false);
                        dbVerbindungGetestet = true;
                        Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik.BcLizenzKey.LiefereLizenzInformation(mDBVerbindung.ConnectionString, true);
                        
                        mDatenbankverbindungsdatei = System.IO.Path.Combine(mTextSpeicherort.Text, mTextDatenbankverbindungsdatei.Text);
                    }
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Cytanex.TimeSafeLeistungserfassung.Common.Exceptions.DatenbankException ex)
                {
                    if (dbVerbindungGetestet)
                    {
                        Meldungen.ZeigeInfoMeldung(this, Properties.Strings.DbVerbindungVerbindungstestErfolgreichAberKeineTimeSafeDB);
                    }
                    else
                    {
                        Meldungen.ZeigeBusExceptionMeldung(this, ex);
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                Meldungen.ZeigeInfoMeldung(this, Properties.Strings.DbVerbindungVerfügbarkeitPrüfen);
                mUltraTabControl.SelectedTab = mUltraTabControl.Tabs[mTabKeyVerfügbarkeit];
                mWahlAllgemeineDatenbankverbindung.Checked = true;
            }
        }

        private void mComboSQLServer_DropDown(object sender, EventArgs e)
        {
            if (mVerfügbareSqlServerGeladen)
            {
                return;
            }
            FülleVerfügbareSqlServerAb();
        }

        private void FülleVerfügbareDatenbankenAb()
        {
            this.Cursor = Cursors.WaitCursor;
            ÜbernehmeVerbindungsoptionen();
            mDBVerbindung.DatenbankName = "postgres"; // postgres immer vorhanden auch wenn TimeSafeDB noch nicht erzeugt wurde
            try
            {
                mComboDatenbanken.Items.Clear();
                Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik.BcSpeicher.TesteVerbindung(this.mDBVerbindung.ConnectionString, false);
                using (Npgsql.NpgsqlConnection lSqlConnection = new Npgsql.NpgsqlConnection(this.mDBVerbindung.ConnectionString))
                {
                    lSqlConnection.Open();
                    System.Data.DataTable lDataTable = lSqlConnection.GetSchema("Databases");
                    lSqlConnection.Close();
                    foreach (System.Data.DataRow lRow in lDataTable.Rows)
                    {
                        mComboDatenbanken.Items.Add(lRow["database_name"].ToString());
                    }
                }
            }
            catch (Cytanex.TimeSafeLeistungserfassung.Common.Exceptions.DatenbankException ex)
            {
                Meldungen.ZeigeBusExceptionMeldung(this, ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void FülleVerfügbareSqlServerAb()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                mComboSQLServer.Items.Clear();
                System.Data.DataTable lDataTable = Microsoft.SqlServer.Management.Smo.SmoApplication.EnumAvailableSqlServers(false);
                if (lDataTable.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow lRow in lDataTable.Rows)
                    {
                        mComboSQLServer.Items.Add(lRow["Name"]);
                    }
                }
                mVerfügbareSqlServerGeladen = true;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void mButtonAktualisieren_Click(object sender, EventArgs e)
        {
            FülleVerfügbareSqlServerAb();
        }

        private void mComboDatenbanken_DropDown(object sender, EventArgs e)
        {
            if (mErzeugeDatenbank)
            {
                return;
            }
            FülleVerfügbareDatenbankenAb();
        }

        private void mButtonVerbindungTesten_Click(object sender, EventArgs e)
        {
            bool dbVerbindungGetestet = false;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ÜbernehmeVerbindungsoptionen();
                Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik.BcSpeicher.TesteVerbindung(mDBVerbindung.ConnectionString, false);
                
                dbVerbindungGetestet = true;
                var lLizenzinformation = Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik.BcLizenzKey.LiefereLizenzInformation(mDBVerbindung.ConnectionString, true);
                mTextMandant.Text = lLizenzinformation.KundenName;
                Meldungen.ZeigeInfoMeldung(this, Properties.Strings.DbVerbindungVerbindungstestErfolgreich);
            }
            catch (Cytanex.TimeSafeLeistungserfassung.Common.Exceptions.DatenbankException ex)
            {
                mTextMandant.Text = Properties.Strings.DbVerbindungAngabeNichtMöglichUngültigeVerbindung;
                if (dbVerbindungGetestet)
                {
                    Meldungen.ZeigeInfoMeldung(this, Properties.Strings.DbVerbindungVerbindungstestErfolgreichAberKeineTimeSafeDB);
                }
                else
                {
                    Meldungen.ZeigeBusExceptionMeldung(this, ex);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void mUltraTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            if (e.Tab.Key == mTabKeyVerfügbarkeit)
            {
                AktualisiereSpeicherort();
            }
        }

        private void AktualisiereSpeicherort()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (mWahlAllgemeineDatenbankverbindung.Checked || mWahlPersönlicheDatenbankverbindung.Checked)
                {
                    ÜbernehmeVerbindungsoptionen();
                    string lDateivorschlag = string.Empty;
                    if (mErzeugeDatenbank)
                    {
                        if (string.IsNullOrWhiteSpace(mTextDatenbankverbindungsdatei.Text))
                        {
                            // Vorschlag für den Speicherort bilden.
                            // Neuen Konfigurationsdatei bilden
                            lDateivorschlag = string.Format("{0}{1}{2}", Common.Datenbankverbindung.KonfigurationsdateinamePräfix, mDBVerbindung.DatenbankName, Common.Datenbankverbindung.Konfigurationsdateiendung);
                            // Speicherung für globale od. persönliche Nutzung
                            lDateivorschlag = Common.Datenbankverbindung.BildeKonfigurationsdateiname(lDateivorschlag, mWahlAllgemeineDatenbankverbindung.Checked);
                        }
                        else
                        {
                            lDateivorschlag = Common.Datenbankverbindung.BildeKonfigurationsdateiname(mTextDatenbankverbindungsdatei.Text, mWahlAllgemeineDatenbankverbindung.Checked);
                        }
                    }
                    else
                    {
                        Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik.BcSpeicher.TesteVerbindung(this.mDBVerbindung.ConnectionString, true);
                        var lDatenbankverbindungManager = new Common.DatenbankverbindungsManager(true, "");
                        if (lDatenbankverbindungManager.ExistiertVerbindungsdatei(this.mDBVerbindung.ConnectionString, mWahlAllgemeineDatenbankverbindung.Checked))
                        {
                            var lDatenbankverbindung = lDatenbankverbindungManager.LiefereDatenbankverbindung(this.mDBVerbindung.ConnectionString, mWahlAllgemeineDatenbankverbindung.Checked);
                            lDateivorschlag = lDatenbankverbindung.Dateiname;
                        }
                        else
                        {
                            var lLizenzInformation = Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik.BcLizenzKey.LiefereLizenzInformation(mDBVerbindung.ConnectionString, true);
                            lDateivorschlag = Common.Datenbankverbindung.BildeKonfigurationsdateiname(lLizenzInformation, mWahlAllgemeineDatenbankverbindung.Checked);
                        }
                    }
                    System.IO.FileInfo lFileInfo = new System.IO.FileInfo(lDateivorschlag);
                    mTextSpeicherort.Text = lFileInfo.DirectoryName;
                    mTextDatenbankverbindungsdatei.Text = lFileInfo.Name;
                }
                else
                {
                    mTextSpeicherort.Text = string.Empty;
                    mTextDatenbankverbindungsdatei.Text = string.Empty;
                }
            }
            catch (Cytanex.TimeSafeLeistungserfassung.Common.Exceptions.DatenbankException)
            {
                mTextSpeicherort.Text = Properties.Strings.DbVerbindungAngabeNichtMöglichUngültigeVerbindung;
                mTextDatenbankverbindungsdatei.Text = Properties.Strings.DbVerbindungAngabeNichtMöglichUngültigeVerbindung;
            }
            finally
            {
                mToolTipSpeicherort.SetToolTip(mTextSpeicherort, mTextSpeicherort.Text);
                mToolTipSpeicherort.SetToolTip(mTextDatenbankverbindungsdatei, mTextDatenbankverbindungsdatei.Text);
                this.Cursor = Cursors.Default;
            }
        }

        private void ÜbernehmeVerbindungsoptionen()
        {
            mDBVerbindung.ServerName = mComboSQLServer.Text;
            mDBVerbindung.DatenbankName = mComboDatenbanken.Text;
            mDBVerbindung.VertrauteVerbindung = mWahlIntegrierteSicherheit.Checked;
            mDBVerbindung.Benutzername = mTextSQLServerAnmeldung.Text;
            mDBVerbindung.Passwort = mTextSQLPasswort.Text;
        }

        private void mWahlAllgemeineDatenbankverbindung_CheckedChanged(object sender, EventArgs e)
        {
            AktualisiereSpeicherort();
        }

        private void mTextDatenbankverbindungsdatei_TextChanged(object sender, EventArgs e)
        {
            mToolTipSpeicherort.SetToolTip(mTextDatenbankverbindungsdatei, mTextDatenbankverbindungsdatei.Text);
        }

        private void mLinkLabelKnowledgeBase_Click(object sender, EventArgs e)
        {
            string lURL = Cytanex.TimeSafeLeistungserfassung.Common.HilfsFunktionen.BildeURLKnowledgeBaseArtikel(24);
            Cytanex.TimeSafeLeistungserfassung.Common.HilfsFunktionen.StarteProgrammZuDatei(lURL, null);
        }
    }
}
