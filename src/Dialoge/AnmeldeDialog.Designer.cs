namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge
{
    partial class AnmeldeDialog
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Infragistics.Win.Misc.UltraButton mButtonOK;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextBenutzername;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextPasswort;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mUltraCheckEditorZeichenAnzeigen;
        private System.Windows.Forms.PictureBox mIconAnmelden;
        private Infragistics.Win.Misc.UltraGroupBox mUltraGroupBox;
        private Infragistics.Win.Misc.UltraLabel mLabelPasswort;
        private Infragistics.Win.Misc.UltraLabel mLabelBenutzername;
        private Infragistics.Win.Misc.UltraLabel mLabelMandant;
        private Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.ComboBoxListenObjekt mComboMandant;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button mButtonDebugDBVerbindung;
        private Infragistics.Win.Misc.UltraButton mButtonAnmeldenMitMicrosoft;
        private Infragistics.Win.Misc.UltraLabel mLabelTrenner;
        private Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.HorizontaleLinie mHorizontaleLinieODERLinks;
        private Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.HorizontaleLinie mHorizontaleLinieODERRechts;
        private Infragistics.Win.Misc.UltraLabel mLabelInfoAnmeldung;
        private System.Windows.Forms.LinkLabel mLinkLabelHilfeAnmeldung;
        private System.Windows.Forms.LinkLabel mLinkLabelZurück;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnmeldeDialog));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("IListenObjekt", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ValueMember");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DisplayMember");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
            this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.mTextBenutzername = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mTextPasswort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mUltraCheckEditorZeichenAnzeigen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mIconAnmelden = new System.Windows.Forms.PictureBox();
            this.mUltraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.mLinkLabelZurück = new System.Windows.Forms.LinkLabel();
            this.mLinkLabelHilfeAnmeldung = new System.Windows.Forms.LinkLabel();
            this.mLabelInfoAnmeldung = new Infragistics.Win.Misc.UltraLabel();
            this.mHorizontaleLinieODERRechts = new Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.HorizontaleLinie();
            this.mHorizontaleLinieODERLinks = new Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.HorizontaleLinie();
            this.mButtonAnmeldenMitMicrosoft = new Infragistics.Win.Misc.UltraButton();
            this.mLabelTrenner = new Infragistics.Win.Misc.UltraLabel();
            this.mComboMandant = new Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.ComboBoxListenObjekt();
            this.mLabelPasswort = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelBenutzername = new Infragistics.Win.Misc.UltraLabel();
            this.mButtonDebugDBVerbindung = new System.Windows.Forms.Button();
            this.mLabelMandant = new Infragistics.Win.Misc.UltraLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mTextBenutzername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextPasswort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mUltraCheckEditorZeichenAnzeigen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIconAnmelden)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mUltraGroupBox)).BeginInit();
            this.mUltraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mComboMandant)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.Name = "mButtonOK";
            this.toolTip1.SetToolTip(this.mButtonOK, resources.GetString("mButtonOK.ToolTip"));
            this.mButtonOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
            // 
            // mTextBenutzername
            // 
            resources.ApplyResources(this.mTextBenutzername, "mTextBenutzername");
            this.mTextBenutzername.MaxLength = 250;
            this.mTextBenutzername.Name = "mTextBenutzername";
            this.toolTip1.SetToolTip(this.mTextBenutzername, resources.GetString("mTextBenutzername.ToolTip"));
            this.mTextBenutzername.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mTextBenutzername_KeyDown);
            this.mTextBenutzername.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mTextBenutzername_KeyUp);
            // 
            // mTextPasswort
            // 
            resources.ApplyResources(this.mTextPasswort, "mTextPasswort");
            this.mTextPasswort.MaxLength = 250;
            this.mTextPasswort.Name = "mTextPasswort";
            this.mTextPasswort.PasswordChar = '*';
            this.toolTip1.SetToolTip(this.mTextPasswort, resources.GetString("mTextPasswort.ToolTip"));
            this.mTextPasswort.Enter += new System.EventHandler(this.mTextPasswort_Enter);
            this.mTextPasswort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mTextPasswort_KeyDown);
            // 
            // mUltraCheckEditorZeichenAnzeigen
            // 
            resources.ApplyResources(this.mUltraCheckEditorZeichenAnzeigen, "mUltraCheckEditorZeichenAnzeigen");
            this.mUltraCheckEditorZeichenAnzeigen.BackColor = System.Drawing.Color.Transparent;
            this.mUltraCheckEditorZeichenAnzeigen.BackColorInternal = System.Drawing.Color.Transparent;
            this.mUltraCheckEditorZeichenAnzeigen.Name = "mUltraCheckEditorZeichenAnzeigen";
            this.toolTip1.SetToolTip(this.mUltraCheckEditorZeichenAnzeigen, resources.GetString("mUltraCheckEditorZeichenAnzeigen.ToolTip"));
            this.mUltraCheckEditorZeichenAnzeigen.CheckedValueChanged += new System.EventHandler(this.mUltraCheckEditorZeichenAnzeigen_CheckedValueChanged);
            // 
            // mIconAnmelden
            // 
            resources.ApplyResources(this.mIconAnmelden, "mIconAnmelden");
            this.mIconAnmelden.BackColor = System.Drawing.Color.Transparent;
            this.mIconAnmelden.Image = global::Cytanex.TimeSafeLeistungserfassung.Properties.Resources.lock_48;
            this.mIconAnmelden.Name = "mIconAnmelden";
            this.mIconAnmelden.TabStop = false;
            this.toolTip1.SetToolTip(this.mIconAnmelden, resources.GetString("mIconAnmelden.ToolTip"));
            // 
            // mUltraGroupBox
            // 
            resources.ApplyResources(this.mUltraGroupBox, "mUltraGroupBox");
            this.mUltraGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.mUltraGroupBox.Controls.Add(this.mLinkLabelZurück);
            this.mUltraGroupBox.Controls.Add(this.mLinkLabelHilfeAnmeldung);
            this.mUltraGroupBox.Controls.Add(this.mLabelInfoAnmeldung);
            this.mUltraGroupBox.Controls.Add(this.mHorizontaleLinieODERRechts);
            this.mUltraGroupBox.Controls.Add(this.mHorizontaleLinieODERLinks);
            this.mUltraGroupBox.Controls.Add(this.mButtonAnmeldenMitMicrosoft);
            this.mUltraGroupBox.Controls.Add(this.mLabelTrenner);
            this.mUltraGroupBox.Controls.Add(this.mComboMandant);
            this.mUltraGroupBox.Controls.Add(this.mLabelPasswort);
            this.mUltraGroupBox.Controls.Add(this.mLabelBenutzername);
            this.mUltraGroupBox.Controls.Add(this.mIconAnmelden);
            this.mUltraGroupBox.Controls.Add(this.mUltraCheckEditorZeichenAnzeigen);
            this.mUltraGroupBox.Controls.Add(this.mTextPasswort);
            this.mUltraGroupBox.Controls.Add(this.mTextBenutzername);
            this.mUltraGroupBox.Controls.Add(this.mButtonOK);
            this.mUltraGroupBox.Controls.Add(this.mButtonDebugDBVerbindung);
            this.mUltraGroupBox.Controls.Add(this.mLabelMandant);
            this.mUltraGroupBox.Name = "mUltraGroupBox";
            this.toolTip1.SetToolTip(this.mUltraGroupBox, resources.GetString("mUltraGroupBox.ToolTip"));
            // 
            // mLinkLabelZurück
            // 
            resources.ApplyResources(this.mLinkLabelZurück, "mLinkLabelZurück");
            this.mLinkLabelZurück.Name = "mLinkLabelZurück";
            this.mLinkLabelZurück.TabStop = true;
            this.toolTip1.SetToolTip(this.mLinkLabelZurück, resources.GetString("mLinkLabelZurück.ToolTip"));
            this.mLinkLabelZurück.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkLabelZurück_LinkClicked);
            // 
            // mLinkLabelHilfeAnmeldung
            // 
            resources.ApplyResources(this.mLinkLabelHilfeAnmeldung, "mLinkLabelHilfeAnmeldung");
            this.mLinkLabelHilfeAnmeldung.Name = "mLinkLabelHilfeAnmeldung";
            this.mLinkLabelHilfeAnmeldung.TabStop = true;
            this.toolTip1.SetToolTip(this.mLinkLabelHilfeAnmeldung, resources.GetString("mLinkLabelHilfeAnmeldung.ToolTip"));
            this.mLinkLabelHilfeAnmeldung.Click += new System.EventHandler(this.mLinkLabelHilfeAnmeldung_Click);
            this.mLinkLabelHilfeAnmeldung.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.mLinkLabelHilfeAnmeldung_PreviewKeyDown);
            // 
            // mLabelInfoAnmeldung
            // 
            resources.ApplyResources(this.mLabelInfoAnmeldung, "mLabelInfoAnmeldung");
            this.mLabelInfoAnmeldung.Name = "mLabelInfoAnmeldung";
            this.toolTip1.SetToolTip(this.mLabelInfoAnmeldung, resources.GetString("mLabelInfoAnmeldung.ToolTip"));
            // 
            // mHorizontaleLinieODERRechts
            // 
            resources.ApplyResources(this.mHorizontaleLinieODERRechts, "mHorizontaleLinieODERRechts");
            this.mHorizontaleLinieODERRechts.BackColor = System.Drawing.Color.CornflowerBlue;
            this.mHorizontaleLinieODERRechts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mHorizontaleLinieODERRechts.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.mHorizontaleLinieODERRechts.Name = "mHorizontaleLinieODERRechts";
            this.toolTip1.SetToolTip(this.mHorizontaleLinieODERRechts, resources.GetString("mHorizontaleLinieODERRechts.ToolTip"));
            // 
            // mHorizontaleLinieODERLinks
            // 
            resources.ApplyResources(this.mHorizontaleLinieODERLinks, "mHorizontaleLinieODERLinks");
            this.mHorizontaleLinieODERLinks.BackColor = System.Drawing.Color.CornflowerBlue;
            this.mHorizontaleLinieODERLinks.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mHorizontaleLinieODERLinks.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.mHorizontaleLinieODERLinks.Name = "mHorizontaleLinieODERLinks";
            this.toolTip1.SetToolTip(this.mHorizontaleLinieODERLinks, resources.GetString("mHorizontaleLinieODERLinks.ToolTip"));
            // 
            // mButtonAnmeldenMitMicrosoft
            // 
            resources.ApplyResources(this.mButtonAnmeldenMitMicrosoft, "mButtonAnmeldenMitMicrosoft");
            appearance3.Image = global::Cytanex.TimeSafeLeistungserfassung.Properties.Resources.microsoft_icon_16;
            resources.ApplyResources(appearance3, "appearance3");
            this.mButtonAnmeldenMitMicrosoft.Appearance = appearance3;
            this.mButtonAnmeldenMitMicrosoft.Name = "mButtonAnmeldenMitMicrosoft";
            this.toolTip1.SetToolTip(this.mButtonAnmeldenMitMicrosoft, resources.GetString("mButtonAnmeldenMitMicrosoft.ToolTip"));
            this.mButtonAnmeldenMitMicrosoft.Click += new System.EventHandler(this.mButtonAnmeldenMitMicrosoft_Click);
            // 
            // mLabelTrenner
            // 
            resources.ApplyResources(this.mLabelTrenner, "mLabelTrenner");
            appearance4.ForeColor = System.Drawing.Color.CornflowerBlue;
            appearance4.ForeColorDisabled = System.Drawing.Color.CornflowerBlue;
            resources.ApplyResources(appearance4, "appearance4");
            this.mLabelTrenner.Appearance = appearance4;
            this.mLabelTrenner.Name = "mLabelTrenner";
            this.toolTip1.SetToolTip(this.mLabelTrenner, resources.GetString("mLabelTrenner.ToolTip"));
            // 
            // mComboMandant
            // 
            this.mComboMandant._Daten = typeof(Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces.IListenObjekt);
            resources.ApplyResources(this.mComboMandant, "mComboMandant");
            this.mComboMandant.AllowNull = Infragistics.Win.DefaultableBoolean.False;
            this.mComboMandant.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.mComboMandant.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.mComboMandant.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.MinWidth = 311;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.mComboMandant.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mComboMandant.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.mComboMandant.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mComboMandant.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.mComboMandant.DisplayMember = "DisplayMember";
            this.mComboMandant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.mComboMandant.DroppedDown = false;
            this.mComboMandant.FormattingEnabled = false;
            this.mComboMandant.LimitToList = true;
            this.mComboMandant.Name = "mComboMandant";
            this.mComboMandant.SelectedIndex = -1;
            this.mComboMandant.SelectedItem = null;
            this.mComboMandant.SelectedValue = null;
            this.toolTip1.SetToolTip(this.mComboMandant, resources.GetString("mComboMandant.ToolTip"));
            this.mComboMandant.ValueMember = "Instanz";
            this.mComboMandant.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.mComboMandant_BeforeDropDown);
            // 
            // mLabelPasswort
            // 
            resources.ApplyResources(this.mLabelPasswort, "mLabelPasswort");
            this.mLabelPasswort.Name = "mLabelPasswort";
            this.toolTip1.SetToolTip(this.mLabelPasswort, resources.GetString("mLabelPasswort.ToolTip"));
            // 
            // mLabelBenutzername
            // 
            resources.ApplyResources(this.mLabelBenutzername, "mLabelBenutzername");
            this.mLabelBenutzername.Name = "mLabelBenutzername";
            this.toolTip1.SetToolTip(this.mLabelBenutzername, resources.GetString("mLabelBenutzername.ToolTip"));
            // 
            // mButtonDebugDBVerbindung
            // 
            resources.ApplyResources(this.mButtonDebugDBVerbindung, "mButtonDebugDBVerbindung");
            this.mButtonDebugDBVerbindung.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mButtonDebugDBVerbindung.Name = "mButtonDebugDBVerbindung";
            this.mButtonDebugDBVerbindung.TabStop = false;
            this.toolTip1.SetToolTip(this.mButtonDebugDBVerbindung, resources.GetString("mButtonDebugDBVerbindung.ToolTip"));
            this.mButtonDebugDBVerbindung.UseVisualStyleBackColor = false;
            this.mButtonDebugDBVerbindung.Click += new System.EventHandler(this.mButtonDBVerbindung_Click);
            // 
            // mLabelMandant
            // 
            resources.ApplyResources(this.mLabelMandant, "mLabelMandant");
            this.mLabelMandant.Name = "mLabelMandant";
            this.toolTip1.SetToolTip(this.mLabelMandant, resources.GetString("mLabelMandant.ToolTip"));
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // AnmeldeDialog
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mUltraGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AnmeldeDialog";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Shown += new System.EventHandler(this.AnmeldeDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.mTextBenutzername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextPasswort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mUltraCheckEditorZeichenAnzeigen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIconAnmelden)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mUltraGroupBox)).EndInit();
            this.mUltraGroupBox.ResumeLayout(false);
            this.mUltraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mComboMandant)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
