using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex4.Common.Utilities;
using Infragistics.Win.Misc;
using Cytanex.TimeSafeLeistungserfassung.Properties;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge
{
	public partial class Splash : BasisDialog
	{
				#region Member
		/// <summary>
		/// Shared by Instanz and created on first access, so every caller works with the same
		/// splash window.
		/// </summary>
		static private Splash		mSplash;
		private	Boolean				mBeenden;
		private IContainer components = null;
		private System.Windows.Forms.Timer mTimerAbschalten;
		private UltraLabel mLabelStatus;
		private UltraLabel mLabelCopyright;
		private UltraLabel mLabelVersion;
		private UltraLabel mLabelProduktname1;
		#endregion Member

		#region Ctor/Dtor
		private Splash()
		{
			this.InitializeComponent();
			
			// Scale the background for the current DPI first, then fit the client area to the
			// scaled image.
			this.BackgroundImage = HighDPISupport.SkaliereBild(this, this.BackgroundImage);
			this.ClientSize = this.BackgroundImage.Size;
		} // End of Ctor Splash
		#endregion Ctor/Dtor

		#region static Methoden
		public static Splash Instanz
		{
			get
			{
				// Ein beendeter (freigegebener) Splash wird durch einen neuen ersetzt.
				if (mSplash == null || mSplash.IsDisposed)
				{
					mSplash = new Splash();
				}	// if (mSplash == null)

				return mSplash;
			} // get 
		} // Splash Instanz

		#endregion static Methoden

		#region Öffentliche Methoden
		#region ZeigeAn
		/// <summary>
		/// The interval is the minimum display time; the timer starts on Load, so it counts from
		/// the first Show.
		/// </summary>
		public void ZeigeAn(int pAnzeigeZeit_ms)
		{
			//	Anzeigezeit wird darüber gesteuert (bzw. festgelegt)
			this.mTimerAbschalten.Interval	= pAnzeigeZeit_ms;

			//	Die Statusmeldung des Labels "leeren".
			this.mLabelStatus.Text = string.Empty;


			Version version = AssemblyHilfsKlasse.SoftwareVersion;

			string versionsText = Common.HilfsFunktionen.LiefereFormatierteVersionsnummer(version);
			string zusatz		= string.Format("{0} {1}", Strings.VersionLabel, versionsText);

			// Appended on every call, before any beta suffix.
			zusatz 				+= " (Downloadversion)";

			zusatz				+= LiefereZusatzBetaVersion(version);

			// Die Versionsnummer in das Label-Control einsetzen.
			this.mLabelVersion.Text = zusatz;

			this.Show();

			// Forces an immediate repaint instead of waiting for the message loop to process paint
			// requests.
			this.Refresh();
		} // void ZeigeAn
		#endregion ZeigeAn

		#region LiefereZusatzBetaVersion
		/// <summary>
		/// Example: a beta version with Revision 7 gives " Beta 7"; any other version gives an
		/// empty string.
		/// </summary>
		private string LiefereZusatzBetaVersion(Version pVersion)
		{
			if (HilfsFunktionen.IstBetaVersion(pVersion))
			{
				return string.Format(" Beta {0}", pVersion.Revision);
			} // if (HilfsFunktionen.IstBetaVersion(pVersion))
			else
			{
				return string.Empty;
			}
		} // string LiefereZusatzBetaVersion
		#endregion LiefereZusatzBetaVersion

		#region SetzeStatusmeldung
		/// <summary>
		/// Setzt die Statusmeldung des Splash-Screens.
		/// </summary>
		/// <param name="pStatusmeldung">Die Statumeldung.</param>
		public void SetzeStatusmeldung(string pStatusmeldung)
		{
			//	Statusmeldung setzen.
			this.mLabelStatus.Text = pStatusmeldung;

			//	Hier wird 'Application.DoEvents' verwendet.
			System.Windows.Forms.Application.DoEvents();
		} // void SetzeStatusmeldung
		#endregion SetzeStatusmeldung

		#region _Beenden
		public void _Beenden(bool pSofortBeenden)
		{
			if (mSplash == null)
			{
				return;
			} // if (mSplash == null)

			if (pSofortBeenden == true)
			{
				// Stopping the timer first makes Beenden close at once instead of only setting the
				// flag.
				this.mTimerAbschalten.Enabled = false;
				
				Beenden();
				
				this.Dispose();
			} // if (pSofortBeenden == true)
			else
			{
				Beenden();
			} // else
		} // void _Beenden
		#endregion _Beenden
		#endregion Öffentliche Methoden

		#region Private Methoden
		#region Beenden
		/// <summary>
		/// While the minimum display time runs, only record the request and let the tick close;
		/// afterwards close directly.
		/// </summary>
		private void Beenden()
		{
			if (this.mTimerAbschalten.Enabled == true)
			{
				//	Bleibt so lange geöffnet (offen), wie das 'mBeenden' Flag auf 'false' ist.
				this.mBeenden	= true;
			} // if (this.mTimerAbschalten.Enabled == true)
			else
			{
				this.Close();
			}
		} // void Beenden
		#endregion Beenden
		#endregion Private Methoden

		#region Eventhandler
		#region Timer
		private void mTimerAbschalten_Tick(object sender, EventArgs e)
		{
			// The timer fires once. If no close was requested yet, the form stays open and a later
			// Beenden closes it directly.
			this.mTimerAbschalten.Enabled = false;
			
			if (this.mBeenden == true)
			{
				this.Close();
			} // if (this.mBeenden == true)
		} // void mTimerAbschalten_Tick
		#endregion Timer

		#region Splash_Load
		private void Splash_Load(object sender, EventArgs e)
		{
			this.mTimerAbschalten.Enabled	= true;
		} // void Splash_Load
		#endregion Splash_Load
		#endregion Eventhandler

		#region Öffentliche Eigenschaften

		/// <summary>
		/// Die Eigenschaft liefert den Dialogtyp (Detaildialog, Übersichtsdialog).
		/// </summary>
		/// True, wenn es sich um einen Detaildialog handelt.
		/// False, wenn es sich um einen Übersichtsdialog handelt.
		public override bool IstDetailDialog
		{
			get { return false; }
		}
		#endregion Öffentliche Eigenschaften
	} // class Splash : BasisDialog
} // namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge
