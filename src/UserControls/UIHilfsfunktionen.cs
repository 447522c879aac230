using System;
using System.Drawing;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;
using Cytanex4.Common.Exceptions;
using Infragistics.Win.UltraWinToolbars;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Kleine Hilfsfunktionen der Benutzeroberfläche.
	/// </summary>
	public static class UIHilfsfunktionen
	{
		/// <summary>
		/// Mindestgrösse (in Pixeln) des Teils eines Fensters, der auf einem Bildschirm liegen muss, damit es
		/// als sichtbar gilt.
		/// </summary>
		private const int mMinimalSichtbar = 50;

		/// <summary>
		/// Zeigt oder versteckt die Gruppe <paramref name="pGruppenKey"/> eines Ribbon-Tabs. Eine Gruppe, die
		/// der Tab nicht hat, wird übergangen.
		/// </summary>
		public static void SetzeRibbonGruppeSichtbarkeit(RibbonTab pRibbonTab, string pGruppenKey, bool pSichtbar)
		{
			if (pRibbonTab == null || string.IsNullOrEmpty(pGruppenKey))
			{
				return;
			}

			if (pRibbonTab.Groups.Exists(pGruppenKey))
			{
				pRibbonTab.Groups[pGruppenKey].Visible = pSichtbar;
			}
		}

		/// <summary>
		/// True, wenn ein genügend grosser Teil des Fensters im Arbeitsbereich eines Bildschirms liegt.
		/// </summary>
		public static bool IstAufEinemMonitorSichtbar(Form pForm)
		{
			if (pForm == null)
			{
				return false;
			}

			Rectangle lGrenzen = pForm.WindowState == FormWindowState.Normal ? pForm.Bounds : pForm.RestoreBounds;
			foreach (Screen lScreen in Screen.AllScreens)
			{
				Rectangle lSchnitt = Rectangle.Intersect(lScreen.WorkingArea, lGrenzen);
				if (lSchnitt.Width >= Math.Min(mMinimalSichtbar, lGrenzen.Width)
					&& lSchnitt.Height >= Math.Min(mMinimalSichtbar, lGrenzen.Height)
					&& !lSchnitt.IsEmpty)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Sichert die Datenbank des Kontextes in eine Datei, die der Benutzer wählt.
		/// </summary>
		public static void SichereDatenbank(IKontext pKontext, IWin32Window pBesitzer)
		{
			using (var lDialog = new SaveFileDialog { Title = "Datenbank sichern", Filter = "SQL-Sicherung (*.sql)|*.sql|Alle Dateien (*.*)|*.*",
				FileName = "TimeSafe-" + DateTime.Today.ToString("yyyy-MM-dd") + ".sql" })
			{
				if (lDialog.ShowDialog(pBesitzer) != DialogResult.OK) return;
				try
				{
					Cursor.Current = Cursors.WaitCursor;
					BcSpeicher.SichereDatenbank(pKontext, lDialog.FileName);
				}
				catch (ExceptionBasis ex)
				{
					Meldungen.ZeigeBusExceptionMeldung(pBesitzer, ex);
					return;
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
				Meldungen.ZeigeInfoMeldung(pBesitzer, "Die Datenbank wurde in die Datei \"" + lDialog.FileName + "\" gesichert.");
			}
		}

		/// <summary>
		/// Setzt den Fokus auf das Control.
		/// </summary>
		public static void FokussiereControl(Control pControl)
		{
			if (pControl == null || pControl.IsDisposed)
			{
				return;
			}

			pControl.Select();
			if (pControl.CanFocus)
			{
				pControl.Focus();
			}
		}

		/// <summary>
		/// Selektiert den ganzen Text eines Eingabefeldes (auch wenn das Textfeld in einem Control liegt).
		/// </summary>
		public static void SelektiereText(Control pControl)
		{
			TextBoxBase lTextBox = FindeTextBox(pControl);
			if (lTextBox != null)
			{
				lTextBox.SelectAll();
			}
		}

		/// <summary>
		/// Liefert das Control selbst, wenn es ein Textfeld ist, sonst das erste enthaltene Textfeld.
		/// </summary>
		private static TextBoxBase FindeTextBox(Control pControl)
		{
			if (pControl == null)
			{
				return null;
			}

			if (pControl is TextBoxBase lTextBox)
			{
				return lTextBox;
			}

			foreach (Control lKind in pControl.Controls)
			{
				TextBoxBase lGefunden = FindeTextBox(lKind);
				if (lGefunden != null)
				{
					return lGefunden;
				}
			}

			return null;
		}
	}
}
