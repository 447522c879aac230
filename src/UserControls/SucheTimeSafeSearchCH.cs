using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Das Suchfeld im Ribbon. Nach einer Eingabepause (oder sofort mit Enter) fordert es die Aktion
	/// <see cref="ViewAktionAngefordertEventArgs.AktionWert.Aktualisieren"/> mit sich selbst als Quelle an;
	/// die aktive Ansicht filtert dann nach <see cref="Suchbegriff"/> (auch über
	/// <see cref="LiefereSelektiertenEintrag{T}"/> mit T = string erreichbar).
	/// </summary>
	public class SucheTimeSafeSearchCH : UserControl, IView
	{
		private readonly TextBox mTextSuche;
		private readonly Timer mTimerEingabepause;

		/// <summary>
		/// Wird ausgelöst, wenn sich der Suchbegriff geändert hat.
		/// </summary>
		public event AktionAngefordertEventHandler FordertAktionAn;

		/// <summary>
		/// Erzeugt das Suchfeld.
		/// </summary>
		public SucheTimeSafeSearchCH()
		{
			mTextSuche = new TextBox
			{
				Dock = DockStyle.Fill,
				Name = "mTextSuche",
			};
			mTextSuche.TextChanged += TextSuche_TextChanged;
			mTextSuche.KeyDown += TextSuche_KeyDown;

			mTimerEingabepause = new Timer { Interval = 400 };
			mTimerEingabepause.Tick += TimerEingabepause_Tick;

			Controls.Add(mTextSuche);
			Name = "SucheTimeSafeSearchCH";
			Size = new Size(200, mTextSuche.PreferredHeight);
			MinimumSize = new Size(80, mTextSuche.PreferredHeight);
		}

		/// <summary>
		/// Der eingegebene Suchbegriff (ohne führende und folgende Leerzeichen).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Suchbegriff => mTextSuche.Text.Trim();

		/// <summary>
		/// Der Kontext: immer null, das Suchfeld braucht keinen.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IKontext Kontext => null;

		/// <summary>
		/// Der Mauszeiger des Suchfeldes.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Cursor Mauszeiger
		{
			get { return Cursor; }
			set { Cursor = value; }
		}

		/// <summary>
		/// Setzt den Fokus in das Suchfeld.
		/// </summary>
		public void SetzeFokus()
		{
			mTextSuche.Focus();
		}

		/// <summary>
		/// Liefert den Suchbegriff, wenn T string ist, sonst den Standardwert.
		/// </summary>
		public T LiefereSelektiertenEintrag<T>()
		{
			if (typeof(T) == typeof(string))
			{
				return (T)(object)Suchbegriff;
			}

			return default(T);
		}

		/// <summary>
		/// Fordert die Suche an.
		/// </summary>
		private void FordereSucheAn()
		{
			mTimerEingabepause.Stop();
			FordertAktionAn?.Invoke(this, new ViewAktionAngefordertEventArgs(ViewAktionAngefordertEventArgs.AktionWert.Aktualisieren));
		}

		private void TextSuche_TextChanged(object sender, EventArgs e)
		{
			mTimerEingabepause.Stop();
			mTimerEingabepause.Start();
		}

		private void TextSuche_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				FordereSucheAn();
			}
			else if (e.KeyCode == Keys.Escape && mTextSuche.TextLength > 0)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				mTextSuche.Clear();
				FordereSucheAn();
			}
		}

		private void TimerEingabepause_Tick(object sender, EventArgs e)
		{
			FordereSucheAn();
		}

		/// <summary>
		/// Gibt den Timer frei.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mTimerEingabepause.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
