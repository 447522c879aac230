using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Resources;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge;
using Cytanex.TimeSafeLeistungserfassung.Properties;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge
{
	partial class UpdateDbZusatzDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Designer generierter Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateDbZusatzDialog));
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.mButtonOK = new System.Windows.Forms.Button();
			this.mIcon = new System.Windows.Forms.PictureBox();
			this.mUltraTextSQLScript = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mUltraTextSQLScript)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedFlat;
			this.ultraGroupBox1.Controls.Add(this.mButtonOK);
			this.ultraGroupBox1.Controls.Add(this.mIcon);
			this.ultraGroupBox1.Controls.Add(this.mUltraTextSQLScript);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
			resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			// 
			// mButtonOK
			// 
			this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.mButtonOK, "mButtonOK");
			this.mButtonOK.Name = "mButtonOK";
			this.mButtonOK.UseVisualStyleBackColor = true;
			// 
			// mIcon
			// 
			this.mIcon.BackColor = System.Drawing.Color.Transparent;
			this.mIcon.Image = global::Cytanex.TimeSafeLeistungserfassung.Properties.Resources.datenbanksichern_32;
			resources.ApplyResources(this.mIcon, "mIcon");
			this.mIcon.Name = "mIcon";
			this.mIcon.TabStop = false;
			// 
			// mUltraTextSQLScript
			// 
			resources.ApplyResources(this.mUltraTextSQLScript, "mUltraTextSQLScript");
			this.mUltraTextSQLScript.Name = "mUltraTextSQLScript";
			this.mUltraTextSQLScript.Scrollbars = System.Windows.Forms.ScrollBars.Both;
			this.mUltraTextSQLScript.ShowOverflowIndicator = true;
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// UpdateDbZusatzDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.ultraGroupBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpdateDbZusatzDialog";
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mUltraTextSQLScript)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion Vom Designer generierter Code
		#region Member

		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor mUltraTextSQLScript;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
private PictureBox mIcon;
private Button mButtonOK;
		#endregion
	} // class UpdateDbZusatzDialog
} // namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge
