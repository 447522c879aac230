// Stand-in für das Framework des Herstellers (Cytanex4): Fenster mit den technischen Angaben einer Exception.

using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Cytanex4.UI
{
	/// <summary>
	/// Zeigt eine Exception mit Typ, Meldung und Aufrufliste (auch die inneren Exceptions) in einem
	/// modalen Fenster an.
	/// </summary>
	public static class ExceptionAnzeige
	{
		/// <summary>
		/// Zeigt das Fenster modal an und kehrt zurück, wenn es geschlossen wurde.
		/// </summary>
		/// <param name="pTitel">Text im Titelbalken.</param>
		/// <param name="pMeldung">Meldung über den technischen Angaben.</param>
		/// <param name="pException">Die Exception; bei null werden nur Titel und Meldung gezeigt.</param>
		/// <param name="pBesitzer">Besitzer des Fensters oder null.</param>
		public static void Anzeigen(string pTitel, string pMeldung, Exception pException, Form pBesitzer)
		{
			using (Form lFenster = ErzeugeFenster(pTitel, pMeldung, pException))
			{
				bool lOhneBesitzer = pBesitzer == null || pBesitzer.IsDisposed || pBesitzer.Disposing;
				lFenster.StartPosition = lOhneBesitzer ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
				lFenster.ShowDialog(lOhneBesitzer ? null : pBesitzer);
			}
		}

		/// <summary>
		/// Liefert den Text der technischen Angaben: je Exception (von aussen nach innen) Typ,
		/// Meldung und Aufrufliste.
		/// </summary>
		/// <param name="pException">Die Exception oder null.</param>
		/// <returns>Der Text; leer, falls keine Exception übergeben wurde.</returns>
		internal static string LiefereDetails(Exception pException)
		{
			StringBuilder lText = new StringBuilder();
			for (Exception lException = pException; lException != null; lException = lException.InnerException)
			{
				if (lText.Length > 0)
				{
					lText.AppendLine();
					lText.AppendLine("--- Innere Exception ---");
				}
				lText.AppendLine("Typ: " + lException.GetType().FullName);
				lText.AppendLine("Meldung: " + lException.Message);
				if (!string.IsNullOrEmpty(lException.StackTrace))
				{
					lText.AppendLine("Aufrufliste:");
					lText.AppendLine(lException.StackTrace);
				}
			}
			return lText.ToString();
		}

		private static Form ErzeugeFenster(string pTitel, string pMeldung, Exception pException)
		{
			Form lFenster = new Form();
			lFenster.Text = pTitel ?? "";
			lFenster.ClientSize = new Size(640, 420);
			lFenster.MinimumSize = new Size(400, 250);
			lFenster.ShowIcon = false;
			lFenster.ShowInTaskbar = false;
			lFenster.MinimizeBox = false;
			lFenster.MaximizeBox = true;
			lFenster.Padding = new Padding(8);

			Label lMeldung = new Label();
			lMeldung.Name = "mLabelMeldung";
			lMeldung.Text = pMeldung ?? "";
			lMeldung.Dock = DockStyle.Top;
			lMeldung.AutoSize = true;
			lMeldung.MaximumSize = new Size(620, 0);
			lMeldung.Padding = new Padding(0, 0, 0, 8);

			TextBox lDetails = new TextBox();
			lDetails.Name = "mTextDetails";
			lDetails.Multiline = true;
			lDetails.ReadOnly = true;
			lDetails.ScrollBars = ScrollBars.Both;
			lDetails.WordWrap = false;
			lDetails.Dock = DockStyle.Fill;
			lDetails.Font = new Font(FontFamily.GenericMonospace, 9f);
			lDetails.Text = LiefereDetails(pException).Replace("\r\n", "\n").Replace("\n", "\r\n");

			Button lSchliessen = new Button();
			lSchliessen.Name = "mButtonSchliessen";
			lSchliessen.Text = "Schliessen";
			lSchliessen.DialogResult = DialogResult.OK;
			lSchliessen.Size = new Size(100, 26);
			lSchliessen.Anchor = AnchorStyles.Top | AnchorStyles.Right;

			Panel lKnopfleiste = new Panel();
			lKnopfleiste.Dock = DockStyle.Bottom;
			lKnopfleiste.Height = 36;
			lSchliessen.Location = new Point(lKnopfleiste.Width - lSchliessen.Width, 8);
			lKnopfleiste.Controls.Add(lSchliessen);
			lKnopfleiste.Resize += (pSender, pArgs) => lSchliessen.Left = lKnopfleiste.ClientSize.Width - lSchliessen.Width;

			// Reihenfolge: das Fill-Element zuerst, damit es den Platz zwischen Meldung und Knopfleiste erhält.
			lFenster.Controls.Add(lDetails);
			lFenster.Controls.Add(lMeldung);
			lFenster.Controls.Add(lKnopfleiste);
			lFenster.AcceptButton = lSchliessen;
			lFenster.CancelButton = lSchliessen;
			// Fokus auf die Schaltfläche, damit der Text nicht ganz markiert erscheint.
			lFenster.ActiveControl = lSchliessen;
			lFenster.Shown += (pSender, pArgs) => lDetails.Select(0, 0);
			return lFenster;
		}
	}
}
