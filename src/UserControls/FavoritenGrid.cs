using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Infragistics.Win.UltraWinGrid;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Die Liste der Favoriten (Tätigkeiten) des angemeldeten Benutzers im Favoriten-Menü des Hauptfensters.
	/// Ihr Kontextmenü (<see cref="MenuZuView"/>) fordert "Favorit entfernen" und "Umbenennen" an; eine
	/// geänderte Zeile wird über <see cref="ListeViewZeileModifiziert"/> gespeichert.
	/// </summary>
	public class FavoritenGrid : MenüListe
	{
		private readonly UltraGrid mGrid;
		private object mGeänderterEintrag;

		/// <summary>
		/// Erzeugt die Liste (leer bis <see cref="LadeDaten"/>).
		/// </summary>
		public FavoritenGrid()
		{
			mGrid = new UltraGrid
			{
				Dock = DockStyle.Fill,
				Name = "mGrid",
			};

			mMenuZuView.FügeEintragHinzu("Favorit entfernen", ViewAktionAngefordertEventArgs.AktionWert.FavoritEntfernen);
			mMenuZuView.FügeEintragHinzu("Umbenennen", ViewAktionAngefordertEventArgs.AktionWert.LeistungenAbJetzt);
			mGrid.ContextMenuStrip = mMenuZuView.Menü;
			mGrid.CellEndEdit += (sender, e) => mGeänderterEintrag ??= mGrid.Rows[e.RowIndex].DataBoundItem;
			mGrid.RowLeave += (sender, e) => { if (mGeänderterEintrag != null) OnListeViewZeileModifiziert(mGeänderterEintrag); };
			// Die geänderte Zeile wird auch beim Schliessen der Liste (ihres Aufklappfensters) gemeldet, ein offenes Editfeld zuvor beendet.
			ParentChanged += (sender, e) =>
			{
				if (Parent is ToolStripDropDown lFenster)
					lFenster.Closed += (s, a) => { mGrid.EndEdit(); if (mGeänderterEintrag != null) OnListeViewZeileModifiziert(mGeänderterEintrag); };
			};
			// Bearbeitbar wird nur die Zelle, die der Dialog freigibt (Activation); die Zeilen entstehen erst beim Anzeigen.
			mGrid.DataBindingComplete += (sender, e) =>
			{
				foreach (DataGridViewRow lZeile in mGrid.Rows)
					foreach (DataGridViewCell lZelle in lZeile.Cells) lZelle.ReadOnly = true;
			};

			Controls.Add(mGrid);
			Name = "FavoritenGrid";
		}

		/// <summary>
		/// Wird ausgelöst, wenn der Benutzer eine Zeile geändert hat (Bezeichnung, Reihenfolge).
		/// </summary>
		public event ListViewZeileSpeichernEventHandler ListeViewZeileModifiziert;

		/// <summary>
		/// Lädt die Favoriten des angemeldeten Benutzers, sortiert nach ihrer Reihenfolge.
		/// </summary>
		public void LadeDaten()
		{
			IKontext lKontext = Kontext;
			if (lKontext?.AngemeldeterBenutzer == null)
			{
				return;
			}

			int lMitarbeiterID = lKontext.AngemeldeterBenutzer.ID;
			// Die Änderung der alten Liste (auch die eines offenen Editfelds) wird gemeldet, wenn es den Favoriten noch
			// gibt; danach wird sie mit der Liste verworfen.
			mGrid.EndEdit();
			var lFavoriten = lKontext.Speicher.LiefereAlle<TFavorite>()
				.Where(lFavorit => lFavorit.MitarbeiterID == lMitarbeiterID)
				.OrderBy(lFavorit => lFavorit.LSortOrder)
				.ToList();
			if (lFavoriten.Contains(mGeänderterEintrag)) OnListeViewZeileModifiziert(mGeänderterEintrag);
			mGeänderterEintrag = null;
			mGrid.DataSource = new BindingList<TFavorite>(lFavoriten);
		}

		/// <summary>
		/// Lädt die Favoriten neu.
		/// </summary>
		public void Aktualisiere()
		{
			LadeDaten();
		}

		/// <summary>
		/// Das Grid der Liste (für das Bearbeiten einer Zeile durch den Dialog).
		/// </summary>
		public UltraGrid LiefereGrid()
		{
			return mGrid;
		}

		public override T LiefereSelektiertenEintrag<T>()
		{
			return mGrid.ActiveRow?.ListObject is T lEintrag ? lEintrag : default(T);
		}

		/// <summary>
		/// Meldet die geänderte Zeile <paramref name="pEintrag"/> beim Verlassen zum Speichern; misslingt es, behält
		/// sie ihre Werte (erneut gemeldet beim nächsten Verlassen), sonst ist sie nicht mehr bearbeitbar.
		/// </summary>
		protected void OnListeViewZeileModifiziert(object pEintrag)
		{
			var lArgumente = new ListViewZeileSpeichernEventArgs(pEintrag);
			ListeViewZeileModifiziert?.Invoke(this, lArgumente);
			if (lArgumente.DatenSindOK)
			{
				mGeänderterEintrag = null;
				mGrid.DisplayLayout.Override.CellClickAction = CellClickAction.Default;
			}
		}
	}
}
