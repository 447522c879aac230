using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Der generische Detail-Dialog: zeigt die Eigenschaften eines Objekts zur Bearbeitung an.
	/// OK prüft die Eingaben (siehe <see cref="Prüfung"/>) und schliesst den Dialog nur, wenn sie gültig sind.
	/// </summary>
	internal class DetailDialog : Form
	{
		private readonly PropertyGrid mEigenschaften;
		private readonly Button mOK;
		private readonly Button mAbbrechen;

		/// <summary>
		/// Erzeugt den Dialog für das Objekt <paramref name="pObjekt"/>.
		/// </summary>
		public DetailDialog(object pObjekt, string pTitel)
		{
			Text = pTitel;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(460, 480);
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;

			mEigenschaften = new PropertyGrid
			{
				Dock = DockStyle.Fill,
				ToolbarVisible = false,
				PropertySort = PropertySort.NoSort,
				SelectedObject = pObjekt,
			};

			var lKnöpfe = new FlowLayoutPanel
			{
				Dock = DockStyle.Bottom,
				FlowDirection = FlowDirection.RightToLeft,
				Height = 40,
				Padding = new Padding(6),
			};
			mAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Width = 90 };
			mOK = new Button { Text = "OK", Width = 90 };
			mOK.Click += mOK_Click;
			lKnöpfe.Controls.Add(mAbbrechen);
			lKnöpfe.Controls.Add(mOK);

			Controls.Add(mEigenschaften);
			Controls.Add(lKnöpfe);
			AcceptButton = mOK;
			CancelButton = mAbbrechen;
		}

		/// <summary>
		/// Prüft das Objekt beim Klick auf OK; liefert eine Fehlermeldung oder null, wenn es gültig ist.
		/// </summary>
		public Func<object, string> Prüfung { get; set; }

		private void mOK_Click(object sender, EventArgs e)
		{
			string lFehler = Prüfung?.Invoke(mEigenschaften.SelectedObject);
			if (!string.IsNullOrEmpty(lFehler))
			{
				Meldungen.ZeigeInfoMeldung(this, lFehler);
				return;
			}

			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
