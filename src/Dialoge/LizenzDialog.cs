using System;
using System.Drawing;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge
{
	/// <summary>
	/// Zeigt, warum die Lizenz nicht (mehr) genügt, und nimmt einen Lizenzschlüssel zur Aktivierung
	/// entgegen.
	/// </summary>
	public class LizenzDialog : Form
	{
		private readonly Label mLabelMeldung;
		private readonly Label mLabelSchlüssel;
		private readonly TextBox mTextSchlüssel;
		private readonly Button mButtonAktivieren;
		private readonly Button mButtonSchliessen;

		/// <summary>
		/// Erzeugt den Dialog.
		/// </summary>
		/// <param name="pMeldung">Grund der Anzeige (leer = allgemeiner Hinweis)</param>
		/// <param name="pErzwungen">true: angezeigt, weil die Lizenz nicht genügt</param>
		public LizenzDialog(string pMeldung, bool pErzwungen)
		{
			Erzwungen = pErzwungen;

			Text = string.Format("Lizenz - {0}", Konstanten.ProduktName);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(480, 230);
			Padding = new Padding(12);

			mLabelMeldung = new Label
			{
				Name = "mLabelMeldung",
				Location = new Point(12, 12),
				Size = new Size(456, 100),
				Text = string.IsNullOrWhiteSpace(pMeldung)
					? string.Format("Geben Sie den Lizenzschlüssel ein, um {0} zu aktivieren.", Konstanten.ProduktName)
					: pMeldung,
			};

			mLabelSchlüssel = new Label
			{
				Name = "mLabelSchlüssel",
				Location = new Point(12, 124),
				AutoSize = true,
				Text = "Lizenzschlüssel:",
			};

			mTextSchlüssel = new TextBox
			{
				Name = "mTextSchlüssel",
				Location = new Point(12, 144),
				Size = new Size(456, 23),
			};
			mTextSchlüssel.TextChanged += (s, e) => mButtonAktivieren.Enabled = !string.IsNullOrWhiteSpace(mTextSchlüssel.Text);

			mButtonAktivieren = new Button
			{
				Name = "mButtonAktivieren",
				Location = new Point(262, 190),
				Size = new Size(100, 28),
				Text = "Aktivieren",
				Enabled = false,
			};
			mButtonAktivieren.Click += mButtonAktivieren_Click;

			mButtonSchliessen = new Button
			{
				Name = "mButtonSchliessen",
				Location = new Point(368, 190),
				Size = new Size(100, 28),
				Text = "Schliessen",
				DialogResult = DialogResult.Cancel,
			};

			Controls.AddRange(new Control[] { mLabelMeldung, mLabelSchlüssel, mTextSchlüssel, mButtonAktivieren, mButtonSchliessen });
			AcceptButton = mButtonAktivieren;
			CancelButton = mButtonSchliessen;
		}

		/// <summary>
		/// Wurde der Dialog angezeigt, weil die Lizenz nicht genügt?
		/// </summary>
		public bool Erzwungen { get; }

		/// <summary>
		/// Zeigt den Dialog modal an.
		/// </summary>
		/// <param name="pMeldung">Grund der Anzeige (leer = allgemeiner Hinweis)</param>
		/// <param name="pErzwungen">true: angezeigt, weil die Lizenz nicht genügt</param>
		/// <param name="pBesitzer">Besitzer des Dialogs</param>
		/// <returns>OK, wenn eine Lizenz aktiviert wurde, sonst Cancel</returns>
		public static DialogResult _Anzeigen(string pMeldung, bool pErzwungen, IWin32Window pBesitzer)
		{
			using (LizenzDialog lDialog = new LizenzDialog(pMeldung, pErzwungen))
			{
				return lDialog.ShowDialog(pBesitzer);
			}
		}

		private void mButtonAktivieren_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				if (!AktiviereLizenz(mTextSchlüssel.Text.Trim()))
					return;
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				ExceptionBehandlung.Anzeigen(ex, this);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Prüft den Schlüssel beim Lizenzserver und speichert ihn in der Datenbank; meldet eine Ablehnung.
		/// </summary>
		private bool AktiviereLizenz(string pSchlüssel)
		{
			using (IKontext lKontext = KontextFactory.Neu(WinUI.KontextDaten))
			{
				var lAntwort = BcLizenzKey.Aktiviere(lKontext, pSchlüssel);
				if (!lAntwort.Gültig)
					Meldungen.ZeigeInfoMeldung(this, lAntwort.Meldung);
				return lAntwort.Gültig;
			}
		}
	}
}
