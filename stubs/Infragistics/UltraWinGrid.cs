// Stand-in für die kommerzielle Steuerelement-Bibliothek Infragistics (Namensraum Infragistics.Win.UltraWinGrid),
// geschrieben nach den Aufrufern im Programm. Das Grid arbeitet auf WinForms (DataGridView);
// das Layout (Bänder, Spalten) wird auf dessen Spalten angewendet.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Ob und wie eine Zelle bearbeitet werden kann.</summary>
	public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }

	/// <summary>Was ein Klick in eine Zelle bewirkt.</summary>
	public enum CellClickAction { Default, Edit, RowSelect, CellSelect, ActivateOnly }

	/// <summary>Wie weit gescrollt werden kann.</summary>
	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }

	/// <summary>Wann beim Ziehen des Rollbalkens gescrollt wird.</summary>
	public enum ScrollStyle { Default, Deferred, Immediate }

	/// <summary>Ein- oder mehrstufige Darstellung.</summary>
	public enum ViewStyle { SingleBand, MultiBand }

	/// <summary>Aktionen des Grids.</summary>
	public enum UltraGridAction { EnterEditMode }

	/// <summary>Kopf einer Spalte.</summary>
	public class ColumnHeader
	{
		/// <summary>Anzeigeposition der Spalte.</summary>
		public int VisiblePosition { get; set; } = -1;
	}

	/// <summary>Layout einer Spalte: Schlüssel (Datenfeld), Sichtbarkeit, Position, Mindestbreite.</summary>
	public class UltraGridColumn
	{
		public UltraGridColumn(string pKey) { Key = pKey; }
		public string Key { get; }
		public ColumnHeader Header { get; } = new ColumnHeader();
		public bool Hidden { get; set; }
		public int MinWidth { get; set; }
	}

	/// <summary>Die Spalten eines Bandes.</summary>
	public class ColumnsCollection : SchlüsselListe<UltraGridColumn>
	{
		internal ColumnsCollection() : base(s => s.Key) { }
		/// <summary>Fügt Spalten (<see cref="UltraGridColumn"/>) an, wie der Designer sie erzeugt.</summary>
		public void AddRange(object[] pSpalten) { foreach (var lSpalte in pSpalten) if (lSpalte is UltraGridColumn lS) mEinträge.Add(lS); }
	}

	/// <summary>Ein Band (Ebene) mit seinen Spalten.</summary>
	public class UltraGridBand
	{
		public UltraGridBand(string pKey, int pElternIndex) { Key = pKey; }
		public string Key { get; }
		public bool ColHeadersVisible { get; set; } = true;
		public ColumnsCollection Columns { get; } = new ColumnsCollection();
		/// <summary>Das Layout, zu dem das Band gehört.</summary>
		public UltraGridLayout Layout { get; internal set; }
	}

	/// <summary>Vorgaben für Zeilen und Zellen eines Layouts.</summary>
	public class UltraGridOverride
	{
		private CellClickAction mCellClickAction = CellClickAction.Default;
		internal event EventHandler Geändert;
		public CellClickAction CellClickAction { get => mCellClickAction; set { mCellClickAction = value; Geändert?.Invoke(this, EventArgs.Empty); } }
	}

	/// <summary>Nimmt im Designer erzeugte Bänder auf.</summary>
	public class BandsSerializer
	{
		private readonly UltraGridLayout mLayout;
		internal BandsSerializer(UltraGridLayout pLayout) { mLayout = pLayout; }
		public void Add(UltraGridBand pBand) => mLayout.FügeBandHinzu(pBand);
	}

	/// <summary>Layout eines Grids oder Kombinationsfeldes: Bänder und Darstellungsvorgaben.</summary>
	public class UltraGridLayout
	{
		private readonly List<UltraGridBand> mBänder = new List<UltraGridBand>();
		internal event EventHandler Geändert;

		public UltraGridLayout()
		{
			BandsSerializer = new BandsSerializer(this);
			Override.Geändert += (s, e) => Geändert?.Invoke(this, EventArgs.Empty);
		}

		public BandsSerializer BandsSerializer { get; }
		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public ViewStyle ViewStyle { get; set; }
		public UltraGridOverride Override { get; } = new UltraGridOverride();

		internal void FügeBandHinzu(UltraGridBand pBand)
		{
			pBand.Layout = this;
			mBänder.RemoveAll(b => b.Key == pBand.Key);
			mBänder.Add(pBand);
			Geändert?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Liefert das erste Band (sonst null).</summary>
		internal UltraGridBand LiefereBand() => mBänder.Count > 0 ? mBänder[0] : null;
	}

	/// <summary>Eine Zelle (auf <see cref="DataGridViewCell"/>).</summary>
	public class UltraGridCell
	{
		internal UltraGridCell(UltraGridRow pZeile, DataGridViewCell pZelle) { Row = pZeile; Zelle = pZelle; }
		internal DataGridViewCell Zelle { get; }
		public UltraGridRow Row { get; }

		/// <summary>Bearbeitbarkeit der Zelle.</summary>
		public Activation Activation
		{
			get => Zelle.ReadOnly ? Activation.NoEdit : Activation.AllowEdit;
			set => Zelle.ReadOnly = value != Activation.AllowEdit;
		}

		/// <summary>Macht die Zelle zur aktiven Zelle des Grids.</summary>
		public void Activate()
		{
			if (Zelle.DataGridView != null && Zelle.Visible) Zelle.DataGridView.CurrentCell = Zelle;
		}
	}

	/// <summary>Die Zellen einer Zeile, nach Spaltenschlüssel.</summary>
	public class CellsCollection
	{
		private readonly UltraGridRow mZeile;
		internal CellsCollection(UltraGridRow pZeile) { mZeile = pZeile; }

		/// <summary>Zelle der Spalte mit diesem Namen oder Datenfeld.</summary>
		public UltraGridCell this[string pKey]
		{
			get
			{
				foreach (DataGridViewCell lZelle in mZeile.Zeile.Cells)
				{
					var lSpalte = lZelle.OwningColumn;
					if (lSpalte.Name == pKey || lSpalte.DataPropertyName == pKey) return new UltraGridCell(mZeile, lZelle);
				}
				throw new KeyNotFoundException(pKey);
			}
		}
	}

	/// <summary>Eine Zeile (auf <see cref="DataGridViewRow"/>).</summary>
	public class UltraGridRow
	{
		private readonly UltraGrid mGrid;
		internal UltraGridRow(UltraGrid pGrid, DataGridViewRow pZeile) { mGrid = pGrid; Zeile = pZeile; Cells = new CellsCollection(this); }
		internal DataGridViewRow Zeile { get; }
		public CellsCollection Cells { get; }
		/// <summary>Das gebundene Objekt der Zeile.</summary>
		public object ListObject => Zeile.DataBoundItem;
		/// <summary>Das Band der Zeile (das erste Band des Layouts).</summary>
		public UltraGridBand Band => mGrid.LiefereBand();
	}

	/// <summary>
	/// Grid auf <see cref="DataGridView"/>. Das <see cref="DisplayLayout"/> wird auf die Spalten angewendet
	/// (ausgeblendete Spalten, Position, Mindestbreite, Spaltenköpfe); ein Rechtsklick auf einen Spaltenkopf
	/// bietet Sortieren an (Texte aus <see cref="Resources.Customizer"/>).
	/// </summary>
	public class UltraGrid : DataGridView, ISupportInitialize
	{
		public UltraGrid()
		{
			DisplayLayout = new UltraGridLayout();
			DisplayLayout.Geändert += (s, e) => WendeLayoutAn();
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			ReadOnly = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			EditMode = DataGridViewEditMode.EditProgrammatically;
			RowHeadersVisible = false;
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			BackgroundColor = System.Drawing.SystemColors.Window;
		}

		/// <summary>Layout (Bänder, Spalten, Vorgaben).</summary>
		public UltraGridLayout DisplayLayout { get; }

		/// <summary>Die aktive Zeile oder null.</summary>
		public UltraGridRow ActiveRow => CurrentRow == null ? null : new UltraGridRow(this, CurrentRow);

		public void BeginInit() { }
		public void EndInit() { WendeLayoutAn(); }

		/// <summary>Führt eine Aktion aus; true, wenn sie ausgeführt wurde.</summary>
		public bool PerformAction(UltraGridAction pAktion)
		{
			return pAktion == UltraGridAction.EnterEditMode && CurrentCell != null && BeginEdit(true);
		}

		internal UltraGridBand LiefereBand()
		{
			var lBand = DisplayLayout.LiefereBand();
			if (lBand == null) { lBand = new UltraGridBand("Band 0", -1); DisplayLayout.BandsSerializer.Add(lBand); }
			return lBand;
		}

		protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
		{
			base.OnDataBindingComplete(e);
			WendeLayoutAn();
		}

		protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnColumnHeaderMouseClick(e);
			if (e.Button != MouseButtons.Right || e.ColumnIndex < 0 || DataSource == null) return;
			DataGridViewColumn lSpalte = Columns[e.ColumnIndex];
			var lMenü = new ContextMenuStrip();
			lMenü.Items.Add(Resources.Customizer.LiefereText("SortAscending", "Sort Ascending"), null, (s, a) => Sortiere(lSpalte, ListSortDirection.Ascending));
			lMenü.Items.Add(Resources.Customizer.LiefereText("SortDescending", "Sort Descending"), null, (s, a) => Sortiere(lSpalte, ListSortDirection.Descending));
			lMenü.Closed += (s, a) => BeginInvoke(new Action(lMenü.Dispose));
			lMenü.Show(this, PointToClient(Cursor.Position));
		}

		private void Sortiere(DataGridViewColumn pSpalte, ListSortDirection pRichtung)
		{
			try { Sort(pSpalte, pRichtung); }
			catch (InvalidOperationException) { /* Die Datenquelle kann nicht sortiert werden. */ }
		}

		/// <summary>Wendet Band und Vorgaben des Layouts auf die Spalten an.</summary>
		private void WendeLayoutAn()
		{
			EditMode = DisplayLayout.Override.CellClickAction == CellClickAction.Edit ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditProgrammatically;
			var lBand = DisplayLayout.LiefereBand();
			if (lBand == null) return;
			ColumnHeadersVisible = lBand.ColHeadersVisible;
			foreach (UltraGridColumn lLayoutSpalte in lBand.Columns)
			{
				foreach (DataGridViewColumn lSpalte in Columns)
				{
					if (lSpalte.Name != lLayoutSpalte.Key && lSpalte.DataPropertyName != lLayoutSpalte.Key) continue;
					lSpalte.Visible = !lLayoutSpalte.Hidden;
					if (lLayoutSpalte.MinWidth > 0) lSpalte.MinimumWidth = Math.Max(2, lLayoutSpalte.MinWidth);
					if (lLayoutSpalte.Header.VisiblePosition >= 0 && lLayoutSpalte.Header.VisiblePosition < Columns.Count)
						lSpalte.DisplayIndex = lLayoutSpalte.Header.VisiblePosition;
				}
			}
		}
	}
}
