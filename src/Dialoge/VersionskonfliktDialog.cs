/*
 * Shows a modal notice about a version conflict with a message from the caller and a link to a
 * knowledge base article. Anzeigen fills the texts, shows the dialog and disposes of it once it
 * closes.
 */
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge
{
	public class VersionskonfliktDialog : BasisDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.LinkLabel mLinkLabelKBArtikel;
		private Infragistics.Win.Misc.UltraGroupBox mUltraGroupBoxHintergrund;
		private Infragistics.Win.Misc.UltraLabel mUltraLabelTitel;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Infragistics.Win.Misc.UltraLabel mUltraLabelInfo;
		private System.Windows.Forms.PictureBox mPictureboxInfoLabels;
		
		public VersionskonfliktDialog()
		{
			InitializeComponent();
		}

		public static System.Windows.Forms.DialogResult Anzeigen(BasisDialog pBesitzer, string pMeldung)
		{
			// The using declaration disposes of the dialog after ShowDialog returns. The OK button
			// closes it with OK.
			using var vDialog = new VersionskonfliktDialog();
			
			vDialog.mUltraLabelInfo.Text = pMeldung;
			// The link text is a format string whose placeholder receives the label of article
			// 494, the article the click handler opens.
			vDialog.mLinkLabelKBArtikel.Text = string.Format(vDialog.mLinkLabelKBArtikel.Text, "KB0494");
			
			return vDialog.ShowDialog(pBesitzer);
		}

		private void mLinkLabelKBArtikel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Common.HilfsFunktionen.StarteProgrammZuDatei(Common.HilfsFunktionen.BildeURLKnowledgeBaseArtikel(494), null);
		}

		public override bool IstDetailDialog => false;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionskonfliktDialog));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.mLinkLabelKBArtikel = new System.Windows.Forms.LinkLabel();
            this.mUltraGroupBoxHintergrund = new Infragistics.Win.Misc.UltraGroupBox();
            this.mPictureboxInfoLabels = new System.Windows.Forms.PictureBox();
            this.mUltraLabelTitel = new Infragistics.Win.Misc.UltraLabel();
            this.mUltraLabelInfo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.mUltraGroupBoxHintergrund)).BeginInit();
            this.mUltraGroupBoxHintergrund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureboxInfoLabels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // mLinkLabelKBArtikel
            // 
            this.mLinkLabelKBArtikel.ActiveLinkColor = System.Drawing.Color.RoyalBlue;
            this.mLinkLabelKBArtikel.BackColor = System.Drawing.Color.Transparent;
            this.mLinkLabelKBArtikel.DisabledLinkColor = System.Drawing.Color.RoyalBlue;
            resources.ApplyResources(this.mLinkLabelKBArtikel, "mLinkLabelKBArtikel");
            this.mLinkLabelKBArtikel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.mLinkLabelKBArtikel.LinkColor = System.Drawing.Color.RoyalBlue;
            this.mLinkLabelKBArtikel.Name = "mLinkLabelKBArtikel";
            this.mLinkLabelKBArtikel.TabStop = true;
            this.mLinkLabelKBArtikel.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            this.mLinkLabelKBArtikel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkLabelKBArtikel_LinkClicked);
            // 
            // mUltraGroupBoxHintergrund
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(232)))), ((int)(((byte)(245)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.mUltraGroupBoxHintergrund.Appearance = appearance1;
            this.mUltraGroupBoxHintergrund.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3;
            this.mUltraGroupBoxHintergrund.Controls.Add(this.mPictureboxInfoLabels);
            this.mUltraGroupBoxHintergrund.Controls.Add(this.mLinkLabelKBArtikel);
            this.mUltraGroupBoxHintergrund.Controls.Add(this.mUltraLabelTitel);
            this.mUltraGroupBoxHintergrund.Controls.Add(this.mUltraLabelInfo);
            this.mUltraGroupBoxHintergrund.Controls.Add(this.ultraButton1);
            this.mUltraGroupBoxHintergrund.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.mUltraGroupBoxHintergrund, "mUltraGroupBoxHintergrund");
            this.mUltraGroupBoxHintergrund.Name = "mUltraGroupBoxHintergrund";
            this.mUltraGroupBoxHintergrund.UseAppStyling = false;
            // 
            // mPictureboxInfoLabels
            // 
            this.mPictureboxInfoLabels.BackColor = System.Drawing.Color.Transparent;
            this.mPictureboxInfoLabels.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mPictureboxInfoLabels.Image = global::Cytanex.TimeSafeLeistungserfassung.Properties.Resources.knowledgebase_16;
            resources.ApplyResources(this.mPictureboxInfoLabels, "mPictureboxInfoLabels");
            this.mPictureboxInfoLabels.Name = "mPictureboxInfoLabels";
            this.mPictureboxInfoLabels.TabStop = false;
            // 
            // mUltraLabelTitel
            // 
            appearance8.ForeColor = System.Drawing.Color.DimGray;
            this.mUltraLabelTitel.Appearance = appearance8;
            resources.ApplyResources(this.mUltraLabelTitel, "mUltraLabelTitel");
            this.mUltraLabelTitel.Name = "mUltraLabelTitel";
            // 
            // mUltraLabelInfo
            // 
            appearance5.ForeColor = System.Drawing.Color.DimGray;
            this.mUltraLabelInfo.Appearance = appearance5;
            resources.ApplyResources(this.mUltraLabelInfo, "mUltraLabelInfo");
            this.mUltraLabelInfo.Name = "mUltraLabelInfo";
            // 
            // ultraButton1
            // 
            this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.ultraButton1, "ultraButton1");
            this.ultraButton1.Name = "ultraButton1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Cytanex.TimeSafeLeistungserfassung.Properties.Resources.logo_timesafe_ohne_claim;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // VersionskonfliktDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.mUltraGroupBoxHintergrund);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionskonfliktDialog";
            ((System.ComponentModel.ISupportInitialize)(this.mUltraGroupBoxHintergrund)).EndInit();
            this.mUltraGroupBoxHintergrund.ResumeLayout(false);
            this.mUltraGroupBoxHintergrund.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureboxInfoLabels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
