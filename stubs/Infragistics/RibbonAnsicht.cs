// Stand-in für die kommerzielle Steuerelement-Bibliothek Infragistics: die Anzeige des Ribbons eines
// UltraToolbarsManagers auf WinForms, geschrieben nach den Aufrufern im Programm. Oben eine Leiste mit
// einer Schaltfläche je sichtbarem Tab, darunter die sichtbaren Gruppen des gewählten Tabs mit ihren
// Werkzeugen (Schaltflächen, aufklappende Menüs, eingebettete Steuerelemente).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinToolbars
{
	internal class RibbonAnsicht : Panel
	{
		private const int mZeilenHöhe = 24;
		private const int mZeilenJeSpalte = 3;
		private const int mBeschriftungsHöhe = 16;
		private const int mGruppenHöhe = mZeilenHöhe * mZeilenJeSpalte + mBeschriftungsHöhe + 6;

		private readonly ToolStrip mTabLeiste;
		private readonly Panel mGruppenFläche;
		private readonly List<KeyValuePair<SharedProps, EventHandler>> mAbos = new List<KeyValuePair<SharedProps, EventHandler>>();
		private readonly List<Control> mGehosteteControls = new List<Control>();
		private readonly Dictionary<ToolBase, ToolStripDropDown> mAufklappFenster = new Dictionary<ToolBase, ToolStripDropDown>();

		internal RibbonAnsicht(UltraToolbarsManager pManager)
		{
			Manager = pManager;
			Name = "Ribbon";
			mTabLeiste = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System, CanOverflow = true, Name = "RibbonTabs" };
			mGruppenFläche = new Panel { Dock = DockStyle.Fill, AutoScroll = true, Name = "RibbonGruppen" };
			Controls.Add(mGruppenFläche);
			Controls.Add(mTabLeiste);
			PasseHöheAn();
			StyleManager.StilGeändert += StilGeändert;
			StilGeändert(null, EventArgs.Empty);
		}

		internal UltraToolbarsManager Manager { get; }

		/// <summary>True, solange ein Ereignis eines Werkzeugs läuft; ein Neuaufbau wartet bis danach.</summary>
		private bool mImEreignis;
		private bool mNeuaufbauAusstehend;

		/// <summary>Baut Tab-Leiste und Gruppen des gewählten Tabs neu auf.</summary>
		internal void NeuAufbauen()
		{
			if (IsDisposed) return;
			if (mImEreignis) { mNeuaufbauAusstehend = true; return; }
			mNeuaufbauAusstehend = false;
			Ribbon lRibbon = Manager.Ribbon;
			Visible = lRibbon.Visible;
			PasseHöheAn();
			RibbonTab lGewählt = lRibbon.SelectedTab;

			mTabLeiste.SuspendLayout();
			var lAlteTabs = new ToolStripItem[mTabLeiste.Items.Count];
			mTabLeiste.Items.CopyTo(lAlteTabs, 0);
			mTabLeiste.Items.Clear();
			foreach (ToolStripItem lAlt in lAlteTabs) lAlt.Dispose();
			foreach (RibbonTab lTab in lRibbon.Tabs)
			{
				if (!lTab.Visible) continue;
				var lKnopf = new ToolStripButton(lTab.ToString()) { Checked = lTab == lGewählt, Tag = lTab, Name = lTab.Key };
				if (lTab == lGewählt) lKnopf.Font = new Font(mTabLeiste.Font, FontStyle.Bold);
				lKnopf.Click += (s, e) => Manager.Ribbon.SelectedTab = (RibbonTab)((ToolStripItem)s).Tag;
				mTabLeiste.Items.Add(lKnopf);
			}
			mTabLeiste.ResumeLayout();

			mGruppenFläche.SuspendLayout();
			LöseWerkzeuge();
			while (mGruppenFläche.Controls.Count > 0) mGruppenFläche.Controls[0].Dispose();

			int x = 2;
			if (lGewählt != null)
			{
				foreach (RibbonGroup lGruppe in lGewählt.Groups)
				{
					if (!lGruppe.Visible) continue;
					Control lPanel = ErzeugeGruppe(lGruppe);
					lPanel.Location = new Point(x, 2);
					mGruppenFläche.Controls.Add(lPanel);
					x += lPanel.Width + 2;
				}
			}
			mGruppenFläche.ResumeLayout();
		}

		/// <summary>Meldet die Schaltflächen bei ihren Werkzeugen ab und nimmt die eingebetteten Steuerelemente aus dem Ribbon.</summary>
		private void LöseWerkzeuge()
		{
			foreach (var lAbo in mAbos) lAbo.Key.Geändert -= lAbo.Value;
			mAbos.Clear();
			foreach (Control lGehostet in mGehosteteControls) lGehostet.Parent?.Controls.Remove(lGehostet);
			mGehosteteControls.Clear();
		}

		/// <summary>Höhe: Tab-Leiste, Gruppen und Platz für den waagrechten Rollbalken (falls die Gruppen breiter sind).</summary>
		private void PasseHöheAn()
		{
			int lHöhe = mTabLeiste.GetPreferredSize(Size.Empty).Height + mGruppenHöhe + 4 + SystemInformation.HorizontalScrollBarHeight;
			if (Height != lHöhe) Height = lHöhe;
			(Parent as UltraToolbarsDockArea)?.PasseHöheAn();
		}

		/// <summary>Eine Gruppe: Werkzeuge in Spalten (grosse Werkzeuge je eine Spalte, kleine zu dritt), darunter ihre Beschriftung.</summary>
		private Control ErzeugeGruppe(RibbonGroup pGruppe)
		{
			var lPanel = new Panel { Name = pGruppe.Key, Height = mGruppenHöhe };
			lPanel.Paint += (s, e) =>
			{
				var p = (Panel)s;
				using (var lStift = new Pen(StyleManager.Rahmen.IsEmpty ? SystemColors.ControlDark : StyleManager.Rahmen))
					e.Graphics.DrawLine(lStift, p.Width - 1, 2, p.Width - 1, p.Height - 3);
			};
			int x = 2, y = 2, lSpaltenBreite = 0;
			foreach (ToolBase lTool in pGruppe.Tools)
			{
				Control lControl = ErzeugeWerkzeug(lTool, out bool lGross);
				if (lControl == null) continue;
				if (lGross || y + lControl.Height > 2 + mZeilenHöhe * mZeilenJeSpalte)
				{
					if (y > 2) { x += lSpaltenBreite + 2; y = 2; lSpaltenBreite = 0; }
				}
				lControl.Location = new Point(x, y);
				lPanel.Controls.Add(lControl);
				lSpaltenBreite = Math.Max(lSpaltenBreite, lControl.Width);
				y += lGross ? mZeilenHöhe * mZeilenJeSpalte : lControl.Height;
			}
			if (y > 2) x += lSpaltenBreite + 2;
			var lBeschriftung = new Label { Text = pGruppe.ToString(), AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText, Name = pGruppe.Key + "_Beschriftung" };
			int lBreite = Math.Max(x + 2, TextRenderer.MeasureText(lBeschriftung.Text, lBeschriftung.Font).Width + 10);
			lBeschriftung.SetBounds(0, mGruppenHöhe - mBeschriftungsHöhe - 2, lBreite, mBeschriftungsHöhe);
			lPanel.Controls.Add(lBeschriftung);
			lPanel.Width = lBreite;
			return lPanel;
		}

		/// <summary>Das Steuerelement eines Werkzeugs: das eingebettete Steuerelement oder eine Schaltfläche.</summary>
		private Control ErzeugeWerkzeug(ToolBase pTool, out bool pGross)
		{
			pGross = false;
			if (!pTool.SharedProps.Visible) return null;
			if (pTool is ControlContainerTool lContainer)
			{
				Control lGehostet = lContainer.Control;
				if (lGehostet == null) return null;
				lGehostet.Parent?.Controls.Remove(lGehostet);
				mGehosteteControls.Add(lGehostet);
				if (lGehostet.Height > mZeilenHöhe * mZeilenJeSpalte) lGehostet.Height = mZeilenHöhe * mZeilenJeSpalte;
				pGross = lGehostet.Height > mZeilenHöhe;
				return lGehostet;
			}
			var lKnopf = new Button { Tag = pTool, Name = pTool.Key, FlatStyle = FlatStyle.Flat, UseVisualStyleBackColor = false, BackColor = Color.Transparent, Margin = Padding.Empty };
			lKnopf.FlatAppearance.BorderSize = 0;
			pGross = pTool.SharedProps.AppearancesLarge.Appearance.Bild != null;
			AktualisiereKnopf(lKnopf, pTool);
			EventHandler lAbo = (s, e) => { if (!lKnopf.IsDisposed) AktualisiereKnopf(lKnopf, pTool); };
			pTool.SharedProps.Geändert += lAbo;
			mAbos.Add(new KeyValuePair<SharedProps, EventHandler>(pTool.SharedProps, lAbo));
			lKnopf.Click += WerkzeugGeklickt;
			return lKnopf;
		}

		private void AktualisiereKnopf(Button pKnopf, ToolBase pTool)
		{
			SharedProps lProps = pTool.SharedProps;
			bool lAufklappend = pTool is PopupMenuTool || pTool is PopupControlContainerTool;
			pKnopf.Text = Beschriftung(pTool) + (lAufklappend ? " ▾" : "");
			pKnopf.Enabled = lProps.Enabled;
			Image lGross = lProps.AppearancesLarge.Appearance.Bild;
			Image lKlein = lProps.AppearancesSmall.Appearance.Bild;
			if (pKnopf.Parent != null && lGross != null && pKnopf.Height < mZeilenHöhe * 2)
			{
				// Erst jetzt ein grosses Bild: die Gruppe wird neu angeordnet.
				BeginInvoke(new Action(NeuAufbauen));
			}
			Size lText = TextRenderer.MeasureText(pKnopf.Text, pKnopf.Font);
			if (lGross != null)
			{
				pKnopf.Image = lGross;
				pKnopf.TextImageRelation = TextImageRelation.ImageAboveText;
				pKnopf.ImageAlign = ContentAlignment.TopCenter;
				pKnopf.TextAlign = ContentAlignment.BottomCenter;
				pKnopf.Size = new Size(Math.Max(lGross.Width + 8, Math.Min(lText.Width + 8, 110)), mZeilenHöhe * mZeilenJeSpalte);
			}
			else
			{
				pKnopf.Image = lKlein;
				pKnopf.TextImageRelation = TextImageRelation.ImageBeforeText;
				pKnopf.ImageAlign = ContentAlignment.MiddleLeft;
				pKnopf.TextAlign = ContentAlignment.MiddleLeft;
				pKnopf.Size = new Size(lText.Width + (lKlein != null ? lKlein.Width + 4 : 0) + 12, mZeilenHöhe);
			}
		}

		/// <summary>Die Beschriftung des Werkzeugs, ein &amp; verdoppelt (es ist keine Zugriffstaste).</summary>
		private static string Beschriftung(ToolBase pTool) => pTool.ToString().Replace("&", "&&");

		private void WerkzeugGeklickt(object sender, EventArgs e)
		{
			var lKnopf = (Button)sender;
			var lTool = (ToolBase)lKnopf.Tag;
			// Menüs klappen unter der Schaltfläche auf; die Stelle wird vor den Ereignissen bestimmt, die das Ribbon ändern können.
			Point lUnten = PointToClient(lKnopf.PointToScreen(new Point(0, lKnopf.Height)));
			FühreImEreignisAus(() => FühreWerkzeugAus(lTool, lUnten));
		}

		/// <summary>Führt das Ereignis eines Werkzeugs aus; ein Neuaufbau, den es verlangt, folgt erst danach.</summary>
		private void FühreImEreignisAus(Action pEreignis)
		{
			mImEreignis = true;
			try
			{
				pEreignis();
			}
			finally
			{
				mImEreignis = false;
				if (mNeuaufbauAusstehend) NeuAufbauen();
			}
		}

		private void FühreWerkzeugAus(ToolBase pTool, Point pUnten)
		{
			if (pTool is PopupMenuTool lMenüTool)
			{
				if (!Manager.LöseBeforeToolDropdownAus(lMenüTool)) return;
				var lMenü = new ContextMenuStrip();
				FülleMenü(lMenü.Items, lMenüTool);
				lMenü.Closed += (s, a) => BeginInvoke(new Action(lMenü.Dispose));
				lMenü.Show(this, pUnten);
			}
			else if (pTool is PopupControlContainerTool lAufklappTool)
			{
				if (!Manager.LöseBeforeToolDropdownAus(lAufklappTool) || lAufklappTool.Control == null) return;
				if (!mAufklappFenster.TryGetValue(lAufklappTool, out ToolStripDropDown lFenster) || lFenster.IsDisposed
					|| ((ToolStripControlHost)lFenster.Items[0]).Control != lAufklappTool.Control)
				{
					lFenster = new ToolStripDropDown { Padding = Padding.Empty };
					var lHost = new ToolStripControlHost(lAufklappTool.Control) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
					lHost.Size = lAufklappTool.Control.Size.IsEmpty ? new Size(400, 300) : lAufklappTool.Control.Size;
					lFenster.Items.Add(lHost);
					mAufklappFenster[lAufklappTool] = lFenster;
				}
				lFenster.Show(this, pUnten);
			}
			else
			{
				Manager.LöseToolClickAus(pTool);
			}
		}

		/// <summary>Füllt ein Menü mit den Einträgen eines Menü-Werkzeugs (Untermenüs melden beim Öffnen BeforeToolDropdown).</summary>
		private void FülleMenü(ToolStripItemCollection pEinträge, PopupMenuTool pMenüTool)
		{
			foreach (ToolBase lKind in pMenüTool.Tools)
			{
				if (!lKind.SharedProps.Visible) continue;
				var lEintrag = new ToolStripMenuItem(Beschriftung(lKind), lKind.SharedProps.AppearancesSmall.Appearance.Bild)
				{
					Enabled = lKind.SharedProps.Enabled,
					Tag = lKind,
					Name = lKind.Key
				};
				if (lKind is PopupMenuTool lUntermenü)
				{
					lEintrag.DropDownItems.Add(new ToolStripMenuItem("…"));
					lEintrag.DropDownOpening += (s, a) =>
					{
						lEintrag.DropDownItems.Clear();
						if (Manager.LöseBeforeToolDropdownAus(lUntermenü)) FülleMenü(lEintrag.DropDownItems, lUntermenü);
					};
				}
				else
				{
					lEintrag.Click += (s, a) => FühreImEreignisAus(() => Manager.LöseToolClickAus((ToolBase)((ToolStripItem)s).Tag));
				}
				pEinträge.Add(lEintrag);
			}
		}

		private void StilGeändert(object sender, EventArgs e)
		{
			BackColor = StyleManager.Hintergrund.IsEmpty ? SystemColors.Control : StyleManager.Hintergrund;
			ForeColor = StyleManager.Text.IsEmpty ? SystemColors.ControlText : StyleManager.Text;
			mTabLeiste.BackColor = StyleManager.HintergrundVerlauf.IsEmpty ? SystemColors.Control : StyleManager.HintergrundVerlauf;
			mTabLeiste.ForeColor = ForeColor;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				StyleManager.StilGeändert -= StilGeändert;
				// Eingebettete und aufklappende Steuerelemente gehören dem Formular, nicht dem Ribbon.
				LöseWerkzeuge();
				foreach (var lFenster in mAufklappFenster)
				{
					if (lFenster.Value.IsDisposed) continue;
					var lHost = (ToolStripControlHost)lFenster.Value.Items[0];
					lHost.Control.Parent?.Controls.Remove(lHost.Control);
					// Sonst gibt der Finalizer das Fenster samt Steuerelement im falschen Thread frei (Mono: NullReferenceException).
					lFenster.Value.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
