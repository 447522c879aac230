namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge {
  partial class BestehendeOderNeueDBAuswählen {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BestehendeOderNeueDBAuswählen));
      this.mWahlBestehendeDB = new System.Windows.Forms.RadioButton();
      this.mWahlNeueDB = new System.Windows.Forms.RadioButton();
      this.mUltraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.mIcon = new System.Windows.Forms.PictureBox();
      this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
      this.mButtonAbbruch = new Infragistics.Win.Misc.UltraButton();
      ((System.ComponentModel.ISupportInitialize)(this.mUltraGroupBox)).BeginInit();
      this.mUltraGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mIcon)).BeginInit();
      this.SuspendLayout();
      // 
      // mWahlBestehendeDB
      // 
      this.mWahlBestehendeDB.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.mWahlBestehendeDB, "mWahlBestehendeDB");
      this.mWahlBestehendeDB.Checked = true;
      this.mWahlBestehendeDB.Name = "mWahlBestehendeDB";
      this.mWahlBestehendeDB.TabStop = true;
      this.mWahlBestehendeDB.UseVisualStyleBackColor = false;
      // 
      // mWahlNeueDB
      // 
      this.mWahlNeueDB.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.mWahlNeueDB, "mWahlNeueDB");
      this.mWahlNeueDB.Name = "mWahlNeueDB";
      this.mWahlNeueDB.TabStop = true;
      this.mWahlNeueDB.UseVisualStyleBackColor = false;
      // 
      // mUltraGroupBox
      // 
      this.mUltraGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
      this.mUltraGroupBox.Controls.Add(this.ultraLabel1);
      this.mUltraGroupBox.Controls.Add(this.ultraLabel3);
      this.mUltraGroupBox.Controls.Add(this.ultraLabel2);
      this.mUltraGroupBox.Controls.Add(this.mIcon);
      this.mUltraGroupBox.Controls.Add(this.mButtonOK);
      this.mUltraGroupBox.Controls.Add(this.mButtonAbbruch);
      this.mUltraGroupBox.Controls.Add(this.mWahlNeueDB);
      this.mUltraGroupBox.Controls.Add(this.mWahlBestehendeDB);
      resources.ApplyResources(this.mUltraGroupBox, "mUltraGroupBox");
      this.mUltraGroupBox.Name = "mUltraGroupBox";
      // 
      // ultraLabel1
      // 
      resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
      this.ultraLabel1.Name = "ultraLabel1";
      // 
      // ultraLabel3
      // 
      resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
      this.ultraLabel3.Name = "ultraLabel3";
      // 
      // ultraLabel2
      // 
      resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
      this.ultraLabel2.Name = "ultraLabel2";
      // 
      // mIcon
      // 
      this.mIcon.BackColor = System.Drawing.Color.Transparent;
      this.mIcon.Image = global::Cytanex.TimeSafeLeistungserfassung.Properties.Resources.datenbanksichern_32;
      resources.ApplyResources(this.mIcon, "mIcon");
      this.mIcon.Name = "mIcon";
      this.mIcon.TabStop = false;
      // 
      // mButtonOK
      // 
      resources.ApplyResources(this.mButtonOK, "mButtonOK");
      this.mButtonOK.Name = "mButtonOK";
      this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
      // 
      // mButtonAbbruch
      // 
      resources.ApplyResources(this.mButtonAbbruch, "mButtonAbbruch");
      this.mButtonAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.mButtonAbbruch.Name = "mButtonAbbruch";
      // 
      // BestehendeOderNeueDBAuswählen
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.CancelButton = this.mButtonAbbruch;
      this.Controls.Add(this.mUltraGroupBox);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "BestehendeOderNeueDBAuswählen";
      ((System.ComponentModel.ISupportInitialize)(this.mUltraGroupBox)).EndInit();
      this.mUltraGroupBox.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.mIcon)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    internal System.Windows.Forms.RadioButton mWahlBestehendeDB;
    internal System.Windows.Forms.RadioButton mWahlNeueDB;
    private Infragistics.Win.Misc.UltraGroupBox mUltraGroupBox;
    private Infragistics.Win.Misc.UltraButton mButtonOK;
    private Infragistics.Win.Misc.UltraButton mButtonAbbruch;
    private System.Windows.Forms.PictureBox mIcon;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel3;
  }
}
