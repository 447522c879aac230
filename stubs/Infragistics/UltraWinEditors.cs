// Stand-in für die kommerzielle Steuerelement-Bibliothek Infragistics (Namensraum Infragistics.Win.UltraWinEditors),
// geschrieben nach den Aufrufern im Programm. Die Steuerelemente arbeiten auf WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>Texteingabefeld (auf <see cref="TextBox"/>).</summary>
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		/// <summary>Bildlaufleisten des (mehrzeiligen) Feldes.</summary>
		public ScrollBars Scrollbars
		{
			get => ScrollBars;
			set => ScrollBars = value;
		}

		/// <summary>Zeigt den ganzen Text als Tooltip, wenn er nicht ins Feld passt.</summary>
		public bool ShowOverflowIndicator { get; set; }

		/// <summary>Art der Textdarstellung (das Feld zeichnet immer mit GDI).</summary>
		public TextRenderingMode TextRenderingMode { get; set; } = TextRenderingMode.Default;

		private ToolTip mTooltip;

		public void BeginInit() { }
		public void EndInit() { }

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			if (ShowOverflowIndicator && PasswordChar == '\0' && !UseSystemPasswordChar
				&& TextRenderer.MeasureText(Text, Font).Width > ClientSize.Width)
			{
				mTooltip = mTooltip ?? new ToolTip();
				mTooltip.Show(Text, this, 0, Height, 3000);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) mTooltip?.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>Kontrollkästchen (auf <see cref="CheckBox"/>) mit dem Ereignis <see cref="CheckedValueChanged"/>.</summary>
	public class UltraCheckEditor : CheckBox, ISupportInitialize
	{
		/// <summary>Wird ausgelöst, wenn sich <see cref="CheckBox.Checked"/> ändert.</summary>
		public event EventHandler CheckedValueChanged;

		/// <summary>Hintergrundfarbe des Editors (gleich der Hintergrundfarbe des Steuerelementes).</summary>
		public Color BackColorInternal
		{
			get => BackColor;
			set => BackColor = value;
		}

		public void BeginInit() { }
		public void EndInit() { }

		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			CheckedValueChanged?.Invoke(this, e);
		}
	}
}
