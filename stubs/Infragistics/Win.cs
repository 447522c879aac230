// Stand-in für die kommerzielle Steuerelement-Bibliothek Infragistics (Namensraum Infragistics.Win),
// geschrieben nach den Aufrufern im Programm. Die Steuerelemente arbeiten auf WinForms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Dreiwertiger Wahrheitswert (Standard, ja, nein).</summary>
	public enum DefaultableBoolean { Default, True, False }

	/// <summary>Wie die automatischen Vorschläge eines Kombinationsfeldes filtern.</summary>
	public enum AutoSuggestFilterMode { Default, StartsWith, Contains }

	/// <summary>Verlauf eines Hintergrundes.</summary>
	public enum GradientStyle { None, Vertical, Horizontal }

	/// <summary>Art der Textdarstellung.</summary>
	public enum TextRenderingMode { Default, GDI, GDIPlus }

	/// <summary>DPI-Verhalten der Steuerelemente.</summary>
	public enum InfragisticsDpiAwareness { None, System, PerMonitor, PerMonitor_V2 }

	/// <summary>DPI-Einstellungen der Bibliothek.</summary>
	public static class DpiUtilities
	{
		/// <summary>Höchste DPI-Stufe, die die Steuerelemente berücksichtigen.</summary>
		public static InfragisticsDpiAwareness MaxInfragisticsDpiAwareness { get; set; } = InfragisticsDpiAwareness.System;
	}

	/// <summary>Einträge mit Schlüssel in fester Reihenfolge, über Position oder Schlüssel erreichbar.</summary>
	public abstract class SchlüsselListe<T> : IEnumerable<T> where T : class
	{
		private readonly Func<T, string> mSchlüssel;

		/// <summary>Die Einträge; die abgeleitete Sammlung fügt ein und entfernt.</summary>
		private protected readonly List<T> mEinträge = new List<T>();

		private protected SchlüsselListe(Func<T, string> pSchlüssel) { mSchlüssel = pSchlüssel; }

		public int Count => mEinträge.Count;
		public T this[int pIndex] => mEinträge[pIndex];
		public T this[string pKey] => mEinträge.Find(e => mSchlüssel(e) == pKey) ?? throw new KeyNotFoundException("Kein Eintrag mit dem Schlüssel '" + pKey + "'.");
		public bool Exists(string pKey) => mEinträge.Exists(e => mSchlüssel(e) == pKey);
		public bool Contains(T pEintrag) => mEinträge.Contains(pEintrag);
		public int IndexOf(T pEintrag) => mEinträge.IndexOf(pEintrag);
		public IEnumerator<T> GetEnumerator() => mEinträge.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>
	/// Aussehen eines Elementes: Farben und Bild. Steuerelemente, denen es zugewiesen ist, wenden es an
	/// und folgen seinen Änderungen.
	/// </summary>
	public class Appearance
	{
		private object mImage;
		private Color mBackColor = Color.Empty, mBackColor2 = Color.Empty, mForeColor = Color.Empty, mForeColorDisabled = Color.Empty;
		private GradientStyle mBackGradientStyle = GradientStyle.None;

		/// <summary>Wird nach jeder Änderung einer Eigenschaft ausgelöst.</summary>
		public event EventHandler Geändert;

		public object Image { get => mImage; set { mImage = value; Melde(); } }
		public Color BackColor { get => mBackColor; set { mBackColor = value; Melde(); } }
		public Color BackColor2 { get => mBackColor2; set { mBackColor2 = value; Melde(); } }
		public Color ForeColor { get => mForeColor; set { mForeColor = value; Melde(); } }
		public Color ForeColorDisabled { get => mForeColorDisabled; set { mForeColorDisabled = value; Melde(); } }
		public GradientStyle BackGradientStyle { get => mBackGradientStyle; set { mBackGradientStyle = value; Melde(); } }

		/// <summary>Das Bild als <see cref="System.Drawing.Image"/> (Image oder Icon), sonst null.</summary>
		public Image Bild => mImage as Image ?? (mImage as Icon)?.ToBitmap();

		private void Melde() => Geändert?.Invoke(this, EventArgs.Empty);

		/// <summary>Setzt pFeld auf pNeu; pGeändert hört danach auf das neue statt auf das alte Aussehen.</summary>
		internal static void Tausche(ref Appearance pFeld, Appearance pNeu, EventHandler pGeändert)
		{
			if (pFeld != null) pFeld.Geändert -= pGeändert;
			pFeld = pNeu;
			if (pFeld != null) pFeld.Geändert += pGeändert;
		}

		/// <summary>Setzt die gesetzten Farben und das Bild des Aussehens auf das Steuerelement.</summary>
		internal static void WendeAn(Control pControl, Appearance pAppearance)
		{
			if (pControl == null || pAppearance == null) return;
			if (!pAppearance.BackColor.IsEmpty) pControl.BackColor = pAppearance.BackColor;
			Color lVorne = !pControl.Enabled && !pAppearance.ForeColorDisabled.IsEmpty ? pAppearance.ForeColorDisabled : pAppearance.ForeColor;
			if (!lVorne.IsEmpty) pControl.ForeColor = lVorne;
			Image lBild = pAppearance.Bild;
			if (pControl is ButtonBase lKnopf) { lKnopf.Image = lBild; if (lBild != null) { lKnopf.ImageAlign = ContentAlignment.MiddleLeft; lKnopf.TextImageRelation = TextImageRelation.ImageBeforeText; } }
			else if (pControl is Label lLabel) { lLabel.Image = lBild; if (lBild != null) lLabel.ImageAlign = ContentAlignment.MiddleLeft; }
			pControl.Invalidate();
		}

		/// <summary>Malt den (Verlaufs-)Hintergrund des Aussehens, falls es einen Verlauf hat; true, wenn gemalt.</summary>
		internal static bool MaleVerlauf(Graphics pGrafik, Rectangle pFläche, Appearance pAppearance)
		{
			if (pAppearance == null || pAppearance.BackGradientStyle == GradientStyle.None || pAppearance.BackColor.IsEmpty
				|| pAppearance.BackColor2.IsEmpty || pFläche.Width <= 0 || pFläche.Height <= 0) return false;
			using (var lPinsel = new LinearGradientBrush(pFläche, pAppearance.BackColor, pAppearance.BackColor2,
				pAppearance.BackGradientStyle == GradientStyle.Vertical ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
			{
				pGrafik.FillRectangle(lPinsel, pFläche);
			}
			return true;
		}
	}

	/// <summary>
	/// Ersetzbare Texte eines Teils der Bibliothek (Schlüssel → Text). Die Steuerelemente lesen ihre
	/// angezeigten Texte hier mit <see cref="LiefereText"/>.
	/// </summary>
	public class ResourceCustomizer
	{
		private readonly Dictionary<string, string> mTexte = new Dictionary<string, string>();

		/// <summary>Ersetzt den Text zum Schlüssel.</summary>
		public void SetCustomizedString(string pSchlüssel, string pText)
		{
			if (pSchlüssel == null) return;
			if (pText == null) mTexte.Remove(pSchlüssel); else mTexte[pSchlüssel] = pText;
		}

		/// <summary>Der ersetzte Text zum Schlüssel, sonst null.</summary>
		public string GetCustomizedString(string pSchlüssel) =>
			pSchlüssel != null && mTexte.TryGetValue(pSchlüssel, out string lText) ? lText : null;

		/// <summary>Der ersetzte Text zum Schlüssel, sonst der Standardtext.</summary>
		public string LiefereText(string pSchlüssel, string pStandard) => GetCustomizedString(pSchlüssel) ?? pStandard;

		/// <summary>Entfernt alle ersetzten Texte.</summary>
		public void ResetAllCustomizedStrings() => mTexte.Clear();
	}
}
