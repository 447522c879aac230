// Stand-in für die kommerzielle Steuerelement-Bibliothek Infragistics (Namensraum Infragistics.Win.UltraWinStatusBar),
// geschrieben nach den Aufrufern im Programm. Die Statusleiste arbeitet auf WinForms (StatusStrip).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>Wie die Breite eines Feldes bestimmt wird.</summary>
	public enum PanelSizingMode { Automatic, Fixed, Spring }

	/// <summary>Statusleiste, deren Felder (<see cref="Panels"/>) Text, Bild und Breite zeigen.</summary>
	public class UltraStatusBar : StatusStrip, ISupportInitialize
	{
		public UltraStatusBar()
		{
			Panels = new PanelsCollection(this);
			StyleManager.StilGeändert += StilGeändert;
		}

		/// <summary>Die Felder der Leiste.</summary>
		public PanelsCollection Panels { get; }

		public void BeginInit() { }
		public void EndInit() { }

		private void StilGeändert(object sender, EventArgs e)
		{
			if (!StyleManager.Hintergrund.IsEmpty) BackColor = StyleManager.Hintergrund;
			if (!StyleManager.Text.IsEmpty) ForeColor = StyleManager.Text;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) StyleManager.StilGeändert -= StilGeändert;
			base.Dispose(disposing);
		}
	}

	/// <summary>Die Felder einer Statusleiste.</summary>
	public class PanelsCollection : SchlüsselListe<UltraStatusPanel>
	{
		private readonly UltraStatusBar mLeiste;

		internal PanelsCollection(UltraStatusBar pLeiste) : base(p => p.Key) { mLeiste = pLeiste; }

		/// <summary>Fügt ein neues Feld am Ende an.</summary>
		public UltraStatusPanel Add() => Add(new UltraStatusPanel());

		/// <summary>Fügt ein neues Feld mit Schlüssel am Ende an.</summary>
		public UltraStatusPanel Add(string pKey) => Add(new UltraStatusPanel { Key = pKey });

		/// <summary>Fügt das Feld am Ende an.</summary>
		public UltraStatusPanel Add(UltraStatusPanel pFeld)
		{
			mEinträge.Add(pFeld);
			mLeiste.Items.Add(pFeld.Element);
			return pFeld;
		}

		public void RemoveAt(int pIndex)
		{
			var lFeld = mEinträge[pIndex];
			mEinträge.RemoveAt(pIndex);
			mLeiste.Items.Remove(lFeld.Element);
		}
	}

	/// <summary>Ein Feld der Statusleiste (angezeigt als <see cref="ToolStripStatusLabel"/>).</summary>
	public class UltraStatusPanel
	{
		private PanelSizingMode mSizingMode = PanelSizingMode.Automatic;
		private int mWidth = 100;
		private Appearance mAppearance;

		public UltraStatusPanel()
		{
			Element = new ToolStripStatusLabel { TextAlign = System.Drawing.ContentAlignment.MiddleLeft, ImageAlign = System.Drawing.ContentAlignment.MiddleLeft };
			Appearance = new Appearance();
			WendeGrösseAn();
		}

		/// <summary>Das angezeigte Element.</summary>
		internal ToolStripStatusLabel Element { get; }

		public string Key { get; set; }

		/// <summary>Text des Feldes.</summary>
		public string Text { get => Element.Text; set => Element.Text = value; }

		/// <summary>Breite (wirksam bei <see cref="PanelSizingMode.Fixed"/>).</summary>
		public int Width
		{
			get => mSizingMode == PanelSizingMode.Fixed ? mWidth : Element.Width;
			set { mWidth = value; WendeGrösseAn(); }
		}

		/// <summary>Wie die Breite bestimmt wird.</summary>
		public PanelSizingMode SizingMode
		{
			get => mSizingMode;
			set { mSizingMode = value; WendeGrösseAn(); }
		}

		/// <summary>Aussehen (Bild, Farben) des Feldes.</summary>
		public Appearance Appearance
		{
			get => mAppearance;
			set
			{
				Appearance.Tausche(ref mAppearance, value ?? new Appearance(), AppearanceGeändert);
				AppearanceGeändert(this, EventArgs.Empty);
			}
		}

		private void AppearanceGeändert(object sender, EventArgs e)
		{
			Element.Image = mAppearance.Bild;
			Element.BackColor = mAppearance.BackColor;
			Element.ForeColor = mAppearance.ForeColor;
		}

		private void WendeGrösseAn()
		{
			Element.Spring = mSizingMode == PanelSizingMode.Spring;
			Element.AutoSize = mSizingMode != PanelSizingMode.Fixed;
			if (mSizingMode == PanelSizingMode.Fixed) Element.Width = mWidth;
		}
	}
}
