/*
 * Builds a fixed-size password form in code. On OK it checks, in order: a user is logged in to the
 * context, the old password is right when required, the new password is not empty, and the
 * repetition matches. Each failure shows a message and leaves the dialog open. Only when all
 * checks pass is the new password's hash set on the user's employee record, which is tracked and
 * saved in a transaction before the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Dialog zum Ändern des Passworts des angemeldeten Benutzers. Vor dem Anzeigen mit
	/// <see cref="BasisDialog.Aktivieren"/> den Kontext des Benutzers übergeben; OK speichert das neue
	/// Passwort und schliesst mit <see cref="DialogResult.OK"/>.
	/// </summary>
	public class PasswortÄndernDialog : BasisDialog
	{
		#region Member
		private readonly TableLayoutPanel mLayout;
		private readonly Label mLabelAltesPasswort;
		private readonly TextBox mTextAltesPasswort;
		private readonly TextBox mTextNeuesPasswort;
		private readonly TextBox mTextWiederholung;
		private readonly Button mButtonOK;
		private readonly Button mButtonAbbrechen;
		/// <summary>
		/// True by default, matching the old-password row that is visible from the start.
		/// </summary>
		private bool mPrüfeAltesPasswort = true;
		#endregion Member

		#region Ctor
		/// <summary>
		/// Erzeugt den Dialog.
		/// </summary>
		public PasswortÄndernDialog()
		{
			// Layout stays suspended while controls are added. ResumeLayout(false) then resumes it
			// without forcing an immediate layout pass.
			SuspendLayout();

			Text = "Passwort ändern";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(380, 170);
			Name = "PasswortÄndernDialog";

			mLayout = new TableLayoutPanel
			{
				Dock = DockStyle.Fill,
				ColumnCount = 2,
				RowCount = 4,
				Padding = new Padding(10),
			};
			// The label column is fixed at 150 pixels, and the field column takes the remaining
			// width.
			mLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150f));
			mLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));

			mLabelAltesPasswort = NeuesLabel("Altes Passwort:");
			mTextAltesPasswort = NeuesPasswortFeld("mTextAltesPasswort");
			mTextNeuesPasswort = NeuesPasswortFeld("mTextNeuesPasswort");
			mTextWiederholung = NeuesPasswortFeld("mTextWiederholung");

			mLayout.Controls.Add(mLabelAltesPasswort, 0, 0);
			mLayout.Controls.Add(mTextAltesPasswort, 1, 0);
			mLayout.Controls.Add(NeuesLabel("Neues Passwort:"), 0, 1);
			mLayout.Controls.Add(mTextNeuesPasswort, 1, 1);
			mLayout.Controls.Add(NeuesLabel("Passwort wiederholen:"), 0, 2);
			mLayout.Controls.Add(mTextWiederholung, 1, 2);

			mButtonOK = new Button { Text = "OK", Name = "mButtonOK", Width = 90 };
			mButtonOK.Click += ButtonOK_Click;
			// Abbrechen closes the modal dialog with Cancel through its DialogResult alone. OK has
			// none, so a failed check keeps the dialog open.
			mButtonAbbrechen = new Button { Text = "Abbrechen", Name = "mButtonAbbrechen", Width = 90, DialogResult = DialogResult.Cancel };

			var lKnöpfe = new FlowLayoutPanel
			{
				FlowDirection = FlowDirection.RightToLeft,
				Dock = DockStyle.Fill,
				Margin = new Padding(0, 10, 0, 0),
			};
			// With right-to-left flow, the control added first sits rightmost, so Abbrechen
			// appears to the right of OK.
			lKnöpfe.Controls.Add(mButtonAbbrechen);
			lKnöpfe.Controls.Add(mButtonOK);
			mLayout.Controls.Add(lKnöpfe, 0, 3);
			// The button row spans both columns so the buttons align to the dialog's right edge.
			mLayout.SetColumnSpan(lKnöpfe, 2);

			Controls.Add(mLayout);
			// Enter triggers the OK handler, and Escape triggers Abbrechen.
			AcceptButton = mButtonOK;
			CancelButton = mButtonAbbrechen;

			ResumeLayout(false);
		}
		#endregion Ctor

		#region Eigenschaften
		/// <summary>
		/// True (Standard): das alte Passwort muss eingegeben werden. False z.B. nach einer Notfall-Anmeldung.
		/// </summary>
		public bool PrüfeAltesPasswort
		{
			get { return mPrüfeAltesPasswort; }
			set
			{
				// False hides the old-password row and makes the OK handler skip that check.
				mPrüfeAltesPasswort = value;
				mLabelAltesPasswort.Visible = value;
				mTextAltesPasswort.Visible = value;
			}
		}

		/// <summary>
		/// Ein Detaildialog (bearbeitet das Passwort eines Benutzers).
		/// </summary>
		public override bool IstDetailDialog => true;
		#endregion Eigenschaften

		#region Private Methoden
		private static Label NeuesLabel(string pText)
		{
			return new Label { Text = pText, AutoSize = true, Anchor = AnchorStyles.Left };
		}

		private static TextBox NeuesPasswortFeld(string pName)
		{
			return new TextBox { Name = pName, UseSystemPasswordChar = true, Dock = DockStyle.Fill };
		}

		/// <summary>
		/// Prüft die Eingaben und speichert das neue Passwort.
		/// </summary>
		private void ButtonOK_Click(object sender, EventArgs e)
		{
			// With no context or no logged-in user, a message is shown and nothing is saved.
			IBenutzer lBenutzer = mKontext?.AngemeldeterBenutzer;
			if (lBenutzer == null)
			{
				Meldungen.ZeigeInfoMeldung(this, "Es ist kein Benutzer angemeldet.");
				return;
			}

			if (PrüfeAltesPasswort && !lBenutzer.PrüfePasswort(mTextAltesPasswort.Text))
			{
				Meldungen.ZeigeInfoMeldung(this, "Das alte Passwort ist falsch.");
				mTextAltesPasswort.SelectAll();
				mTextAltesPasswort.Focus();
				return;
			}

			// Only an empty entry is rejected; a password of spaces passes.
			if (string.IsNullOrEmpty(mTextNeuesPasswort.Text))
			{
				Meldungen.ZeigeInfoMeldung(this, "Bitte ein neues Passwort eingeben.");
				mTextNeuesPasswort.Focus();
				return;
			}

			// The comparison is exact, including case.
			if (mTextNeuesPasswort.Text != mTextWiederholung.Text)
			{
				Meldungen.ZeigeInfoMeldung(this, "Die beiden neuen Passwörter stimmen nicht überein.");
				mTextWiederholung.SelectAll();
				mTextWiederholung.Focus();
				return;
			}

			Mitarbeiter lMitarbeiter = lBenutzer.MitarbeiterDaten;
			// Only the hash is stored on the record, never the plain text.
			lMitarbeiter.PasswortHash = Benutzer.BildeHash(mTextNeuesPasswort.Text);
			// Merke comes before Speichere so that the changed record is among what the save
			// writes.
			mKontext.Speicher.Merke(lMitarbeiter);
			mKontext.Speicher.Speichere(true);

			// The result is set before closing, so the caller receives OK.
			DialogResult = DialogResult.OK;
			Close();
		}
		#endregion Private Methoden
	}
}
