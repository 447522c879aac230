// Stand-in für die kommerzielle Steuerelement-Bibliothek Infragistics (Namensraum Infragistics.Win.UltraWinGrid),
// geschrieben nach den Aufrufern im Programm. Grid und Kombinationsfeld arbeiten auf WinForms
// (DataGridView, ComboBox); das Layout (Bänder, Spalten) wird auf deren Spalten angewendet.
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
	public enum UltraGridAction { EnterEditMode, ExitEditMode, NextRow, PrevRow, FirstRowInGrid, LastRowInGrid }

	/// <summary>Kopf einer Spalte.</summary>
	public class ColumnHeader
	{
		/// <summary>Anzeigeposition der Spalte.</summary>
		public int VisiblePosition { get; set; } = -1;
		/// <summary>Beschriftung (leer = Spaltenschlüssel).</summary>
		public string Caption { get; set; }
	}

	/// <summary>Layout einer Spalte: Schlüssel (Datenfeld), Sichtbarkeit, Position, Mindestbreite.</summary>
	public class UltraGridColumn
	{
		public UltraGridColumn(string pKey) { Key = pKey; }
		public string Key { get; }
		public ColumnHeader Header { get; } = new ColumnHeader();
		public bool Hidden { get; set; }
		public int MinWidth { get; set; }
		public int Width { get; set; }
	}

	/// <summary>Die Spalten eines Bandes.</summary>
	public class ColumnsCollection : SchlüsselListe<UltraGridColumn>
	{
		internal ColumnsCollection() : base(s => s.Key) { }
		public UltraGridColumn Add(string pKey) { var lSpalte = new UltraGridColumn(pKey); mEinträge.Add(lSpalte); return lSpalte; }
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
		public IList<UltraGridBand> Bands => mBänder.AsReadOnly();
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

		/// <summary>Liefert das Band zum Schlüssel oder, wenn keines passt, das erste (sonst null).</summary>
		internal UltraGridBand LiefereBand(string pKey) =>
			mBänder.Find(b => b.Key == pKey) ?? (mBänder.Count > 0 ? mBänder[0] : null);
	}

	/// <summary>Eine Zelle (auf <see cref="DataGridViewCell"/>).</summary>
	public class UltraGridCell
	{
		internal UltraGridCell(UltraGridRow pZeile, DataGridViewCell pZelle) { Row = pZeile; Zelle = pZelle; }
		internal DataGridViewCell Zelle { get; }
		public UltraGridRow Row { get; }
		public object Value { get => Zelle.Value; set => Zelle.Value = value; }
		public string Text => Zelle.FormattedValue?.ToString();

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
		public int Count => mZeile.Zeile.Cells.Count;
		public UltraGridCell this[int pIndex] => new UltraGridCell(mZeile, mZeile.Zeile.Cells[pIndex]);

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
		public int Index => Zeile.Index;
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
		public UltraGridRow ActiveRow
		{
			get => CurrentRow == null ? null : new UltraGridRow(this, CurrentRow);
			set { if (value != null && value.Zeile.DataGridView == this) CurrentCell = value.Zeile.Cells[Math.Max(0, CurrentCell?.ColumnIndex ?? FirstDisplayedColumnIndex())]; }
		}

		public void BeginInit() { }
		public void EndInit() { WendeLayoutAn(); }

		/// <summary>Führt eine Aktion aus; true, wenn sie ausgeführt wurde.</summary>
		public bool PerformAction(UltraGridAction pAktion)
		{
			switch (pAktion)
			{
				case UltraGridAction.EnterEditMode: return CurrentCell != null && BeginEdit(true);
				case UltraGridAction.ExitEditMode: return EndEdit();
				case UltraGridAction.NextRow: return WähleZeile((CurrentRow?.Index ?? -1) + 1);
				case UltraGridAction.PrevRow: return WähleZeile((CurrentRow?.Index ?? 1) - 1);
				case UltraGridAction.FirstRowInGrid: return WähleZeile(0);
				case UltraGridAction.LastRowInGrid: return WähleZeile(Rows.Count - 1);
			}
			return false;
		}

		internal UltraGridBand LiefereBand()
		{
			var lBand = DisplayLayout.LiefereBand(null);
			if (lBand == null) { lBand = new UltraGridBand("Band 0", -1); DisplayLayout.BandsSerializer.Add(lBand); }
			return lBand;
		}

		private int FirstDisplayedColumnIndex()
		{
			foreach (DataGridViewColumn lSpalte in Columns) if (lSpalte.Visible) return lSpalte.Index;
			return 0;
		}

		private bool WähleZeile(int pIndex)
		{
			if (pIndex < 0 || pIndex >= Rows.Count) return false;
			CurrentCell = Rows[pIndex].Cells[FirstDisplayedColumnIndex()];
			return true;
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
			var lBand = DisplayLayout.LiefereBand(null);
			if (lBand == null) return;
			ColumnHeadersVisible = lBand.ColHeadersVisible;
			foreach (UltraGridColumn lLayoutSpalte in lBand.Columns)
			{
				foreach (DataGridViewColumn lSpalte in Columns)
				{
					if (lSpalte.Name != lLayoutSpalte.Key && lSpalte.DataPropertyName != lLayoutSpalte.Key) continue;
					lSpalte.Visible = !lLayoutSpalte.Hidden;
					if (lLayoutSpalte.MinWidth > 0) lSpalte.MinimumWidth = Math.Max(2, lLayoutSpalte.MinWidth);
					if (lLayoutSpalte.Width > 0) lSpalte.Width = lLayoutSpalte.Width;
					if (!string.IsNullOrEmpty(lLayoutSpalte.Header.Caption)) lSpalte.HeaderText = lLayoutSpalte.Header.Caption;
					if (lLayoutSpalte.Header.VisiblePosition >= 0 && lLayoutSpalte.Header.VisiblePosition < Columns.Count)
						lSpalte.DisplayIndex = lLayoutSpalte.Header.VisiblePosition;
				}
			}
		}
	}

	/// <summary>
	/// Kombinationsfeld auf <see cref="ComboBox"/> mit dem Layout des Grids. <see cref="LimitToList"/> lässt nur
	/// Einträge der Liste zu; bei <see cref="AutoSuggestFilterMode"/> Contains klappt die Liste beim Tippen auf,
	/// sobald ein Eintrag den Text enthält.
	/// </summary>
	public class UltraCombo : ComboBox, ISupportInitialize
	{
		public UltraCombo()
		{
			DisplayLayout = new UltraGridLayout();
		}

		/// <summary>Layout der Liste (Bänder, Spalten).</summary>
		public UltraGridLayout DisplayLayout { get; }

		/// <summary>Ob kein Eintrag gewählt sein darf.</summary>
		public DefaultableBoolean AllowNull { get; set; } = DefaultableBoolean.Default;

		/// <summary>Wie Vorschläge gefiltert werden.</summary>
		public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; } = AutoSuggestFilterMode.Default;

		/// <summary>Nur Einträge der Liste sind erlaubt.</summary>
		public bool LimitToList { get; set; }

		/// <summary>Wird vor dem Aufklappen ausgelöst; Cancel verhindert es.</summary>
		public event CancelEventHandler BeforeDropDown;

		public void BeginInit() { }
		public void EndInit() { }

		protected override void OnDropDown(EventArgs e)
		{
			var lArgs = new CancelEventArgs();
			BeforeDropDown?.Invoke(this, lArgs);
			if (lArgs.Cancel) { BeginInvoke(new Action(() => DroppedDown = false)); return; }
			base.OnDropDown(e);
		}

		protected override void OnTextUpdate(EventArgs e)
		{
			base.OnTextUpdate(e);
			if (AutoSuggestFilterMode != AutoSuggestFilterMode.Contains || string.IsNullOrEmpty(Text)) return;
			for (int i = 0; i < Items.Count; i++)
			{
				if (GetItemText(Items[i]).IndexOf(Text, StringComparison.CurrentCultureIgnoreCase) >= 0)
				{
					string lText = Text;
					int lPos = SelectionStart;
					if (!DroppedDown) DroppedDown = true;
					Text = lText;
					SelectionStart = lPos;
					return;
				}
			}
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);
			if (!LimitToList || DropDownStyle == ComboBoxStyle.DropDownList) return;
			if (string.IsNullOrEmpty(Text))
			{
				if (AllowNull == DefaultableBoolean.False && Items.Count > 0) e.Cancel = true;
				return;
			}
			int lIndex = FindStringExact(Text);
			if (lIndex < 0) e.Cancel = true; else if (SelectedIndex != lIndex) SelectedIndex = lIndex;
		}
	}
}
