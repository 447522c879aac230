// Stand-in für die kommerzielle Steuerelement-Bibliothek Infragistics (Namensraum Infragistics.Win.UltraWinTabControl),
// geschrieben nach den Aufrufern im Programm. Das Register arbeitet auf WinForms: eine Leiste mit einer
// Schaltfläche je Tab (ToolStrip) und darunter die Seite des gewählten Tabs.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>Daten des Ereignisses <see cref="UltraTabControl.SelectedTabChanged"/>.</summary>
	public class SelectedTabChangedEventArgs : EventArgs
	{
		public SelectedTabChangedEventArgs(UltraTab pTab) { Tab = pTab; }
		/// <summary>Der neu gewählte Tab.</summary>
		public UltraTab Tab { get; }
	}

	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	/// <summary>Seite eines Tabs (Container seiner Steuerelemente).</summary>
	public class UltraTabPageControl : Panel
	{
		/// <summary>Der Tab, zu dem die Seite gehört.</summary>
		public UltraTab Tab { get; internal set; }
	}

	/// <summary>Seite der Steuerelemente, die alle Tabs teilen (hinter der Seite des gewählten Tabs).</summary>
	public class UltraTabSharedControlsPage : Panel
	{
	}

	/// <summary>Ein Tab: Schlüssel, Text, Bild (Appearance) und seine Seite.</summary>
	public class UltraTab
	{
		private string mText = "";
		private Appearance mAppearance;
		private bool mVisible = true;

		public UltraTab() : this(false) { }

		/// <summary>Der Parameter entspricht dem des Designers (Ressourcen werden ohnehin angewendet).</summary>
		public UltraTab(bool pResourcesAnwenden) { }

		internal UltraTabControl Register { get; set; }

		/// <summary>Schlüssel des Tabs.</summary>
		public string Key { get; set; }

		/// <summary>Beschriftung des Tabs.</summary>
		public string Text { get => mText; set { mText = value ?? ""; Register?.AktualisiereLeiste(); } }

		/// <summary>Sichtbarkeit des Tabs.</summary>
		public bool Visible { get => mVisible; set { mVisible = value; Register?.AktualisiereLeiste(); } }

		/// <summary>Aussehen (Bild, Farben) des Tabs.</summary>
		public Appearance Appearance
		{
			get => mAppearance ?? (Appearance = new Appearance());
			set
			{
				Appearance.Tausche(ref mAppearance, value, AppearanceGeändert);
				Register?.AktualisiereLeiste();
			}
		}

		/// <summary>Die Seite des Tabs.</summary>
		public UltraTabPageControl TabPage { get; set; }

		/// <summary>Hilfseigenschaft des Designers; ohne Wirkung.</summary>
		public string ForceApplyResources { get; set; }

		private void AppearanceGeändert(object sender, EventArgs e) => Register?.AktualisiereLeiste();

		public override string ToString() => mText;
	}

	/// <summary>Die Tabs eines Registers.</summary>
	public class UltraTabsCollection : SchlüsselListe<UltraTab>
	{
		private readonly UltraTabControl mRegister;

		internal UltraTabsCollection(UltraTabControl pRegister) : base(t => t.Key) { mRegister = pRegister; }

		public void AddRange(UltraTab[] pTabs)
		{
			foreach (var lTab in pTabs)
			{
				lTab.Register = mRegister;
				mEinträge.Add(lTab);
				if (lTab.TabPage != null)
				{
					lTab.TabPage.Tab = lTab;
					if (lTab.TabPage.Parent != mRegister) mRegister.Controls.Add(lTab.TabPage);
				}
			}
			mRegister.AktualisiereLeiste();
		}
	}

	/// <summary>Register mit Tabs; zeigt die Seite des gewählten Tabs.</summary>
	public class UltraTabControl : Control, ISupportInitialize
	{
		private readonly ToolStrip mLeiste;
		private UltraTabSharedControlsPage mSharedControlsPage;
		private UltraTab mSelectedTab;

		public UltraTabControl()
		{
			Tabs = new UltraTabsCollection(this);
			mLeiste = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System, TabStop = true };
			Controls.Add(mLeiste);
			Size = new Size(300, 200);
		}

		/// <summary>Die Tabs.</summary>
		public UltraTabsCollection Tabs { get; }

		/// <summary>Ob Tabs geschlossen werden dürfen (der Stand-in bietet kein Schliessen an).</summary>
		public bool AllowTabClosing { get; set; }

		/// <summary>Seite der gemeinsamen Steuerelemente.</summary>
		public UltraTabSharedControlsPage SharedControlsPage
		{
			get => mSharedControlsPage;
			set
			{
				mSharedControlsPage = value;
				if (value != null)
				{
					if (value.Parent != this) Controls.Add(value);
					value.Dock = DockStyle.Fill;
					value.SendToBack();
				}
			}
		}

		/// <summary>Der gewählte Tab; das Setzen zeigt seine Seite und löst <see cref="SelectedTabChanged"/> aus.</summary>
		public UltraTab SelectedTab
		{
			get => mSelectedTab;
			set
			{
				if (value == mSelectedTab) return;
				mSelectedTab = value;
				AktualisiereLeiste();
				SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(value));
			}
		}

		/// <summary>Wird nach dem Wechsel des gewählten Tabs ausgelöst.</summary>
		public event SelectedTabChangedEventHandler SelectedTabChanged;

		public void BeginInit() { }
		public void EndInit() { AktualisiereLeiste(); }

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control is UltraTabPageControl lSeite)
			{
				lSeite.Dock = DockStyle.Fill;
				lSeite.Visible = mSelectedTab != null && mSelectedTab.TabPage == lSeite;
			}
			mLeiste.SendToBack();
		}

		/// <summary>Baut die Tab-Leiste neu auf und zeigt nur die Seite des gewählten Tabs.</summary>
		internal void AktualisiereLeiste()
		{
			if (mSelectedTab == null || !mSelectedTab.Visible || Tabs.IndexOf(mSelectedTab) < 0)
			{
				foreach (var lTab in Tabs) { if (lTab.Visible) { mSelectedTab = lTab; break; } }
			}
			mLeiste.SuspendLayout();
			mLeiste.Items.Clear();
			foreach (var lTab in Tabs)
			{
				if (!lTab.Visible) continue;
				var lKnopf = new ToolStripButton(lTab.Text, lTab.Appearance.Bild) { Checked = lTab == mSelectedTab, Tag = lTab };
				lKnopf.Click += (s, e) => SelectedTab = (UltraTab)((ToolStripButton)s).Tag;
				mLeiste.Items.Add(lKnopf);
			}
			mLeiste.ResumeLayout();
			foreach (var lTab in Tabs)
			{
				if (lTab.TabPage == null) continue;
				bool lGewählt = lTab == mSelectedTab;
				lTab.TabPage.Visible = lGewählt;
				if (lGewählt) lTab.TabPage.BringToFront();
			}
		}
	}
}
