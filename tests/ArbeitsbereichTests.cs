/*
 * Tests for the workspace lists of the main window, run against a database shared by the whole
 * class. Each test opens the window with Fenster.Zeige and passes a sequence of step delegates.
 * Each step receives the window and returns a bool, so one step can navigate, click or fill a
 * detail dialog and a later step can check the result. Data is written outside the UI through
 * Speichere and read back through Fenster.Lies. Rows are compared by their display name, usually
 * filtered by a per-test prefix so that rows left by other tests in the same database don't change
 * the expected arrays.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using Gruppe = Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Gruppe;

namespace Cytanex.TimeSafeLeistungserfassung.Tests
{
	/// <summary>
	/// Die Listen des Arbeitsbereichs, ihre Aktionen im Ribbon, die "Neu"-Menüs und die Suche.
	/// </summary>
	public class ArbeitsbereichTests : IClassFixture<TestDatenbank>
	{
		/// <summary>
		/// Connection string of the fixture database. Through IClassFixture every test in this
		/// class uses the same database, which is why rows are told apart by prefix.
		/// </summary>
		private readonly string mVerbindung;

		public ArbeitsbereichTests(TestDatenbank pDatenbank)
		{
			// xUnit creates a new instance for every test, so fresh settings are set up before
			// each test.
			Testumgebung.NeueEinstellungen();
			mVerbindung = pDatenbank.Verbindung;
		}

		/// <summary>
		/// Remembers all given objects in one new context and saves them together. The context is
		/// disposed afterwards, so the window only sees the rows through its own reads.
		/// </summary>
		private void Speichere(params object[] pObjekte)
		{
			using (IKontext lKontext = KontextFactory.Neu(mVerbindung, false))
			{
				foreach (object lObjekt in pObjekte)
					lKontext.Speicher.Merke(lObjekt);
				lKontext.Speicher.Speichere(true);
			}
		}

		/// <summary>
		/// Looked up again on every call rather than cached, so it always gives the grid of the
		/// workspace shown at that moment.
		/// </summary>
		private static DataGridView Liste(HauptFenster f) => Fenster.Finde<DataGridView>(Fenster.Arbeitsbereich(f));

		/// <summary>
		/// Bound row objects are mapped to their display name. Null names are dropped by the
		/// "?.StartsWith(...) == true" test, and an empty prefix keeps every other name. Example:
		/// rows "Neu Cache" and "Projekt X" with prefix "Neu " give ["Neu Cache"].
		/// </summary>
		private static string[] Zeilen(HauptFenster f, string pPräfix = "") =>
			Liste(f).Rows.Cast<DataGridViewRow>().Select(z => EntitätsInfo.LiefereBezeichnung(z.DataBoundItem)).Where(b => b?.StartsWith(pPräfix) == true).ToArray();

		/// <summary>Tippt den Text ins Suchfeld und drückt Enter.</summary>
		private static void Suche(HauptFenster f, string pText)
		{
			TextBox lSuche = Fenster.Finde<TextBox>(Fenster.Finde<SucheTimeSafeSearchCH>(f));
			lSuche.Text = pText;
			// OnKeyDown is protected, so it is invoked through reflection on Control to deliver
			// Enter to the box without a real key event.
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lSuche, new object[] { new KeyEventArgs(Keys.Enter) });
		}

		[Fact]
		public void JederEintragZeigtSeineZeilenUndLädtNeu()
		{
			// The first step visits every entry of every navigation group and checks each list
			// against the database.
			Fenster.Zeige(mVerbindung, Fenster.Lizenz(), f =>
			{
				int lListen = 0;
				foreach (Gruppe lGruppe in Fenster.Gruppen)
				{
					Fenster.Navigiere(f, lGruppe);
					// The items are copied with ToList before navigating, so changes to the list
					// box during navigation cannot affect the enumeration.
					foreach (object lEintrag in Fenster.Finde<ListBox>(f, "mListeEinträge").Items.Cast<object>().ToList())
					{
						Fenster.Navigiere(f, lGruppe, lEintrag.ToString());
						var lView = (IArbeitsbereichView)Fenster.Arbeitsbereich(f);
						// Each list must show every stored object of the type its controller
						// manages, with no filter.
						Assert.Equal(Fenster.Lies(mVerbindung, lView.GuiController.TypVerwalteteObjekte).Count, Liste(f).Rows.Count);
						// The visible column headers must equal, in order, the property names that
						// EntitätsInfo reports for that type.
						Assert.Equal(EntitätsInfo.LiefereSpalten(lView.GuiController.TypVerwalteteObjekte).Select(p => p.Name),
							Liste(f).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
						lListen++;
					}
				}
				// Pins the total number of lists visited. Adding or removing a navigation entry
				// changes it.
				Assert.Equal(39, lListen);
				// Die Fabrik aktiviert die Ansicht mit dem übergebenen Kontext, auch ohne den des Containers.
				Assert.Same(f.Kontext, new ArbeitsbereichViewFactory(null).ErzeugeView(f.Kontext, Navigation.Eintrag.Projekte, out _).Kontext);
				// The project is written behind the window's back after the lists were loaded. The
				// step returns the navigation back to Projekte, so the next step checks whether
				// returning to the list picks it up.
				Speichere(new Projekt { Bezeichnung = "Neu Cache" });
				return Fenster.Navigiere(f, Gruppe.Projekte);
			}, f =>
			{
				Assert.Equal(new[] { "Neu Cache" }, Zeilen(f, "Neu "));
				Projekt lGeändert = Fenster.Lies<Projekt>(mVerbindung).Single(p => p.Bezeichnung == "Neu Cache");
				lGeändert.Bezeichnung = "Neu Geändert";
				// One row is changed and one is added directly in the database. The refresh button
				// must then show both, with the renamed row replacing the old name.
				Speichere(lGeändert, new Projekt { Bezeichnung = "Neu Aktualisiert" });
				return Fenster.Klicke(f, "Aktualisieren");
			}, f =>
			{
				Assert.Equal(new[] { "Neu Geändert", "Neu Aktualisiert" }, Zeilen(f, "Neu "));
				return true;
			});
		}

		[Fact]
		public void DatensatzAktionenÜberDasRibbon()
		{
			// One project is created, edited, edited again with the changes discarded, and edited
			// a last time; then a holiday is created in Stammdaten.
			Fenster.Zeige(mVerbindung, Fenster.Lizenz(), f => Fenster.Navigiere(f, Gruppe.Projekte) && Fenster.Klicke(f, "NeuesProjekt"),
				f => Fenster.Detail<Projekt>(p => p.Bezeichnung = "Akt Eins"),
				f =>
				{
					// The selection is cleared first so that Eigenschaften opens exactly the one
					// row selected next.
					Liste(f).ClearSelection();
					Liste(f).Rows.Cast<DataGridViewRow>().Single(z => ((Projekt)z.DataBoundItem).Bezeichnung == "Akt Eins").Selected = true;
					return Fenster.Klicke(f, "Eigenschaften");
				},
				f => Fenster.Detail<Projekt>(p => p.Bezeichnung = "Akt Verworfen", "Abbrechen"),
				f => Fenster.Klicke(f, "Eigenschaften"),
				f => Fenster.Detail<Projekt>(p => p.Bezeichnung = "Akt Zwei"),
				f =>
				{
					// "Akt Eins" was renamed rather than copied, and the discarded "Akt Verworfen"
					// was never stored, so one row remains.
					Assert.Equal(new[] { "Akt Zwei" }, Zeilen(f, "Akt "));
					Fenster.Klicke(f, "AllesMarkieren");
					// AllesMarkieren must select every row, not only the rows with this test's
					// prefix.
					Assert.Equal(Liste(f).Rows.Count, Liste(f).SelectedRows.Count);
					return Fenster.Navigiere(f, Gruppe.Stammdaten, "Feiertage") && Fenster.Klicke(f, "NeuStammdaten");
				},
				f => Fenster.Detail<Feiertag>(t => t.Bezeichnung = "Akt Feiertag"));
			// Checked again in the database after the window has closed.
			Assert.Equal(new[] { "Akt Zwei" }, Fenster.Lies<Projekt>(mVerbindung).Select(p => p.Bezeichnung).Where(b => b.StartsWith("Akt ")));
			Assert.Contains(Fenster.Lies<Feiertag>(mVerbindung), t => t.Bezeichnung == "Akt Feiertag");
		}

		[Fact]
		public void NeuMenüsErzeugenAktivitätUndVerbindungDesGewähltenTyps()
		{
			// Read before the window opens, so the expected type IDs don't depend on the UI.
			Aktivitaetstyp lTermin = Fenster.Lies<Aktivitaetstyp>(mVerbindung).First(t => t.Bezeichnung == "Termin");
			Verbindungstyp lTelefonat = Fenster.Lies<Verbindungstyp>(mVerbindung).First(t => t.Bezeichnung == "Telefonat");
			ToolsCollection lMenü = null;
			Fenster.Zeige(mVerbindung, Fenster.Lizenz(), f =>
			{
				Fenster.Navigiere(f, Gruppe.Aktivitäten);
				var lPopup = (PopupMenuTool)Fenster.Ribbon(f).Tools["PopupMenuNeueAktivität"];
				// Raises the popup's before-dropdown handling by name, which fills the menu items.
				Fenster.Löse("LöseBeforeToolDropdownAus", lPopup);
				// Only active activity types are listed, ordered by Sortierung and then by
				// Bezeichnung, one caption per type.
				Assert.Equal(Fenster.Lies<Aktivitaetstyp>(mVerbindung).Where(t => !t.Inaktiv).OrderBy(t => t.Sortierung).ThenBy(t => t.Bezeichnung).Select(t => t.Bezeichnung),
					lPopup.Tools.Select(t => t.SharedProps.Caption));
				Assert.All(lPopup.Tools, t => Assert.NotNull(t.SharedProps.AppearancesSmall.Appearance.Image));
				// Clicking "Termin" opens the detail for a new Aktivität. The assertion after the
				// window closes checks that it got that type.
				Fenster.Löse("LöseToolClickAus", lPopup.Tools.Single(t => t.SharedProps.Caption == "Termin"));
				return true;
			}, f => Fenster.Detail<Aktivität>(a => a.Bezeichnung = "Neu Termin"), f =>
			{
				Fenster.Navigiere(f, Gruppe.Verbindungen);
				var lPopup = (PopupMenuTool)Fenster.Ribbon(f).Tools["PopupMenuNeueVerbindung"];
				Fenster.Löse("LöseBeforeToolDropdownAus", lPopup);
				Fenster.Löse("LöseToolClickAus", lPopup.Tools.Single(t => t.SharedProps.Caption == "Telefonat"));
				return true;
			}, f => Fenster.Detail<Verbindung>(v => v.Bezeichnung = "Neu Anruf"), f =>
			{
				using (IKontext lKontext = KontextFactory.Neu(mVerbindung, false))
				{
					// Every connection type is set inactive through a separate context while the
					// window stays open.
					lKontext.Speicher.LiefereAlle<Verbindungstyp>().ForEach(t => t.Inaktiv = true);
					lKontext.Speicher.Speichere(true);
				}
				// The tool collection is captured before the dropdown is raised again. The check
				// after the window closes then shows that this same collection was refilled, now
				// holding only the "no type defined" entry.
				lMenü = ((PopupMenuTool)Fenster.Ribbon(f).Tools["PopupMenuNeueVerbindung"]).Tools;
				Fenster.Löse("LöseBeforeToolDropdownAus", Fenster.Ribbon(f).Tools["PopupMenuNeueVerbindung"]);
				return true;
			});
			Assert.Equal(new[] { Properties.Strings.KeinVerbindungstypDefiniert }, lMenü.Select(t => t.SharedProps.Caption));
			Assert.Equal(lTermin.AktivitaetstypID, Fenster.Lies<Aktivität>(mVerbindung).Single(a => a.Bezeichnung == "Neu Termin").AktivitaetstypID);
			Assert.Equal(lTelefonat.GuidID, Fenster.Lies<Verbindung>(mVerbindung).Single(v => v.Bezeichnung == "Neu Anruf").VerbindungstypGuidID);
		}

		[Fact]
		public void SucheFiltertDieAktiveListe()
		{
			// Both projects exist before the window opens, so the first load of the list already
			// contains them.
			Speichere(new Projekt { Bezeichnung = "Suche Alpha" }, new Projekt { Bezeichnung = "Suche Beta" });
			Fenster.Zeige(mVerbindung, Fenster.Lizenz(), f =>
			{
				Fenster.Navigiere(f, Gruppe.Projekte);
				TextBox lSuche = Fenster.Finde<TextBox>(Fenster.Finde<SucheTimeSafeSearchCH>(f));
				// Focus is set here so the later check shows that the search keeps it.
				lSuche.Focus();
				// Matching ignores case: "alPHA" finds "Suche Alpha". Zeilen is called without a
				// prefix, so the list must contain nothing else.
				Suche(f, "alPHA");
				Assert.Equal(new[] { "Suche Alpha" }, Zeilen(f));
				Assert.True(lSuche.Focused);
				// Das Suchfeld wandert mit seinem Text; die Liste, zu der gewechselt wird, wendet ihn an.
				Fenster.Navigiere(f, Gruppe.Stammdaten, "Währungen");
				// The carried search text also filters Währungen, which leaves no rows.
				Assert.Empty(Zeilen(f));
				// The search is cleared with an empty string, so Projekte shows its full list
				// again.
				Suche(f, "");
				Fenster.Navigiere(f, Gruppe.Projekte);
				Assert.Equal(new[] { "Suche Alpha", "Suche Beta" }, Zeilen(f, "Suche "));
				return true;
			});
		}

		[Fact]
		public void SucheVergleichtNurDieAngezeigtenSpalten()
		{
			Fenster.Zeige(mVerbindung, Fenster.Lizenz(), f =>
			{
				Fenster.Navigiere(f, Gruppe.Stammdaten, "Aktivitätstypen");
				// An empty result is expected because the search compares only the displayed
				// columns of the activity types.
				Suche(f, "Bitmap");
				Assert.Empty(Zeilen(f));
				return true;
			});
		}

		[Fact]
		public void EingetippteIDÜberschreibtUndKopiertKeinenDatensatz()
		{
			// The existing project's ID is read, so the next steps can type it into a new record.
			Speichere(new Projekt { Bezeichnung = "ID Alt" });
			int lAlt = Fenster.Lies<Projekt>(mVerbindung).Single(p => p.Bezeichnung == "ID Alt").ID;
			Fenster.Zeige(mVerbindung, Fenster.Lizenz(), f => Fenster.Navigiere(f, Gruppe.Projekte) && Fenster.Klicke(f, "NeuesProjekt"),
				f => Fenster.Detail<Projekt>(p => { p.ID = lAlt; p.Bezeichnung = "ID Neu"; }),
				f =>
				{
					Liste(f).ClearSelection();
					Liste(f).Rows.Cast<DataGridViewRow>().Single(z => ((Projekt)z.DataBoundItem).Bezeichnung == "ID Neu").Selected = true;
					return Fenster.Klicke(f, "Eigenschaften");
				},
				f => Fenster.Detail<Projekt>(p => { p.ID = 9999; p.Bezeichnung = "ID Geändert"; }));
			var lProjekte = Fenster.Lies<Projekt>(mVerbindung).Where(p => p.Bezeichnung.StartsWith("ID ")).ToList();
			// The typed ID neither overwrote "ID Alt" nor created a copy; the new project got its
			// own key.
			Assert.Equal(new[] { "ID Alt", "ID Geändert" }, lProjekte.Select(p => p.Bezeichnung));
			Assert.Equal(lAlt, lProjekte[0].ID);
			Assert.NotEqual(9999, lProjekte[1].ID);
		}

		[Fact]
		public void NeuerSpeseneintragErscheintInDerSpesenabrechnung()
		{
			// A Spesen entry created from the Startseite must show up in the Spesenabrechnung list
			// of Rechnungswesen.
			Fenster.Zeige(mVerbindung, Fenster.Lizenz(), f => Fenster.Navigiere(f, Gruppe.Startseite) && Fenster.Klicke(f, "NeuerSpeseneintrag"),
				f => Fenster.Detail<Spesen>(s => s.Bezeichnung = "Spesen Taxi"),
				f => Fenster.Navigiere(f, Gruppe.Rechnungswesen, "Spesenabrechnung"),
				f =>
				{
					Assert.Equal(new[] { "Spesen Taxi" }, Zeilen(f, "Spesen "));
					return true;
				});
		}

		[Fact]
		public void LeereBezeichnungWirdNichtGespeichert()
		{
			int lAnzahl = Fenster.Lies<Projekt>(mVerbindung).Count;
			// A blank Bezeichnung is refused with a message that Antworte confirms with OK. The
			// dialog is then cancelled, and the project count must not change.
			Fenster.Zeige(mVerbindung, Fenster.Lizenz(), f => Fenster.Navigiere(f, Gruppe.Projekte) && Fenster.Klicke(f, "NeuesProjekt"),
				f => Fenster.Detail<Projekt>(p => p.Bezeichnung = " "),
				f => Fenster.Antworte("OK") == "Die Bezeichnung darf nicht leer sein.",
				f => Fenster.Detail<Projekt>(p => { }, "Abbrechen"));
			Assert.Equal(lAnzahl, Fenster.Lies<Projekt>(mVerbindung).Count);
		}

		[Fact]
		public void LöschenEntferntNurDieSelektiertenZeilen()
		{
			// Three projects with a shared prefix. Only the first and third are selected for
			// deletion.
			Speichere(new Projekt { Bezeichnung = "Lö 1" }, new Projekt { Bezeichnung = "Lö 2" }, new Projekt { Bezeichnung = "Lö 3" });
			Fenster.Zeige(mVerbindung, Fenster.Lizenz(), f =>
			{
				Fenster.Navigiere(f, Gruppe.Projekte);
				Liste(f).ClearSelection();
				// The StartsWith check keeps rows from other tests unselected, so the confirmation
				// counts exactly 2.
				foreach (DataGridViewRow lZeile in Liste(f).Rows)
					lZeile.Selected = ((Projekt)lZeile.DataBoundItem).Bezeichnung != "Lö 2" && ((Projekt)lZeile.DataBoundItem).Bezeichnung.StartsWith("Lö");
				return Fenster.Klicke(f, "Löschen");
			}, f => Fenster.Antworte("Yes") == "Sollen die 2 selektierten Datensätze gelöscht werden?", f =>
			{
				Assert.Equal(new[] { "Lö 2" }, Zeilen(f, "Lö"));
				return true;
			});
			// The deletion is verified in the database as well as in the grid.
			Assert.Equal(new[] { "Lö 2" }, Fenster.Lies<Projekt>(mVerbindung).Select(p => p.Bezeichnung).Where(b => b.StartsWith("Lö")));
		}
	}
}
