using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Nicht modaler Dialog mit den Aufgaben des angemeldeten Benutzers, deren Erinnerungszeit gekommen ist.
	/// </summary>
	public class AufgabenErinnerungsDialog : Form
	{
		private readonly DataGridView mGrid;
		private IView mElternView;

		/// <summary>
		/// Erzeugt den (leeren) Dialog.
		/// </summary>
		public AufgabenErinnerungsDialog()
		{
			mGrid = new DataGridView
			{
				Dock = DockStyle.Fill,
				Name = "mGrid",
				ReadOnly = true,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				RowHeadersVisible = false,
				BackgroundColor = SystemColors.Window,
			};
			Controls.Add(mGrid);
			Name = "AufgabenErinnerungsDialog";
			Text = "Erinnerungen";
			ClientSize = new Size(520, 300);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
		}

		/// <summary>
		/// Verbindet den Dialog mit der Ansicht, die ihn öffnet (deren Kontext verwendet wird).
		/// </summary>
		public void Aktivieren(IView pElternView)
		{
			mElternView = pElternView;
		}

		/// <summary>
		/// Lädt die fälligen Aufgaben des angemeldeten Benutzers.
		/// </summary>
		public void LadeDaten()
		{
			using (var lFilter = new ErinnerungenAufgabenFilter())
			{
				lFilter.Aktivieren(mElternView.Kontext, mElternView);
				mGrid.DataSource = BcAktivität.Liefere(mElternView.Kontext, lFilter.LiefereFilterKriterien(), default(IncludeTabelle))
					.Cast<Aktivität>().Select(a => new { Aufgabe = a.Bezeichnung, Fällig = a.Beginn, a.Erinnerung }).ToList();
			}
		}

		/// <summary>
		/// Setzt den Titel mit der Anzahl fälliger Aufgaben.
		/// </summary>
		public void SetzeTitel(int pAnzahlAufgaben)
		{
			Text = pAnzahlAufgaben == 1
				? "1 Erinnerung"
				: string.Format("{0} Erinnerungen", pAnzahlAufgaben);
		}
	}
}
