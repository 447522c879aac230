using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Ein kleines Hinweisfenster ohne Knöpfe, das sich nach einer festen Zeit selbst schliesst (z.B.
	/// "Anmeldung mit Microsoft läuft").
	/// </summary>
	public class PopupMeldungDialog : Form
	{
		private readonly Label mLabelMeldung;
		private readonly Timer mTimerSchliessen;

		/// <summary>
		/// Erzeugt das Hinweisfenster.
		/// </summary>
		private PopupMeldungDialog(string pTitel, string pMeldung, int pAnzeigeDauer_ms)
		{
			Text = pTitel ?? string.Empty;
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;
			StartPosition = FormStartPosition.Manual;
			ClientSize = new Size(320, 80);

			mLabelMeldung = new Label
			{
				Dock = DockStyle.Fill,
				TextAlign = ContentAlignment.MiddleCenter,
				Padding = new Padding(8),
				Text = pMeldung ?? string.Empty,
				Name = "mLabelMeldung",
			};
			Controls.Add(mLabelMeldung);

			mTimerSchliessen = new Timer { Interval = Math.Max(1, pAnzeigeDauer_ms) };
			mTimerSchliessen.Tick += (s, e) =>
			{
				mTimerSchliessen.Stop();
				Close();
			};
		}

		/// <summary>
		/// Zeigt die Meldung über dem Besitzer (nicht modal) und schliesst sie nach der Anzeigedauer.
		/// </summary>
		/// <param name="pTitel">Der Titel.</param>
		/// <param name="pMeldung">Die Meldung.</param>
		/// <param name="pBesitzer">Das Besitzerfenster oder null.</param>
		/// <param name="pAnzeigeDauer_ms">Die Anzeigedauer in Millisekunden.</param>
		public static void ZeigeAn(string pTitel, string pMeldung, IWin32Window pBesitzer, int pAnzeigeDauer_ms)
		{
			var lDialog = new PopupMeldungDialog(pTitel, pMeldung, pAnzeigeDauer_ms);
			lDialog.FormClosed += (s, e) => lDialog.Dispose();

			// Mittig über dem Besitzer, sonst mittig auf dem Bildschirm.
			Rectangle lBereich = pBesitzer is Control lControl && !lControl.IsDisposed
				? lControl.RectangleToScreen(lControl.ClientRectangle)
				: Screen.PrimaryScreen.WorkingArea;
			lDialog.Location = new Point(
				lBereich.Left + (lBereich.Width - lDialog.Width) / 2,
				lBereich.Top + (lBereich.Height - lDialog.Height) / 2);

			lDialog.mTimerSchliessen.Start();
			if (pBesitzer != null)
			{
				lDialog.Show(pBesitzer);
			}
			else
			{
				lDialog.Show();
			}

			lDialog.Refresh();
		}

		/// <summary>
		/// Gibt den Timer frei.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mTimerSchliessen.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
