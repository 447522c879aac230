// Stand-in für die kommerzielle Steuerelement-Bibliothek Infragistics (Namensraum Infragistics.Win.UltraWinToolbars),
// geschrieben nach den Aufrufern im Programm. Der Toolbars-Manager zeigt ein Ribbon auf WinForms
// (siehe RibbonAnsicht.cs): Tabs mit Gruppen von Werkzeugen, die als Schaltflächen erscheinen.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Seite des Containers, an der ein Andockbereich liegt.</summary>
	public enum DockedPosition { Left, Right, Top, Bottom }

	/// <summary>Daten des Ereignisses <see cref="UltraToolbarsManager.ToolClick"/>.</summary>
	public class ToolClickEventArgs : EventArgs
	{
		public ToolClickEventArgs(ToolBase pTool) { Tool = pTool; }
		/// <summary>Das angeklickte Werkzeug.</summary>
		public ToolBase Tool { get; }
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	/// <summary>Daten des Ereignisses <see cref="UltraToolbarsManager.BeforeToolDropdown"/>; Cancel verhindert das Aufklappen.</summary>
	public class BeforeToolDropdownEventArgs : CancelEventArgs
	{
		public BeforeToolDropdownEventArgs(ToolBase pTool) { Tool = pTool; }
		/// <summary>Das Werkzeug, das aufklappt.</summary>
		public ToolBase Tool { get; }
	}

	public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);

	/// <summary>Aussehen der kleinen Darstellung (16 Pixel) eines Werkzeugs; Basis der grossen.</summary>
	public class AppearancesSmall
	{
		private Appearance mAppearance;
		internal event EventHandler Geändert;
		internal AppearancesSmall() { Appearance = new Appearance(); }
		public Appearance Appearance
		{
			get => mAppearance;
			set
			{
				Appearance.Tausche(ref mAppearance, value ?? new Appearance(), Melde);
				Melde(this, EventArgs.Empty);
			}
		}
		private void Melde(object sender, EventArgs e) => Geändert?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>Aussehen der grossen Darstellung (32 Pixel) eines Werkzeugs.</summary>
	public class AppearancesLarge : AppearancesSmall
	{
		internal AppearancesLarge() { }
	}

	/// <summary>Eigenschaften eines Werkzeugs, die überall gelten, wo es angezeigt wird.</summary>
	public class SharedProps
	{
		private string mCaption;
		private bool mEnabled = true, mVisible = true;

		/// <summary>Wird nach jeder Änderung ausgelöst.</summary>
		internal event EventHandler Geändert;

		internal SharedProps()
		{
			AppearancesSmall.Geändert += Melde;
			AppearancesLarge.Geändert += Melde;
		}

		public string Caption { get => mCaption; set { if (mCaption == value) return; mCaption = value; Melde(this, EventArgs.Empty); } }
		public bool Enabled { get => mEnabled; set { if (mEnabled == value) return; mEnabled = value; Melde(this, EventArgs.Empty); } }
		public bool Visible { get => mVisible; set { if (mVisible == value) return; mVisible = value; Melde(this, EventArgs.Empty); } }
		public object Tag { get; set; }
		public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
		public AppearancesLarge AppearancesLarge { get; } = new AppearancesLarge();

		private void Melde(object sender, EventArgs e) => Geändert?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>
	/// Ein Werkzeug des Managers. Ein Werkzeug, das in mehreren Gruppen oder Menüs steht, ist überall
	/// dasselbe Objekt wie in <see cref="UltraToolbarsManager.Tools"/>.
	/// </summary>
	public abstract class ToolBase
	{
		protected ToolBase(string pKey)
		{
			Key = pKey ?? throw new ArgumentNullException(nameof(pKey));
		}

		public string Key { get; }
		public object Tag { get; set; }
		public SharedProps SharedProps { get; } = new SharedProps();

		/// <summary>Der Manager, in dessen <see cref="UltraToolbarsManager.Tools"/> das Werkzeug steht.</summary>
		public UltraToolbarsManager ToolbarsManager { get; internal set; }

		public override string ToString() => SharedProps.Caption ?? Key;
	}

	/// <summary>Schaltfläche: ein Klick löst <see cref="UltraToolbarsManager.ToolClick"/> aus.</summary>
	public class ButtonTool : ToolBase
	{
		public ButtonTool(string pKey) : base(pKey) { }
	}

	/// <summary>Menü-Schaltfläche: ein Klick löst <see cref="UltraToolbarsManager.BeforeToolDropdown"/> aus und zeigt die <see cref="Tools"/> als Menü.</summary>
	public class PopupMenuTool : ToolBase
	{
		public PopupMenuTool(string pKey) : base(pKey)
		{
			Tools = new ToolsCollection(() => ToolbarsManager, false);
		}

		/// <summary>Die Einträge des Menüs.</summary>
		public ToolsCollection Tools { get; }
	}

	/// <summary>Werkzeug, das ein Steuerelement direkt in der Gruppe zeigt.</summary>
	public class ControlContainerTool : ToolBase
	{
		private Control mControl;
		public ControlContainerTool(string pKey) : base(pKey) { }

		/// <summary>Das gezeigte Steuerelement (null = keines).</summary>
		public Control Control
		{
			get => mControl;
			set { if (mControl == value) return; mControl = value; ToolbarsManager?.StrukturGeändert(); }
		}
	}

	/// <summary>Schaltfläche, die ein Steuerelement aufklappt (nach <see cref="UltraToolbarsManager.BeforeToolDropdown"/>).</summary>
	public class PopupControlContainerTool : ToolBase
	{
		public PopupControlContainerTool(string pKey) : base(pKey) { }

		/// <summary>Das aufgeklappte Steuerelement.</summary>
		public Control Control { get; set; }
	}

	/// <summary>Die Werkzeuge einer Gruppe oder eines Menüs (Verweise auf Werkzeuge des Managers).</summary>
	public class ToolsCollection : SchlüsselListe<ToolBase>
	{
		private readonly Func<UltraToolbarsManager> mManager;
		private readonly bool mImRibbon;

		/// <param name="pImRibbon">True für die Werkzeuge einer Ribbon-Gruppe (Änderungen bauen die Anzeige neu auf);
		/// ein Menü liest seine Werkzeuge erst beim Aufklappen.</param>
		internal ToolsCollection(Func<UltraToolbarsManager> pManager, bool pImRibbon) : base(t => t.Key) { mManager = pManager; mImRibbon = pImRibbon; }

		private void Melde() { if (mImRibbon) mManager()?.StrukturGeändert(); }

		/// <summary>Fügt das Werkzeug des Managers mit diesem Schlüssel am Ende an.</summary>
		public ToolBase AddTool(string pKey)
		{
			UltraToolbarsManager lManager = mManager() ?? throw new InvalidOperationException("Die Sammlung gehört noch zu keinem Toolbars-Manager.");
			return Insert(mEinträge.Count, lManager.Tools[pKey]);
		}

		/// <summary>Fügt das Werkzeug an der Stelle ein (begrenzt auf 0..Count) (und dem Manager, falls er es noch nicht hat).</summary>
		public ToolBase Insert(int pIndex, ToolBase pTool)
		{
			if (pTool == null) throw new ArgumentNullException(nameof(pTool));
			UltraToolbarsManager lManager = mManager();
			if (lManager != null && !lManager.Tools.Contains(pTool)) lManager.Tools.Add(pTool);
			mEinträge.Insert(Math.Max(0, Math.Min(pIndex, mEinträge.Count)), pTool);
			Melde();
			return pTool;
		}

		public void Clear()
		{
			mEinträge.Clear();
			Melde();
		}

		internal bool EntferneAlle(ToolBase pTool) => mEinträge.RemoveAll(t => t == pTool) > 0;
	}

	/// <summary>Alle Werkzeuge eines Managers, nach eindeutigem Schlüssel.</summary>
	public class RootToolsCollection : SchlüsselListe<ToolBase>
	{
		private readonly UltraToolbarsManager mManager;

		internal RootToolsCollection(UltraToolbarsManager pManager) : base(t => t.Key) { mManager = pManager; }

		/// <summary>Fügt das Werkzeug hinzu; sein Schlüssel muss neu sein.</summary>
		public void Add(ToolBase pTool)
		{
			if (pTool == null) throw new ArgumentNullException(nameof(pTool));
			if (Exists(pTool.Key)) throw new ArgumentException("Ein Werkzeug mit dem Schlüssel '" + pTool.Key + "' besteht bereits.", nameof(pTool));
			pTool.ToolbarsManager = mManager;
			mEinträge.Add(pTool);
		}

		/// <summary>Entfernt das Werkzeug aus dem Manager und aus allen Gruppen und Menüs.</summary>
		public void Remove(ToolBase pTool)
		{
			if (pTool == null || !mEinträge.Remove(pTool)) return;
			foreach (var lTool in mEinträge) (lTool as PopupMenuTool)?.Tools.EntferneAlle(pTool);
			bool lAngezeigt = false;
			foreach (var lTab in mManager.Ribbon.Tabs)
				foreach (var lGruppe in lTab.Groups) lAngezeigt |= lGruppe.Tools.EntferneAlle(pTool);
			pTool.ToolbarsManager = null;
			if (lAngezeigt) mManager.StrukturGeändert();
		}
	}

	/// <summary>Eine Gruppe eines Ribbon-Tabs mit ihren Werkzeugen.</summary>
	public class RibbonGroup
	{
		private string mCaption;
		private bool mVisible = true;

		public RibbonGroup(string pKey)
		{
			Key = pKey;
			Tools = new ToolsCollection(() => Tab?.Ribbon?.Manager, true);
		}

		public string Key { get; }
		public string Caption { get => mCaption; set { mCaption = value; Tab?.Ribbon?.Manager.StrukturGeändert(); } }
		public bool Visible { get => mVisible; set { if (mVisible == value) return; mVisible = value; Tab?.Ribbon?.Manager.StrukturGeändert(); } }
		public ToolsCollection Tools { get; }
		/// <summary>Der Tab der Gruppe.</summary>
		public RibbonTab Tab { get; internal set; }
		public override string ToString() => mCaption ?? Key;
	}

	/// <summary>Die Gruppen eines Ribbon-Tabs.</summary>
	public class RibbonGroupCollection : SchlüsselListe<RibbonGroup>
	{
		private readonly RibbonTab mTab;

		internal RibbonGroupCollection(RibbonTab pTab) : base(g => g.Key) { mTab = pTab; }

		/// <summary>Fügt eine neue Gruppe am Ende an.</summary>
		public RibbonGroup Add(string pKey, string pCaption)
		{
			if (Exists(pKey)) throw new ArgumentException("Eine Gruppe mit dem Schlüssel '" + pKey + "' besteht bereits.", nameof(pKey));
			var lGruppe = new RibbonGroup(pKey) { Tab = mTab };
			lGruppe.Caption = pCaption;
			mEinträge.Add(lGruppe);
			mTab.Ribbon?.Manager.StrukturGeändert();
			return lGruppe;
		}
	}

	/// <summary>Ein Tab des Ribbons.</summary>
	public class RibbonTab
	{
		private string mCaption;
		private bool mVisible = true;

		public RibbonTab(string pKey)
		{
			Key = pKey;
			Groups = new RibbonGroupCollection(this);
		}

		public string Key { get; }
		public string Caption { get => mCaption; set { mCaption = value; Ribbon?.Manager.StrukturGeändert(); } }
		public bool Visible { get => mVisible; set { if (mVisible == value) return; mVisible = value; Ribbon?.Manager.StrukturGeändert(); } }
		public RibbonGroupCollection Groups { get; }
		/// <summary>Das Ribbon des Tabs.</summary>
		public Ribbon Ribbon { get; internal set; }
		public override string ToString() => mCaption ?? Key;
	}

	/// <summary>Die Tabs des Ribbons.</summary>
	public class RibbonTabsCollection : SchlüsselListe<RibbonTab>
	{
		private readonly Ribbon mRibbon;

		internal RibbonTabsCollection(Ribbon pRibbon) : base(t => t.Key) { mRibbon = pRibbon; }

		public RibbonTab Add(string pKey, string pCaption)
		{
			if (Exists(pKey)) throw new ArgumentException("Ein Tab mit dem Schlüssel '" + pKey + "' besteht bereits.", nameof(pKey));
			var lTab = new RibbonTab(pKey) { Ribbon = mRibbon };
			lTab.Caption = pCaption;
			mEinträge.Add(lTab);
			mRibbon.Manager.StrukturGeändert();
			return lTab;
		}
	}

	/// <summary>Das Ribbon eines Managers: Tabs, gewählter Tab, Titel.</summary>
	public class Ribbon
	{
		private RibbonTab mSelectedTab;
		private bool mVisible;
		private string mCaption;

		internal Ribbon(UltraToolbarsManager pManager)
		{
			Manager = pManager;
			Tabs = new RibbonTabsCollection(this);
		}

		internal UltraToolbarsManager Manager { get; }

		public RibbonTabsCollection Tabs { get; }

		/// <summary>Ob das Ribbon angezeigt wird.</summary>
		public bool Visible { get => mVisible; set { mVisible = value; Manager.StrukturGeändert(); } }

		/// <summary>Titel; erscheint als Titel des Formulars, in dem das Ribbon liegt.</summary>
		public string Caption
		{
			get => mCaption;
			set
			{
				mCaption = value;
				if (Manager.DockWithinContainer is Form lForm && value != null) lForm.Text = value;
			}
		}

		/// <summary>Der gewählte Tab (ist er unsichtbar oder keiner gewählt: der erste sichtbare).</summary>
		public RibbonTab SelectedTab
		{
			get
			{
				if (mSelectedTab != null && mSelectedTab.Visible && Tabs.IndexOf(mSelectedTab) >= 0) return mSelectedTab;
				foreach (var lTab in Tabs) if (lTab.Visible) return lTab;
				return null;
			}
			set
			{
				if (value != null && value.Ribbon != this) throw new ArgumentException("Der Tab gehört nicht zu diesem Ribbon.", nameof(value));
				if (mSelectedTab == value) return;
				mSelectedTab = value;
				Manager.StrukturGeändert();
			}
		}
	}

	/// <summary>
	/// Andockbereich des Managers an einer Seite des Containers. Der obere Bereich nimmt das Ribbon auf,
	/// die anderen bleiben leer.
	/// </summary>
	public class UltraToolbarsDockArea : Control
	{
		private DockedPosition mDockedPosition = DockedPosition.Top;
		private UltraToolbarsManager mManager;

		public UltraToolbarsDockArea()
		{
			Dock = DockStyle.Top;
			Height = 0;
		}

		public DockedPosition DockedPosition
		{
			get => mDockedPosition;
			set
			{
				mDockedPosition = value;
				Dock = value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right : value == DockedPosition.Bottom ? DockStyle.Bottom : DockStyle.Top;
				if (value == DockedPosition.Left || value == DockedPosition.Right) Width = 0; else if (Controls.Count == 0) Height = 0;
				mManager?.Einbetten();
			}
		}

		public UltraToolbarsManager ToolbarsManager
		{
			get => mManager;
			set
			{
				if (mManager != null && mManager.ObererBereich == this) mManager.ObererBereich = null;
				mManager = value;
				if (mManager != null && mDockedPosition == DockedPosition.Top) mManager.ObererBereich = this;
				mManager?.Einbetten();
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			PasseHöheAn();
		}

		internal void PasseHöheAn()
		{
			if (mDockedPosition != DockedPosition.Top && mDockedPosition != DockedPosition.Bottom) return;
			int lHöhe = 0;
			foreach (Control lControl in Controls)
			{
				if (lControl is RibbonAnsicht lAnsicht && !lAnsicht.Manager.Ribbon.Visible) continue;
				lHöhe = Math.Max(lHöhe, lControl.Height);
			}
			Height = lHöhe;
		}
	}

	/// <summary>
	/// Verwaltet die Werkzeuge und das Ribbon eines Formulars (<see cref="DockWithinContainer"/>), zeigt das
	/// Ribbon oben im Formular und meldet Klicks (<see cref="ToolClick"/>) und das Aufklappen von Menüs
	/// (<see cref="BeforeToolDropdown"/>).
	/// </summary>
	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		private Control mContainer;
		private bool mInitialisierung;
		private RibbonAnsicht mAnsicht;

		public UltraToolbarsManager()
		{
			Tools = new RootToolsCollection(this);
			Ribbon = new Ribbon(this);
		}

		public UltraToolbarsManager(IContainer pContainer) : this()
		{
			pContainer?.Add(this);
		}

		/// <summary>Alle Werkzeuge nach Schlüssel.</summary>
		public RootToolsCollection Tools { get; }

		/// <summary>Das Ribbon.</summary>
		public Ribbon Ribbon { get; }

		/// <summary>Das Formular (der Container), in dem das Ribbon angezeigt wird.</summary>
		public Control DockWithinContainer
		{
			get => mContainer;
			set { mContainer = value; Einbetten(); }
		}

		/// <summary>Wird ausgelöst, wenn eine Schaltfläche oder ein Menüeintrag angeklickt wird.</summary>
		public event ToolClickEventHandler ToolClick;

		/// <summary>Wird ausgelöst, bevor ein Menü oder ein aufklappendes Steuerelement aufklappt.</summary>
		public event BeforeToolDropdownEventHandler BeforeToolDropdown;

		internal UltraToolbarsDockArea ObererBereich { get; set; }

		public void BeginInit() { mInitialisierung = true; }

		public void EndInit()
		{
			mInitialisierung = false;
			Einbetten();
		}

		/// <summary>Löst <see cref="ToolClick"/> für das Werkzeug aus.</summary>
		internal void LöseToolClickAus(ToolBase pTool)
		{
			if (pTool.SharedProps.Enabled) ToolClick?.Invoke(this, new ToolClickEventArgs(pTool));
		}

		/// <summary>Löst <see cref="BeforeToolDropdown"/> aus; false, wenn abgebrochen.</summary>
		internal bool LöseBeforeToolDropdownAus(ToolBase pTool)
		{
			var lArgs = new BeforeToolDropdownEventArgs(pTool);
			BeforeToolDropdown?.Invoke(this, lArgs);
			return !lArgs.Cancel;
		}

		/// <summary>Tabs, Gruppen oder Werkzeuge haben sich geändert: die Anzeige wird neu aufgebaut.</summary>
		internal void StrukturGeändert()
		{
			if (!mInitialisierung) mAnsicht?.NeuAufbauen();
		}

		/// <summary>Legt die Anzeige des Ribbons in den oberen Andockbereich oder oben in den Container und baut sie neu auf.</summary>
		internal void Einbetten()
		{
			if (mContainer == null || mInitialisierung) return;
			if (mAnsicht == null || mAnsicht.IsDisposed) mAnsicht = new RibbonAnsicht(this);
			Control lZiel = ObererBereich != null ? (Control)ObererBereich : mContainer;
			if (mAnsicht.Parent != lZiel)
			{
				mAnsicht.Parent?.Controls.Remove(mAnsicht);
				lZiel.Controls.Add(mAnsicht);
			}
			mAnsicht.Dock = DockStyle.Top;
			mAnsicht.NeuAufbauen();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && mAnsicht != null && !mAnsicht.IsDisposed && mAnsicht.Parent == null) mAnsicht.Dispose();
			base.Dispose(disposing);
		}
	}
}
