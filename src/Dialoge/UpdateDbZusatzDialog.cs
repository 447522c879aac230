using System.Data.SqlClient;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Microsoft.SqlServer.Management.Smo;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Properties;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge
{
	public partial class UpdateDbZusatzDialog : BasisDialog
	{
		#region Ctor/Dtor

		public UpdateDbZusatzDialog()
		{
			this.InitializeComponent();
		} // End of Ctor UpdateDbZusatzDialog
		#endregion Ctor/Dtor
		#region static methoden
		/// <summary>
		/// Shows the stored upgrade script modally. The OK button carries DialogResult.Cancel, so
		/// closing with it returns Cancel.
		/// </summary>
		public static DialogResult _Anzeigen(IWin32Window pBesitzer)
		{
			using UpdateDbZusatzDialog dialog = new UpdateDbZusatzDialog();
			// The script text is only displayed here for the administrator to run by hand, never
			// executed.
			dialog.mUltraTextSQLScript.Text = Properties.Resources.Datenbank_3_80_nach_4_00_1;

			dialog.ShowDialog(pBesitzer);

			return dialog.DialogResult;
		}
		#endregion static methoden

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
	} // class UpdateDbZusatzDialog : BasisDialog
} // namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge
