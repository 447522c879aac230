using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Resources;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Properties;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge
{
	partial class Splash
	{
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
		} // void Dispose

		#region Vom Designer generierter Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components		= new System.ComponentModel.Container();

			Infragistics.Win.Appearance	appearance1	= new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Splash));
			Infragistics.Win.Appearance	appearance2	= new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance	appearance3	= new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance	appearance4	= new Infragistics.Win.Appearance();

			this.mTimerAbschalten				= new System.Windows.Forms.Timer(this.components);
			this.mLabelStatus					= new Infragistics.Win.Misc.UltraLabel();
			this.mLabelCopyright				= new Infragistics.Win.Misc.UltraLabel();
			this.mLabelVersion					= new Infragistics.Win.Misc.UltraLabel();
			this.mLabelProduktname1				= new Infragistics.Win.Misc.UltraLabel();
			this.SuspendLayout();

			// 
			// mTimerAbschalten
			// 
			this.mTimerAbschalten.Tick			+= new System.EventHandler(this.mTimerAbschalten_Tick);

			// 
			// mLabelStatus
			// 
			appearance1.BackColor				= System.Drawing.Color.Transparent;
			appearance1.BackColor2				= System.Drawing.Color.Transparent;
			appearance1.ForeColor				= System.Drawing.Color.Black;
			appearance1.ForeColorDisabled		= System.Drawing.Color.Black;
			this.mLabelStatus.Appearance		= appearance1;
			resources.ApplyResources(this.mLabelStatus, "mLabelStatus");
			this.mLabelStatus.Name				= "mLabelStatus";

			// 
			// mLabelCopyright
			// 
			appearance2.BackColor				= System.Drawing.Color.Transparent;
			appearance2.BackColor2				= System.Drawing.Color.Transparent;
			appearance2.ForeColor				= System.Drawing.Color.Black;
			appearance2.ForeColorDisabled		= System.Drawing.Color.Black;
			resources.ApplyResources(appearance2, "appearance2");
			this.mLabelCopyright.Appearance		= appearance2;
			resources.ApplyResources(this.mLabelCopyright, "mLabelCopyright");
			this.mLabelCopyright.Name			= "mLabelCopyright";

			// 
			// mLabelVersion
			// 
			appearance3.BackColor				= System.Drawing.Color.Transparent;
			appearance3.BackColor2				= System.Drawing.Color.Transparent;
			appearance3.ForeColor				= System.Drawing.Color.Black;
			appearance3.ForeColorDisabled		= System.Drawing.Color.Black;
			resources.ApplyResources(appearance3, "appearance3");
			this.mLabelVersion.Appearance		= appearance3;
			resources.ApplyResources(this.mLabelVersion, "mLabelVersion");
			this.mLabelVersion.Name				= "mLabelVersion";

			// 
			// mLabelProduktname1
			// 
			appearance4.BackColor				= System.Drawing.Color.Transparent;
			appearance4.BackColor2				= System.Drawing.Color.Transparent;
			appearance4.ForeColor				= System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			appearance4.ForeColorDisabled		= System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.mLabelProduktname1.Appearance	= appearance4;
			resources.ApplyResources(this.mLabelProduktname1, "mLabelProduktname1");
			this.mLabelProduktname1.Name		= "mLabelProduktname1";

			// 
			// Splash
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode					= System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackgroundImage				= global::Cytanex.TimeSafeLeistungserfassung.Properties.Resources.TimeSafe_Splash;
			this.ControlBox						= false;
			this.Controls.Add(this.mLabelProduktname1);
			this.Controls.Add(this.mLabelVersion);
			this.Controls.Add(this.mLabelCopyright);
			this.Controls.Add(this.mLabelStatus);
			this.Cursor							= System.Windows.Forms.Cursors.WaitCursor;
			this.DoubleBuffered					= true;
			this.FormBorderStyle				= System.Windows.Forms.FormBorderStyle.None;
			this.Mauszeiger						= System.Windows.Forms.Cursors.WaitCursor;
			this.MaximizeBox					= false;
			this.MinimizeBox					= false;
			this.Name							= "Splash";
			this.ShowIcon						= false;
			this.ShowInTaskbar					= false;
			this.SizeGripStyle					= System.Windows.Forms.SizeGripStyle.Hide;
			this.Load							+= new System.EventHandler(this.Splash_Load);
			this.ResumeLayout(false);

		} // void InitializeComponent
		#endregion Vom Designer generierter Code
	} // class Splash
} // namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge
