// Stand-in (stubs/EntraID) für die Anmeldung beim Dienst Microsoft Entra ID (Microsoft.Identity.Client):
// fragt den Kontonamen in einem kleinen Fenster ab und liefert ihn als IAccount. Wird ins Programm kompiliert.

using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Identity.Client;

namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	public partial class EntraIDPublicClient
	{
		/// <summary>
		/// Ein angemeldetes Konto (nur sein Name).
		/// </summary>
		private class Konto : IAccount
		{
			public string Username { get; set; }
			public string Environment => "login.microsoftonline.com";
			public AccountId HomeAccountId => null;
		}

		/// <summary>
		/// Meldet den Benutzer an und liefert sein Konto; Abbruch ergibt eine <see cref="MsalClientException"/>.
		/// </summary>
		/// <param name="pInteraktivErlaubt">darf der Benutzer gefragt werden?</param>
		/// <param name="pBesitzer">Fenster, über dem gefragt wird (null = keines)</param>
		public Task<IAccount> AnmeldenAsync(bool pInteraktivErlaubt, object pBesitzer)
		{
			using (var lFenster = new Form { Text = "Mit Microsoft anmelden", ClientSize = new Size(320, 90), FormBorderStyle = FormBorderStyle.FixedDialog,
				StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
			{
				var lName = new TextBox { Name = "mTextKonto", Location = new Point(10, 28), Width = 300 };
				var lOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, 58) };
				var lAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(235, 58) };
				lFenster.Controls.AddRange(new Control[] { new Label { Text = "Microsoft-Konto:", Location = new Point(10, 8), AutoSize = true }, lName, lOK, lAbbrechen });
				lFenster.AcceptButton = lOK;
				lFenster.CancelButton = lAbbrechen;
				if (!pInteraktivErlaubt || lFenster.ShowDialog(pBesitzer as IWin32Window) != DialogResult.OK || string.IsNullOrWhiteSpace(lName.Text))
					throw new MsalClientException(MsalError.AuthenticationCanceledError, "Die Anmeldung wurde abgebrochen.");
				return Task.FromResult<IAccount>(new Konto { Username = lName.Text.Trim() });
			}
		}
	}
}
