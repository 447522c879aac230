using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Die Liste der zuletzt verwendeten Tätigkeiten des angemeldeten Benutzers (aus seinen Leistungen, die
	/// neueste zuerst). Ihr Kontextmenü (<see cref="MenuZuView"/>) fordert "Als Favorit speichern" an.
	/// Breite und Reihenfolge der Spalten werden in einer XML-Datei gespeichert.
	/// </summary>
	public class LetzteTätigkeitenGrid : MenüListe
	{
		/// <summary>
		/// Höchstzahl angezeigter Tätigkeiten.
		/// </summary>
		private const int mAnzahlTätigkeiten = 20;

		private readonly DataGridView mGrid;
		private XElement mLayout;

		/// <summary>
		/// Erzeugt die Liste (leer bis <see cref="LadeDaten"/>).
		/// </summary>
		public LetzteTätigkeitenGrid()
		{
			mGrid = new DataGridView
			{
				Dock = DockStyle.Fill,
				Name = "mGrid",
				ReadOnly = true,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				AllowUserToOrderColumns = true,
				MultiSelect = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				RowHeadersVisible = false,
				BackgroundColor = System.Drawing.SystemColors.Window,
			};
			mGrid.DataBindingComplete += (sender, e) => WendeLayoutAn();
			mGrid.DataError += (sender, e) => e.ThrowException = false;
			mGrid.CellMouseDown += mGrid_CellMouseDown;

			mMenuZuView.FügeEintragHinzu("Als Favorit speichern", ViewAktionAngefordertEventArgs.AktionWert.CombiEintragAlsFavoritSpeichern);
			mGrid.ContextMenuStrip = mMenuZuView.Menü;

			Controls.Add(mGrid);
			Name = "LetzteTätigkeitenGrid";
		}

		/// <summary>
		/// Lädt die zuletzt verwendeten Tätigkeiten: je Tätigkeit nur ihre neueste Leistung des Benutzers.
		/// </summary>
		public void LadeDaten()
		{
			IKontext lKontext = Kontext;
			if (lKontext?.AngemeldeterBenutzer == null)
			{
				return;
			}

			int lMitarbeiterID = lKontext.AngemeldeterBenutzer.ID;
			List<int> lTätigkeitIDs = lKontext.Speicher.LiefereAlle<Leistung>()
				.Where(lLeistung => lLeistung.MitarbeiterID == lMitarbeiterID)
				.OrderByDescending(lLeistung => lLeistung.Datum)
				.ThenByDescending(lLeistung => lLeistung.ID)
				.Select(lLeistung => lLeistung.TätigkeitID)
				.Where(lID => lID.HasValue)
				.Select(lID => lID.Value)
				.Distinct()
				.Take(mAnzahlTätigkeiten)
				.ToList();

			mGrid.DataSource = lTätigkeitIDs
				.Select(lID => lKontext.Speicher.Liefere<TActivity>(lID))
				.Where(lTätigkeit => lTätigkeit != null)
				.ToList();
		}

		/// <summary>
		/// Lädt die Tätigkeiten neu.
		/// </summary>
		public void Aktualisiere()
		{
			LadeDaten();
		}

		public override T LiefereSelektiertenEintrag<T>()
		{
			return mGrid.CurrentRow?.DataBoundItem is T lEintrag ? lEintrag : default(T);
		}

		/// <summary>
		/// Liest das Spalten-Layout aus der Datei <paramref name="pDateiName"/>; fehlt sie, gilt
		/// <paramref name="pStandardLayout"/> (ein XElement oder null für das Layout der Liste).
		/// </summary>
		public void LadeLayoutEinstellungen(string pDateiName, object pStandardLayout)
		{
			mLayout = pStandardLayout as XElement;
			try
			{
				if (!string.IsNullOrEmpty(pDateiName) && File.Exists(pDateiName))
				{
					mLayout = XElement.Load(pDateiName);
				}
			}
			catch (Exception)
			{
				// Eine unlesbare Layoutdatei verhindert das Anzeigen nicht; es gilt das Standardlayout.
			}

			WendeLayoutAn();
		}

		/// <summary>
		/// Schreibt Breite und Reihenfolge der Spalten in die Datei <paramref name="pDateiName"/>.
		/// </summary>
		public void SpeichereLayoutEinstellungen(string pDateiName)
		{
			if (string.IsNullOrEmpty(pDateiName) || mGrid.Columns.Count == 0)
			{
				return;
			}

			var lLayout = new XElement("Layout",
				mGrid.Columns.Cast<DataGridViewColumn>().Select(lSpalte => new XElement("Spalte",
					new XAttribute("Name", lSpalte.Name),
					new XAttribute("Breite", lSpalte.Width),
					new XAttribute("Position", lSpalte.DisplayIndex),
					new XAttribute("Sichtbar", lSpalte.Visible))));
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(pDateiName)));
			lLayout.Save(pDateiName);
			mLayout = lLayout;
		}

		/// <summary>
		/// Ein Rechtsklick macht die Zeile zur aktuellen, damit das Kontextmenü für sie gilt.
		/// </summary>
		private void mGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
			{
				mGrid.CurrentCell = mGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
			}
		}

		/// <summary>
		/// Setzt Breite, Position und Sichtbarkeit der Spalten aus dem gelesenen Layout.
		/// </summary>
		private void WendeLayoutAn()
		{
			if (mLayout == null)
			{
				return;
			}

			foreach (XElement lSpalte in mLayout.Elements("Spalte"))
			{
				DataGridViewColumn lGridSpalte = mGrid.Columns[(string)lSpalte.Attribute("Name") ?? string.Empty];
				if (lGridSpalte == null)
				{
					continue;
				}

				if (int.TryParse((string)lSpalte.Attribute("Breite"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int lBreite) && lBreite > 0)
				{
					lGridSpalte.Width = lBreite;
				}

				if (int.TryParse((string)lSpalte.Attribute("Position"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int lPosition)
					&& lPosition >= 0 && lPosition < mGrid.Columns.Count)
				{
					lGridSpalte.DisplayIndex = lPosition;
				}

				if (bool.TryParse((string)lSpalte.Attribute("Sichtbar"), out bool lSichtbar))
				{
					lGridSpalte.Visible = lSichtbar;
				}
			}
		}
	}
}
