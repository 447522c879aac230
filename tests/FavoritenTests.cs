/*
 * Tests for the Favoriten and LetzteTätigkeiten drop-down lists of the ribbon. Each test calls
 * Hauptfenstertest.Führe with its own database name, a seed callback that gets the store and the
 * administrator's ID, and steps run against the window; Führe returns the messages shown. The seed
 * helpers create three activities with one Leistung each on successive past days and, optionally,
 * two favorites. Grids are reached by opening the ribbon tool, and menu entries through the list
 * control's MenuZuView. Stored favorites are read through a fresh context as designation plus sort
 * order, for example "Beratung2".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Properties;
using Xunit;
using static Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.WinUI;

namespace Cytanex.TimeSafeLeistungserfassung.Tests
{
	/// <summary>
	/// Favoriten und zuletzt verwendete Tätigkeiten in den Aufklapplisten des Ribbons.
	/// </summary>
	public class FavoritenTests
	{
		/// <summary>
		/// Tätigkeiten mit je einer Leistung des Administrators: Programmierung vor 3, Beratung vor 2, Support vor 1 Tag
		/// (ohne Erinnerung an die Datenbanksicherung).
		/// </summary>
		private static void Tätigkeiten(ISpeicher pSpeicher, int pID)
		{
			// Single throws unless the setting exists exactly once. Its value is set to
			// bool.FalseString.
			pSpeicher.LiefereAlle<Systemeinstellung>().Single(e => e.Schlüssel == "ErinnereAnDatenbankSicherung").Wert = bool.FalseString;
			var lTätigkeiten = new[] { "Programmierung", "Beratung", "Support" }.Select(t => new TActivity { StrDesignation = t }).ToList();
			// The activities are saved first so their IDs exist before the Leistungen refer to
			// them.
			lTätigkeiten.ForEach(pSpeicher.Merke);
			pSpeicher.Speichere(true);
			// i = 0, 1, 2 gives Programmierung at Today-3, Beratung at Today-2 and Support at
			// Today-1. These Leistungen are only remembered here, not saved.
			for (int i = 0; i < 3; i++)
				pSpeicher.Merke(new Leistung { Datum = DateTime.Today.AddDays(i - 3), MitarbeiterID = pID, TätigkeitID = lTätigkeiten[i].ID, Stunden = 1 });
		}

		/// <summary>Dazu die Favoriten Support (Reihenfolge 1) und Beratung (2).</summary>
		private static void Favoriten(ISpeicher pSpeicher, int pID)
		{
			Tätigkeiten(pSpeicher, pID);
			pSpeicher.Speichere(true);
			// Index 2 is taken as Support and index 1 as Beratung, matching the order in which
			// Tätigkeiten created them.
			var lTätigkeiten = pSpeicher.LiefereAlle<TActivity>();
			pSpeicher.Merke(new TFavorite { MitarbeiterID = pID, TätigkeitID = lTätigkeiten[2].ID, StrDesignation = "Support", LSortOrder = 1 });
			pSpeicher.Merke(new TFavorite { MitarbeiterID = pID, TätigkeitID = lTätigkeiten[1].ID, StrDesignation = "Beratung", LSortOrder = 2 });
		}

		/// <summary>Klappt die Liste des Ribbon-Werkzeugs auf, wie ein Klick des Benutzers, und liefert ihr Grid.</summary>
		private static DataGridView Öffne(HauptFenster pFenster, string pTool)
		{
			Hauptfenstertest.Klicke(pFenster, "ribbonStartLeistungserfassung", r => r.Tools[pTool]);
			// The favorites list comes from its grid accessor, the recent list from its only
			// DataGridView child.
			return pTool == "FavoritenPopup" ? Hauptfenstertest.Feld<FavoritenGrid>(pFenster, "mFavoritenGrid").LiefereGrid()
				: Hauptfenstertest.Feld<LetzteTätigkeitenGrid>(pFenster, "mLetzteTätigkeitenGrid").Controls.OfType<DataGridView>().Single();
		}

		/// <summary>Wählt den Eintrag im Kontextmenü der Liste (ihr MenuZuView).</summary>
		private static void Menü(HauptFenster pFenster, string pListe, string pEintrag)
		{
			var lListe = Hauptfenstertest.Feld<Control>(pFenster, pListe);
			// MenuZuView is read through reflection by name. Single throws if no entry, or more
			// than one, has the given text.
			var lMenü = (KontextMenüView)lListe.GetType().GetProperty("MenuZuView").GetValue(lListe);
			lMenü.Menü.Items.Cast<ToolStripItem>().Single(i => i.Text == pEintrag).PerformClick();
		}

		private static IEnumerable<string> Zeilen(DataGridView pGrid) =>
			pGrid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["StrDesignation"].Value);

		private static IEnumerable<string> GespeicherteFavoriten()
		{
			// A separate context reads what was saved, independent of the grid's state, ordered by
			// LSortOrder.
			using (var lKontext = Server.DomainLayer.Geschäftslogik.KontextFactory.Neu(KontextDaten))
				return lKontext.Speicher.LiefereAlle<TFavorite>().OrderBy(f => f.LSortOrder).Select(f => f.StrDesignation + f.LSortOrder).ToList();
		}

		[Fact]
		public void LetzteTätigkeitenNeuesteZuerstUndLayoutBleibt()
		{
			Hauptfenstertest.Führe("tsl_extras_letzte", Tätigkeiten, f =>
			{
				var lGrid = Öffne(f, "LetzteTätigkeiten");
				// Newest first: Support (yesterday), Beratung, Programmierung.
				Assert.Equal(new[] { "Support", "Beratung", "Programmierung" }, Zeilen(lGrid));
				// The width is changed here, and the later step checks that it is still 234 when
				// the list is opened again.
				lGrid.Columns["StrDesignation"].Width = 234;
			}, f => Assert.Equal(234, Öffne(f, "LetzteTätigkeiten").Columns["StrDesignation"].Width));
		}

		[Fact]
		public void TätigkeitAlsFavoritSpeichern()
		{
			var lMeldungen = Hauptfenstertest.Führe("tsl_extras_favorit", Tätigkeiten, f =>
			{
				var lGrid = Öffne(f, "LetzteTätigkeiten");
				// Row 1 is Beratung. With no favorites yet, it becomes favorite number 1.
				lGrid.CurrentCell = lGrid.Rows[1].Cells[0];
				Menü(f, "mLetzteTätigkeitenGrid", "Als Favorit speichern");
				Assert.Equal(new[] { "Beratung1" }, GespeicherteFavoriten());
			});
			Assert.Contains(string.Format(Strings.FavoritHinzugefügt, "Beratung"), lMeldungen);
		}

		[Fact]
		public void FavoritenInIhrerReihenfolge()
		{
			Hauptfenstertest.Führe("tsl_extras_favoriten", (s, id) =>
			{
				Favoriten(s, id);
				// A favorite of another employee, with the lowest sort order, that must not appear
				// in this user's list.
				s.Merke(new TFavorite { MitarbeiterID = Hauptfenstertest.Andere(s), StrDesignation = "fremd", LSortOrder = 0 });
			}, f => Assert.Equal(new[] { "Support", "Beratung" }, Zeilen(Öffne(f, "FavoritenPopup"))));
		}

		[Fact]
		public void FavoritEntfernen()
		{
			Hauptfenstertest.Führe("tsl_extras_entfernen", Favoriten, f =>
			{
				var lGrid = Öffne(f, "FavoritenPopup");
				// Row 0 is Support. Beratung keeps sort order 2, so the remaining favorites are
				// not renumbered.
				lGrid.CurrentCell = lGrid.Rows[0].Cells[0];
				Menü(f, "mFavoritenGrid", "Favorit entfernen");
				Assert.Equal(new[] { "Beratung2" }, GespeicherteFavoriten());
				Assert.Equal(new[] { "Beratung" }, Zeilen(lGrid));
			});
		}

		[Fact]
		public void FavoritUmbenennen()
		{
			Hauptfenstertest.Führe("tsl_extras_umbenennen", Favoriten, f =>
			{
				var lGrid = Öffne(f, "FavoritenPopup");
				// Row 1 is Beratung. Umbenennen opens its designation cell for editing, and moving
				// the current cell saves the new name.
				lGrid.CurrentCell = lGrid.Rows[1].Cells[0];
				Menü(f, "mFavoritenGrid", "Umbenennen");
				Assert.True(lGrid.IsCurrentCellInEditMode);
				Assert.Equal("StrDesignation", lGrid.CurrentCell.OwningColumn.DataPropertyName);
				lGrid.EditingControl.Text = "Kundenberatung";
				lGrid.CurrentCell = lGrid.Rows[0].Cells[0];
				Assert.Equal(new[] { "Support1", "Kundenberatung2" }, GespeicherteFavoriten());
			});
		}

		[Fact]
		public void NurUmbenennenMachtBearbeitbarUndEntfernenMitOffenemEditfeld()
		{
			var lMeldungen = Hauptfenstertest.Führe("tsl_extras_entfernen_umbenannt", Favoriten, f =>
			{
				var lGrid = Öffne(f, "FavoritenPopup");
				lGrid.CurrentCell = lGrid.Rows[0].Cells["StrDesignation"];
				// Before Umbenennen the cell cannot be edited.
				Assert.False(lGrid.BeginEdit(false));
				Menü(f, "mFavoritenGrid", "Umbenennen");
				lGrid.EditingControl.Text = "Entwicklung";
				// Removing while the edit box is open deletes Support and drops the typed name,
				// with no message shown.
				Menü(f, "mFavoritenGrid", "Favorit entfernen");
				Assert.Equal(new[] { "Beratung2" }, GespeicherteFavoriten());
				Assert.Equal(new[] { "Beratung" }, Zeilen(lGrid));
			});
			Assert.Empty(lMeldungen);
		}

		[Fact]
		public void UmbenennenDesEinzigenFavoritenWirdBeimSchliessenGespeichert()
		{
			Hauptfenstertest.Führe("tsl_extras_schliessen", (s, id) =>
			{
				Tätigkeiten(s, id);
				s.Merke(new TFavorite { MitarbeiterID = id, StrDesignation = "Beratung", LSortOrder = 1 });
			}, f =>
			{
				var lGrid = Öffne(f, "FavoritenPopup");
				// No cell is chosen; the only row is renamed.
				Menü(f, "mFavoritenGrid", "Umbenennen");
				lGrid.EditingControl.Text = "Kunde";
				// Enter goes through ProcessDialogKey, as a key press would, and ends the edit.
				Hauptfenstertest.Rufe(lGrid, "ProcessDialogKey", Keys.Enter);
				Assert.False(lGrid.IsCurrentCellInEditMode);
				((ToolStripDropDown)lGrid.Parent.Parent).Close();
				Assert.Equal(new[] { "Kunde1" }, GespeicherteFavoriten());
			});
		}

		[Fact]
		public void OhneAusgewählteZeileGeschiehtNichts()
		{
			var lMeldungen = Hauptfenstertest.Führe("tsl_extras_ohnezeile", null, f =>
			{
				// With no seed data both lists are empty, and every menu entry must do nothing and
				// show no message.
				Assert.Equal(0, Öffne(f, "LetzteTätigkeiten").Rows.Count);
				Menü(f, "mLetzteTätigkeitenGrid", "Als Favorit speichern");
				Assert.Equal(0, Öffne(f, "FavoritenPopup").Rows.Count);
				Menü(f, "mFavoritenGrid", "Favorit entfernen");
				Menü(f, "mFavoritenGrid", "Umbenennen");
				Assert.Empty(GespeicherteFavoriten());
			});
			Assert.Empty(lMeldungen);
		}

		[Fact]
		public void LetzteTätigkeitenJeTätigkeitNurDieNeuesteLeistungDesBenutzers()
		{
			Hauptfenstertest.Führe("tsl_extras_reihe", (s, id) =>
			{
				Tätigkeiten(s, id);
				int lAndere = Hauptfenstertest.Andere(s);
				var lTätigkeiten = s.LiefereAlle<TActivity>();
				// A newer Leistung today makes Programmierung the newest activity. Another
				// employee's later Leistung on Beratung, and the user's Leistung without an
				// activity, don't change the order.
				s.Merke(new Leistung { Datum = DateTime.Today, MitarbeiterID = id, TätigkeitID = lTätigkeiten[0].ID, Stunden = 1 });
				s.Merke(new Leistung { Datum = DateTime.Today.AddDays(1), MitarbeiterID = lAndere, TätigkeitID = lTätigkeiten[1].ID, Stunden = 1 });
				s.Merke(new Leistung { Datum = DateTime.Today.AddDays(1), MitarbeiterID = id, Stunden = 1 });
			}, f => Assert.Equal(new[] { "Programmierung", "Support", "Beratung" }, Zeilen(Öffne(f, "LetzteTätigkeiten"))));
		}

		[Fact]
		public void NeueFavoritenKommenAnsEndeUndNurEinmal()
		{
			Hauptfenstertest.Führe("tsl_extras_ende", Favoriten, f =>
			{
				var lGrid = Öffne(f, "LetzteTätigkeiten");
				// In the order Support, Beratung, Programmierung, rows 2, 0, 2 pick
				// Programmierung, Support and Programmierung again. Only Programmierung is added,
				// and only once, with sort order 3.
				foreach (int i in new[] { 2, 0, 2 })
				{
					lGrid.CurrentCell = lGrid.Rows[i].Cells[0];
					Menü(f, "mLetzteTätigkeitenGrid", "Als Favorit speichern");
				}
				Assert.Equal(new[] { "Support1", "Beratung2", "Programmierung3" }, GespeicherteFavoriten());
				Assert.Equal(new[] { "Support", "Beratung", "Programmierung" }, Zeilen(Öffne(f, "FavoritenPopup")));
			});
		}

		[Fact]
		public void UmbenennenSpeichertErstNachFehlerfreiemSpeichern()
		{
			var lMeldungen = Hauptfenstertest.Führe("tsl_extras_fehler", Favoriten, f =>
			{
				var lGrid = Öffne(f, "FavoritenPopup");
				lGrid.CurrentCell = lGrid.Rows[0].Cells[0];
				Menü(f, "mFavoritenGrid", "Umbenennen");
				lGrid.EditingControl.Text = "Kundensupport";
				// Ohne Datenbank misslingt das Speichern: Meldung, die Zeile behält den neuen Namen.
				Testumgebung.OhneDatenbank(() => lGrid.CurrentCell = lGrid.Rows[1].Cells[0]);
				// The failed save left the stored names unchanged.
				Assert.Equal(new[] { "Support1", "Beratung2" }, GespeicherteFavoriten());
				Assert.Equal(new[] { "Kundensupport", "Beratung" }, Zeilen(lGrid));
				// Das nächste Verlassen speichert; danach ist die Zeile nicht mehr bearbeitbar.
				lGrid.CurrentCell = lGrid.Rows[1].Cells[0];
				lGrid.CurrentCell = lGrid.Rows[0].Cells[0];
				Assert.Equal(new[] { "Kundensupport1", "Beratung2" }, GespeicherteFavoriten());
				Assert.Equal(DataGridViewEditMode.EditProgrammatically, lGrid.EditMode);
			});
			// Only the message from the failed save was shown.
			Assert.Single(lMeldungen);
		}
	}
}
