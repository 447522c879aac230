/*
 * Shows a modal notice about the demo license, filled from the license of a freshly created
 * context. The static Anzeigen builds the dialog, inserts the product name into three texts, and
 * then fills either a record limit with the current count or an expiry date. If the count already
 * exceeds the limit, the dialog is not shown and the caller learns this through the out flag.
 */
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge
{
	public class DemoVersionDialog : BasisDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.LinkLabel mLinkLabelErsteSchritte;
		private Infragistics.Win.Misc.UltraGroupBox mUltraGroupBoxHintergrund;
		private Infragistics.Win.Misc.UltraLabel mUltraLabelTitel;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel mUltraLabelInfo;
		private Infragistics.Win.Misc.UltraLabel mUltraLabelGültigBis;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel mUltraLabelAnzahlLeistungen;
		private System.Windows.Forms.PictureBox mPictureboxInfoLabels;
		
		public DemoVersionDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns OK without showing anything when the limit is exceeded, so callers must read the
		/// out flag to tell that case from a pressed OK button.
		/// </summary>
		public static System.Windows.Forms.DialogResult Anzeigen(BasisDialog pBesitzer, out bool pAnzahlLeistungenLeererDemoKeyErreicht)
		{
			using(Common.Interfaces.IKontext vKontext = Server.DomainLayer.Geschäftslogik.KontextFactory.Neu(UI.UserControls.WinUI.KontextDaten))
			{
				var vDialog = new DemoVersionDialog();
				
				// The texts loaded by InitializeComponent serve as format strings with a
				// placeholder for the product name.
				vDialog.mUltraLabelTitel.Text = string.Format(vDialog.mUltraLabelTitel.Text, Common.Konstanten.ProduktName);
				vDialog.mUltraLabelInfo.Text = string.Format(vDialog.mUltraLabelInfo.Text, Common.Konstanten.ProduktName);
				vDialog.mLinkLabelErsteSchritte.Text = string.Format(vDialog.mLinkLabelErsteSchritte.Text, Common.Konstanten.ProduktName);
				
				// Set before branching so the out parameter is assigned on every path.
				pAnzahlLeistungenLeererDemoKeyErreicht = false;
				
				// With a record limit, the validity label shows the not-limited text and the count
				// label shows the maximum and the current count; otherwise it is the other way
				// round.
				if(vKontext.Lizenz.MaximaleAnzahlLeistungen.HasValue)
				{
					vDialog.mUltraLabelGültigBis.Text = Properties.Strings.DemoschlüsselNichtLimitiert;
					var vAnzahlLeistungen = Server.DomainLayer.Geschäftslogik.BcLeistungen.LiefereAnzahlLeistungen(vKontext);
					vDialog.mUltraLabelAnzahlLeistungen.Text = string.Format(Properties.Strings.DemoschlüsselMaximaleAnzahlLeistungen, vKontext.Lizenz.MaximaleAnzahlLeistungen.Value, vAnzahlLeistungen);	
					// Strictly greater: with a maximum of 100, a count of 100 still shows the
					// dialog, while 101 sets the flag and skips it.
					if(vAnzahlLeistungen > vKontext.Lizenz.MaximaleAnzahlLeistungen.Value)
					{
						pAnzahlLeistungenLeererDemoKeyErreicht = true;
					}
				}
				else
				{
					vDialog.mUltraLabelGültigBis.Text = vKontext.Lizenz.GültigBis.ToString("dd.MM.yyyy");
					vDialog.mUltraLabelAnzahlLeistungen.Text = Properties.Strings.DemoschlüsselNichtLimitiert;
				}
				
				DialogResult vErgebnis;
				if(pAnzahlLeistungenLeererDemoKeyErreicht)
				{
					vErgebnis = DialogResult.OK;
				}
				else
				{
					vErgebnis = vDialog.ShowDialog(pBesitzer);
				}
				
				return vErgebnis;
			}
		}

		private void mLinkLabelErsteSchritte_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Builds the URL of knowledge base article 1 and passes it to the helper that starts a
			// program for it.
			Common.HilfsFunktionen.StarteProgrammZuDatei(Common.HilfsFunktionen.BildeURLKnowledgeBaseArtikel(1), null);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DemoVersionDialog));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.mLinkLabelErsteSchritte = new System.Windows.Forms.LinkLabel();
			this.mUltraGroupBoxHintergrund = new Infragistics.Win.Misc.UltraGroupBox();
			this.mPictureboxInfoLabels = new System.Windows.Forms.PictureBox();
			this.mUltraLabelAnzahlLeistungen = new Infragistics.Win.Misc.UltraLabel();
			this.mUltraLabelGültigBis = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.mUltraLabelTitel = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.mUltraLabelInfo = new Infragistics.Win.Misc.UltraLabel();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.mUltraGroupBoxHintergrund)).BeginInit();
			this.mUltraGroupBoxHintergrund.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPictureboxInfoLabels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// mLinkLabelErsteSchritte
			// 
			this.mLinkLabelErsteSchritte.ActiveLinkColor = System.Drawing.Color.RoyalBlue;
			this.mLinkLabelErsteSchritte.BackColor = System.Drawing.Color.Transparent;
			this.mLinkLabelErsteSchritte.DisabledLinkColor = System.Drawing.Color.RoyalBlue;
			resources.ApplyResources(this.mLinkLabelErsteSchritte, "mLinkLabelErsteSchritte");
			this.mLinkLabelErsteSchritte.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.mLinkLabelErsteSchritte.LinkColor = System.Drawing.Color.RoyalBlue;
			this.mLinkLabelErsteSchritte.Name = "mLinkLabelErsteSchritte";
			this.mLinkLabelErsteSchritte.TabStop = true;
			this.mLinkLabelErsteSchritte.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
			this.mLinkLabelErsteSchritte.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkLabelErsteSchritte_LinkClicked);
			// 
			// mUltraGroupBoxHintergrund
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(232)))), ((int)(((byte)(245)))));
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.mUltraGroupBoxHintergrund.Appearance = appearance1;
			this.mUltraGroupBoxHintergrund.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3;
			this.mUltraGroupBoxHintergrund.Controls.Add(this.mPictureboxInfoLabels);
			this.mUltraGroupBoxHintergrund.Controls.Add(this.mUltraLabelAnzahlLeistungen);
			this.mUltraGroupBoxHintergrund.Controls.Add(this.mUltraLabelGültigBis);
			this.mUltraGroupBoxHintergrund.Controls.Add(this.ultraLabel4);
			this.mUltraGroupBoxHintergrund.Controls.Add(this.ultraLabel1);
			this.mUltraGroupBoxHintergrund.Controls.Add(this.mLinkLabelErsteSchritte);
			this.mUltraGroupBoxHintergrund.Controls.Add(this.mUltraLabelTitel);
			this.mUltraGroupBoxHintergrund.Controls.Add(this.ultraLabel3);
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
			// mUltraLabelAnzahlLeistungen
			// 
			appearance2.ForeColor = System.Drawing.Color.DimGray;
			this.mUltraLabelAnzahlLeistungen.Appearance = appearance2;
			resources.ApplyResources(this.mUltraLabelAnzahlLeistungen, "mUltraLabelAnzahlLeistungen");
			this.mUltraLabelAnzahlLeistungen.Name = "mUltraLabelAnzahlLeistungen";
			// 
			// mUltraLabelGültigBis
			// 
			appearance9.ForeColor = System.Drawing.Color.DimGray;
			this.mUltraLabelGültigBis.Appearance = appearance9;
			resources.ApplyResources(this.mUltraLabelGültigBis, "mUltraLabelGültigBis");
			this.mUltraLabelGültigBis.Name = "mUltraLabelGültigBis";
			// 
			// ultraLabel4
			// 
			appearance10.ForeColor = System.Drawing.Color.DimGray;
			this.ultraLabel4.Appearance = appearance10;
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			// 
			// ultraLabel1
			// 
			appearance3.ForeColor = System.Drawing.Color.DimGray;
			this.ultraLabel1.Appearance = appearance3;
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// mUltraLabelTitel
			// 
			appearance5.ForeColor = System.Drawing.Color.DimGray;
			this.mUltraLabelTitel.Appearance = appearance5;
			resources.ApplyResources(this.mUltraLabelTitel, "mUltraLabelTitel");
			this.mUltraLabelTitel.Name = "mUltraLabelTitel";
			// 
			// ultraLabel3
			// 
			appearance7.ForeColor = System.Drawing.Color.Gray;
			resources.ApplyResources(appearance7, "appearance7");
			this.ultraLabel3.Appearance = appearance7;
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			// 
			// mUltraLabelInfo
			// 
			appearance6.ForeColor = System.Drawing.Color.DimGray;
			this.mUltraLabelInfo.Appearance = appearance6;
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
			// DemoVersionDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.mUltraGroupBoxHintergrund);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DemoVersionDialog";
			((System.ComponentModel.ISupportInitialize)(this.mUltraGroupBoxHintergrund)).EndInit();
			this.mUltraGroupBoxHintergrund.ResumeLayout(false);
			this.mUltraGroupBoxHintergrund.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPictureboxInfoLabels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
