/*
 * Drives the main window end to end in xUnit tests. Fenster.Zeige stores the connection, sets a
 * test licence and logs in the Administrator, then runs the window on the UI loop. It feeds the
 * window a sequence of step functions, and a step that returns false is retried on a later tick.
 * The other Fenster helpers find controls by type and name, click ribbon tabs, tools and
 * navigation entries, answer message boxes and detail dialogs, and read rows back from the
 * database once the window has closed. HauptfensterTests chains such steps to check opening,
 * navigation, styles, logging out and in, menu actions, closing, the start group and tool enabling
 * by licence.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using static Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.WinUI;
using Gruppe = Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation.Gruppe;

namespace Cytanex.TimeSafeLeistungserfassung.Tests
{
	/// <summary>
	/// Das Hauptfenster hinter der Lizenzprüfung, wie Programm.Starte es nach den Prüfungen zeigt: der Administrator einer
	/// Datenbank des Programms ist angemeldet, die Lizenz setzt der Test.
	/// </summary>
	internal static class Fenster
	{
		/// <summary>
		/// Builds a valid licence for five users. The two flags switch the modules Aktivitäten and
		/// Rechnungswesen, which the tests use to hide navigation groups and to disable ribbon
		/// tools.
		/// </summary>
		public static LizenzInformation Lizenz(bool pAktivitäten = true, bool pRechnungswesen = true) => new LizenzInformation
		{ LizenzStatus = TLizenzStatus.Gültig, ModulAktivitäten = pAktivitäten, ModulRechnungswesen = pRechnungswesen, AnzahlUser = 5, KundenName = "Testkunde AG" };

		/// <summary>
		/// Zeigt das Hauptfenster mit der gemerkten Verbindungsdatei zur Datenbank und führt die Schritte nacheinander im Takt der Oberfläche aus. Ein Schritt, der false liefert,
		/// wird wiederholt; während ein Schritt läuft, kommt der nächste nur bei offenem modalem Dialog dran. Danach schliesst das Fenster.
		/// </summary>
		public static void Zeige(string pVerbindung, ILizenzInformation pLizenz, params Func<HauptFenster, bool>[] pSchritte)
		{
			// The connection is saved as a configuration file and remembered as the last one used,
			// so the window finds it when it starts. ConnectionString is also set for the context
			// created just below.
			KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = Testumgebung.SpeichereVerbindung("Test", pVerbindung).KonfigurationsDatei;
			KontextDaten.ConnectionString = pVerbindung;
			// This stays set until the finally block, so every context created during the run sees
			// the test licence.
			Kontext.LizenzDerTests = pLizenz;
			// A short-lived context fetches the Administrator, stores the ID in KontextDaten and
			// calls Anmelden before the window exists, so the window starts with a logged-in user.
			using (IKontext lKontext = KontextFactory.Neu(KontextDaten))
			{
				lKontext.AngemeldeterBenutzer = BcMitarbeiter.Liefere(lKontext, "Administrator", true);
				KontextDaten.AngemeldeterBenutzerID = lKontext.AngemeldeterBenutzer.ID;
				lKontext.AngemeldeterBenutzer.Anmelden();
			}
			HauptFenster lFenster = null;
			Exception lFehler = null;
			// lSchritt is the index of the next step, lLaufend counts steps that are queued or
			// running, and lSichtbar counts ticks since the window became visible.
			int lSchritt = 0, lLaufend = 0, lSichtbar = 0;
			try
			{
				// The first delegate shows the splash and runs the message loop until every form
				// is closed. The second delegate receives the open forms on each tick and
				// schedules the steps.
				Oberfläche.Führe(() =>
				{
					Splash.Instanz.ZeigeAn(200);
					lFenster = new HauptFenster();
					Application.Run(lFenster);
				}, pFormulare =>
				{
					// Steps start only after five visible ticks. While a step is still running,
					// the next one starts only if a modal dialog is open. Example: Klicke on the
					// About tool blocks inside the message box, and the following Antworte step
					// runs while that box is modal.
					if (lFenster == null || !lFenster.Visible || ++lSichtbar < 5 || lLaufend > 0 && !pFormulare.Any(f => f.Modal))
						return;
					// After the last step, or after the first exception, all open forms are
					// closed, most recently opened first, so dialogs close before their owners and
					// Application.Run returns.
					if (lSchritt >= pSchritte.Length || lFehler != null)
					{
						foreach (Form lForm in Application.OpenForms.Cast<Form>().Reverse().ToList())
							lForm.Close();
						return;
					}
					// k is captured before the increment, so the delegate runs the step it was
					// scheduled for. A false result rewinds lSchritt to k, so the same step is
					// tried again on a later tick.
					int k = lSchritt++;
					lLaufend++;
					// Ausserhalb des Takts, da Mono den Takt nicht erneut auslöst, solange er läuft (auch nicht in einem modalen Dialog).
					lFenster.BeginInvoke(new Action(() =>
					{
						// Only the first exception is kept. lLaufend is decremented in finally, so
						// a failing step cannot block later ticks.
						try { if (!pSchritte[k](lFenster)) lSchritt = k; }
						catch (Exception ex) { lFehler = lFehler ?? ex; }
						finally { lLaufend--; }
					}));
				});
			}
			finally
			{
				// Resets the licence even when the UI run throws, so later tests do not inherit
				// it.
				Kontext.LizenzDerTests = null;
			}
			// The step's exception becomes the inner exception, so its assertion message is kept.
			// It is thrown only after the window has closed.
			if (lFehler != null)
				throw new Exception("Schritt fehlgeschlagen", lFehler);
		}

		/// <summary>
		/// These are the eight navigation groups whose buttons the tests check.
		/// Gruppe.nichtsGefunden is not among them, so using it as the hidden group means every
		/// button must be visible.
		/// </summary>
		public static readonly Gruppe[] Gruppen = { Gruppe.Startseite, Gruppe.Projekte, Gruppe.Adressen, Gruppe.Verbindungen, Gruppe.Mitarbeiter, Gruppe.Aktivitäten, Gruppe.Rechnungswesen, Gruppe.Stammdaten };

		/// <summary>
		/// Searches every control under pControl through Oberfläche.Alle and returns the first one
		/// of type T, matching the Name only when one is given. It returns null when nothing
		/// matches.
		/// </summary>
		public static T Finde<T>(Control pControl, string pName = null) where T : Control => Oberfläche.Alle(pControl).OfType<T>().FirstOrDefault(c => pName == null || c.Name == pName);

		/// <summary>
		/// Reads the private toolbars manager field of the window by reflection, using the
		/// Oberfläche.Privat flags.
		/// </summary>
		public static UltraToolbarsManager Ribbon(HauptFenster f) => (UltraToolbarsManager)typeof(HauptFenster).GetField("mUltraToolbarsManagerMenu", Oberfläche.Privat).GetValue(f);

		/// <summary>Klickt die Schaltfläche des Werkzeugs im Ribbon (sie muss auf dem gewählten Tab zu sehen sein).</summary>
		public static bool Klicke(HauptFenster f, string pKey)
		{
			// The ribbon tool's button is found by control Name equal to the key. The method
			// always returns true, so it can be chained with && inside a step.
			Finde<Button>(f, pKey).PerformClick();
			return true;
		}

		/// <summary>Löst aus, was das Ribbon beim Klick auf einen Menüeintrag ("LöseToolClickAus") oder beim Aufklappen
		/// ("LöseBeforeToolDropdownAus") auslöst, auch für Werkzeuge ausgeblendeter Gruppen.</summary>
		public static void Löse(string pWas, ToolBase pTool) =>
			typeof(UltraToolbarsManager).GetMethod(pWas, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pTool.ToolbarsManager, new object[] { pTool });

		/// <summary>
		/// Clicks the item with key pKey in the ToolStrip named RibbonTabs. An unknown key gives
		/// null, and the resulting exception fails the step.
		/// </summary>
		public static bool Tab(HauptFenster f, string pKey)
		{
			Finde<ToolStrip>(f, "RibbonTabs").Items[pKey].PerformClick();
			return true;
		}

		/// <summary>Klickt die Gruppe der Navigation und darin den Eintrag mit dem Text.</summary>
		public static bool Navigiere(HauptFenster f, Gruppe pGruppe, string pEintrag = null)
		{
			// Navigation buttons are named "mKnopf" plus the enum name, so Gruppe.Projekte gives
			// mKnopfProjekte. If the entry text is not in the list, IndexOf returns -1 and the
			// selection is cleared instead of failing.
			Finde<Button>(f, "mKnopf" + pGruppe).PerformClick();
			var lListe = Finde<ListBox>(f, "mListeEinträge");
			if (pEintrag != null)
				lListe.SelectedIndex = lListe.Items.Cast<object>().Select(e => e.ToString()).ToList().IndexOf(pEintrag);
			return true;
		}

		/// <summary>
		/// The working area is the only control in Panel2 of the first SplitContainer. Single
		/// throws if that panel holds zero controls or more than one.
		/// </summary>
		public static Control Arbeitsbereich(HauptFenster f) => Finde<SplitContainer>(f).Panel2.Controls.Cast<Control>().Single();

		/// <summary>
		/// Returns the first visible open form of type T, or null while none is open, so steps can
		/// return false and be retried.
		/// </summary>
		public static T Offen<T>() where T : Form => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);

		/// <summary>Beantwortet die offene Meldung mit dem Knopf und liefert ihren Text (null, solange keine offen ist).</summary>
		public static string Antworte(string pKnopf)
		{
			// Message boxes are matched by the runtime type name MessageBoxForm. Their text is
			// read before the click closes them.
			Form lMeldung = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
			if (lMeldung == null)
				return null;
			string lText = Oberfläche.Meldung(lMeldung);
			// First throws when no button carries the text pKnopf, which fails the step.
			Oberfläche.Alle(lMeldung).OfType<Button>().First(b => b.Text == pKnopf).PerformClick();
			return lText;
		}

		/// <summary>Ändert im offenen Detail-Dialog das Objekt und klickt den Knopf ("OK"/"Abbrechen"); false, solange keiner offen ist.</summary>
		public static bool Detail<T>(Action<T> pÄnderung, string pKnopf = "OK")
		{
			var lDialog = Offen<DetailDialog>();
			if (lDialog == null)
				return false;
			// The edited object is the PropertyGrid's SelectedObject cast to T. A wrong T throws
			// InvalidCastException.
			pÄnderung((T)Finde<PropertyGrid>(lDialog).SelectedObject);
			Oberfläche.Alle(lDialog).OfType<Button>().First(b => b.Text == pKnopf).PerformClick();
			return true;
		}

		/// <summary>
		/// Used after Zeige has returned, to check what the window stored.
		/// </summary>
		public static List<T> Lies<T>(string pVerbindung) => Lies(pVerbindung, typeof(T)).Cast<T>().ToList();

		public static List<object> Lies(string pVerbindung, Type pTyp)
		{
			// Each read opens and disposes its own context for the connection, apart from any
			// context the window used.
			using (IKontext lKontext = KontextFactory.Neu(pVerbindung, true))
				return lKontext.Speicher.LiefereAlle(pTyp);
		}
	}

	/// <summary>
	/// Das Hauptfenster: Öffnen, Navigation, Ribbon, Menü und Schliessen.
	/// </summary>
	public class HauptfensterTests : IClassFixture<TestDatenbank>
	{
		private readonly string mVerbindung;

		/// <summary>
		/// xUnit creates the class for every test, so the settings are reset before each one while
		/// the database fixture is shared by the class.
		/// </summary>
		public HauptfensterTests(TestDatenbank pDatenbank)
		{
			Testumgebung.NeueEinstellungen();
			mVerbindung = pDatenbank.Verbindung;
		}

		[Fact]
		public void ÖffnenZeigtRibbonTitelNavigationUndUhr()
		{
			// The first step records the clock text in the status bar. The second step keeps
			// returning false until that text changes, so the test waits until the clock has
			// updated at least once.
			string lUhr = null;
			Fenster.Zeige(mVerbindung, Fenster.Lizenz(), f =>
			{
				Assert.Null(Fenster.Offen<Splash>());
				Assert.Matches("^TimeSafe Leistungserfassung - .*Administrator, Testkunde AG - Version 20[0-9][0-9]$", f.Text);
				Assert.Equal(new[] { "ribbonStartLeistungserfassung", "ribbonAnsicht", "ribbonBerichte", "ribbonPlugins", "ribbonOptionen", "ribbonHilfe" },
					Fenster.Finde<ToolStrip>(f, "RibbonTabs").Items.Cast<ToolStripItem>().Select(t => t.Name));
				// On the Optionen tab, the app style group is hidden.
				Assert.False(Fenster.Ribbon(f).Ribbon.Tabs["ribbonOptionen"].Groups["ribbonGroupAppStyle"].Visible);
				Assert.IsType<Leistungserfassung>(Fenster.Arbeitsbereich(f));
				Assert.All(Fenster.Gruppen, g => Assert.True(Fenster.Finde<Button>(f, "mKnopf" + g).Visible));
				lUhr = Fenster.Finde<UltraStatusBar>(f).Panels[0].Text;
				Assert.Contains(DateTime.Now.ToString("dd.MM.yyyy"), lUhr);
				return true;
			}, f => Fenster.Finde<UltraStatusBar>(f).Panels[0].Text != lUhr);
		}

		[Fact]
		public void NavigationZeigtAnsichtStartTabSucheUndVerweigertOhneLeserecht()
		{
			// Navigates to Projekte, then checks that exactly one ribbonStart tab exists and is
			// the checked one. It then moves to Feiertage under Stammdaten, where the search box
			// stays in the same ribbon group.
			Fenster.Zeige(mVerbindung, Fenster.Lizenz(), f => Fenster.Navigiere(f, Gruppe.Projekte), f =>
			{
				Assert.IsType<ProjekteGridMitFilter>(Fenster.Arbeitsbereich(f));
				var lTabs = Fenster.Finde<ToolStrip>(f, "RibbonTabs").Items.Cast<ToolStripButton>();
				Assert.Equal("ribbonStartProjekte", lTabs.Single(t => t.Checked).Name);
				Assert.Single(lTabs, t => t.Name.StartsWith("ribbonStart"));
				Assert.Equal("ribbonGroupSuche", Fenster.Finde<SucheTimeSafeSearchCH>(f).Parent.Name);
				Assert.Equal(Properties.Strings.EMailZuProjekt, Fenster.Ribbon(f).Tools["EMailZuObjekt"].SharedProps.Caption);
				return Fenster.Navigiere(f, Gruppe.Stammdaten, "Feiertage");
			}, f =>
			{
				Assert.Equal(Properties.Strings.NeuerFeiertag, Fenster.Ribbon(f).Tools["NeuStammdaten"].SharedProps.Caption);
				Assert.Equal("ribbonGroupSuche", Fenster.Finde<SucheTimeSafeSearchCH>(f).Parent.Name);
				// The wrapper denies reading only for projects, so the following navigation to
				// Projekte is refused with a message. The next step retries until that message
				// appears and answers it.
				f.Kontext.AngemeldeterBenutzer = new OhneLeserecht(f.Kontext.AngemeldeterBenutzer);
				return Fenster.Navigiere(f, Gruppe.Projekte);
			}, f => Fenster.Antworte("OK") == new Common.Exceptions.AllgemeineException(Common.Exceptions.AllgemeineException.ExDetail.BerechtigungNochNichtDefiniert).Message, f =>
			{
				// After the refusal, the window still shows Feiertage and the navigation stays on
				// Stammdaten.
				Assert.IsType<StammdatenFeiertageGridMitFilter>(Fenster.Arbeitsbereich(f));
				Assert.Equal(Gruppe.Stammdaten, Fenster.Finde<Navigation>(f).AktuellerEintrag.Gruppe);
				return true;
			});
		}

		[Fact]
		public void RibbonÄndertStilMeldetAbUndBeendet()
		{
			// A temporary style library file that the Open dialog of the LadeStyle tool loads
			// later.
			string lStil = Path.Combine(Path.GetTempPath(), "tsl-test-stil.isl");
			File.WriteAllText(lStil, "<styleLibrary name=\"TestStil\"><color role=\"Background\" value=\"#102030\" /></styleLibrary>");
			CloseReason? lGeschlossen = null;
			Fenster.Zeige(mVerbindung, Fenster.Lizenz(), f =>
			{
				// Records why the window closes. The value is checked after Zeige returns.
				f.FormClosing += (s, e) => lGeschlossen = e.CloseReason;
				// Each view tool switches the app style, and StyleManager.Name reports the library
				// that is now loaded.
				foreach (var (lWerkzeug, lName) in new[] { ("AnsichtBlue2007", "Office2007Blue"), ("AnsichtSilver2007", "Office2007Silver"), ("AnsichtBlue2010", "Office2010Blue"), ("AnsichtBlue2010TS", "Office2010BlueTS") })
				{
					Fenster.Löse("LöseToolClickAus", Fenster.Ribbon(f).Tools[lWerkzeug]);
					Assert.Equal(lName, StyleManager.Name);
				}
				// LadeStyle opens a file dialog, so this step stays running while the dialog is
				// modal, and the next step fills it in.
				Fenster.Löse("LöseToolClickAus", Fenster.Ribbon(f).Tools["LadeStyle"]);
				return true;
			}, f =>
			{
				// The file dialog is found by the type name DialogForm and retried until it is
				// open. The editable combo box (DropDown style) takes the path.
				var lDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.Visible && d.GetType().Name == "DialogForm");
				if (lDialog == null)
					return false;
				Oberfläche.Alle(lDialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = lStil;
				Oberfläche.Alle(lDialog).OfType<Button>().First(b => b.Text == "Open").PerformClick();
				return true;
			}, f =>
			{
				Assert.Equal("TestStil", StyleManager.Name);
				// Restores the OfficeBlue2010TS style before logging out. Abmelden opens the login
				// dialog, which the next step cancels with Anmeldung(null).
				HauptFenster.ÄndereAppStyle(HauptFenster.AppStyleDefinition.OfficeBlue2010TS);
				return Fenster.Navigiere(f, Gruppe.Projekte) && Fenster.Tab(f, "ribbonOptionen") && Fenster.Klicke(f, "Abmelden");
			}, f => Anmeldung(null), f =>
			{
				// After a cancelled login, the user stays logged in, the project view is kept and
				// the reminder timer runs again.
				Assert.IsType<ProjekteGridMitFilter>(Fenster.Arbeitsbereich(f));
				Assert.True(Fenster.Lies<Mitarbeiter>(mVerbindung).Single(m => m.LoginName == "Administrator").IstAngemeldet);
				Assert.True(Hauptfenstertest.Feld<Timer>(f, "mTimerAufgabenErinnerung").Enabled);
				return Fenster.Tab(f, "ribbonOptionen") && Fenster.Klicke(f, "Abmelden");
			}, f => Anmeldung("pass"), f =>
			{
				// A fresh login with a password shows the start view Leistungserfassung again.
				Assert.IsType<Leistungserfassung>(Fenster.Arbeitsbereich(f));
				Assert.True(Fenster.Lies<Mitarbeiter>(mVerbindung).Single(m => m.LoginName == "Administrator").IstAngemeldet);
				f.WindowState = FormWindowState.Normal;
				// Explicit bounds let the saved window position be compared after Beenden.
				f.SetBounds(33, 44, 900, 700);
				return Fenster.Tab(f, "ribbonOptionen") && Fenster.Klicke(f, "ButtonBeenden");
			});
			File.Delete(lStil);
			// Beenden ends the application, so the closing reason is ApplicationExitCall.
			Assert.Equal(CloseReason.ApplicationExitCall, lGeschlossen);
			// The window position file under the personal settings path starts with left, top,
			// width and height, separated by semicolons.
			Assert.StartsWith("33;44;900;700;", File.ReadAllText(Path.Combine(Konstanten.DateipfadPersönlicheEinstellungen, "Fensterpositionen", typeof(HauptFenster).FullName + ".txt")));
		}

		/// <summary>Meldet im offenen Anmeldedialog mit dem Passwort an oder bricht ab (null); false, solange keiner offen ist.
		/// Solange der Dialog offen ist, ruht die Erinnerung an Aufgaben.</summary>
		private static bool Anmeldung(string pPasswort)
		{
			// Returns false until the login dialog is open, and checks that the reminder timer is
			// stopped meanwhile. Setting DialogResult to Cancel closes the modal dialog. A
			// password instead is typed into mTextPasswort and confirmed with the accept button.
			var lAnmeldung = Fenster.Offen<AnmeldeDialog>();
			if (lAnmeldung == null)
				return false;
			Assert.False(Hauptfenstertest.Feld<Timer>(Application.OpenForms.OfType<HauptFenster>().Single(), "mTimerAufgabenErinnerung").Enabled);
			if (pPasswort == null)
				lAnmeldung.DialogResult = DialogResult.Cancel;
			else
			{
				Fenster.Finde<Control>(lAnmeldung, "mTextPasswort").Text = pPasswort;
				((Button)lAnmeldung.AcceptButton).PerformClick();
			}
			return true;
		}

		[Fact]
		public void AnmeldungBeiAnderemMandantenNimmtDenLinkKanalMit()
		{
			// A second database is created. The first step makes it the last-used connection, so
			// the login dialog after Abmelden connects to it.
			string lAndere = Testumgebung.ErzeugeDatenbank("tsl_haupt_andere");
			var lGefunden = new List<bool>();
			try
			{
				Fenster.Zeige(mVerbindung, Fenster.Lizenz(), f =>
				{
					KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = Testumgebung.SpeichereVerbindung("Andere", lAndere).KonfigurationsDatei;
					return Fenster.Tab(f, "ribbonOptionen") && Fenster.Klicke(f, "Abmelden");
				}, f => Anmeldung("pass"), f =>
				{
					// For each database, AufstartLogik is asked whether another instance exists.
					// The assertion expects true only for the database just logged into and false
					// for the original one.
					foreach (string lDb in new[] { "tsl_haupt_andere", new DatenbankverbindungParameter(mVerbindung).DatenbankName })
					{
						AufstartLogik.Initialisiere("localhost", lDb);
						lGefunden.Add(AufstartLogik.IstEineAndereInstanzVorhanden());
					}
					return true;
				});
			}
			finally
			{
				// Deleted in finally, so a failing test does not leave the database behind.
				Testumgebung.LöscheDatenbank("tsl_haupt_andere");
			}
			Assert.Equal(new[] { true, false }, lGefunden);
		}

		[Fact]
		public void MenüFührtAktionenDesFenstersAus()
		{
			// Collects the two addresses opened by the help tools while the window runs. The About
			// message, the licence dialog and the two detail dialogs are each handled by a
			// separate step that retries until they are open.
			string[] lAdressen = Testumgebung.FangeAdressen(2, () =>
				Fenster.Zeige(mVerbindung, Fenster.Lizenz(), f => Fenster.Tab(f, "ribbonHilfe") && Fenster.Klicke(f, "Über TimeSafe Leistungserfassung"),
					f => Fenster.Antworte("OK")?.Contains("Über TimeSafe Leistungserfassung") ?? false,
					f => Fenster.Klicke(f, "OnlineDokumentation") && Fenster.Klicke(f, "Knowledge-Base"),
					f => Fenster.Tab(f, "ribbonOptionen") && Fenster.Klicke(f, "Lizenzierung"),
					f =>
					{
						// The licence dialog is closed directly, and the step is retried while it
						// is not yet open.
						var lLizenz = Fenster.Offen<LizenzDialog>();
						lLizenz?.Close();
						return lLizenz != null;
					},
					f => Fenster.Klicke(f, "SystemEinstellungen"),
					f => Fenster.Detail<SystemEinstellungen>(s => s.PendenzenprüfungIntervallInMinuten = 12),
					f => Fenster.Klicke(f, "PersönlicheEinstellungen"),
					f => Fenster.Detail<Mitarbeiter>(m => m.Vorname = "Anna")));
			// The order in which the addresses were opened is not checked, which is why they are
			// sorted first.
			Assert.Equal(new[] { Konstanten.URLOnlineDokumentation, Konstanten.URLHersteller + "/timesafe/knowledgebase" }, lAdressen.OrderBy(a => a));
			// OK in the detail dialogs has stored both the system setting and the user's first
			// name.
			Assert.Equal("12", Fenster.Lies<Systemeinstellung>(mVerbindung).Single(s => s.Schlüssel == "PendenzenprüfungIntervallInMinuten").Wert);
			Assert.Equal("Anna", Fenster.Lies<Mitarbeiter>(mVerbindung).Single(m => m.LoginName == "Administrator").Vorname);
		}

		[Fact]
		public void SchliessenSpeichertEinstellungenMeldetAbUndÖffnetWiederBeiDerGruppe()
		{
			// Closing stores the last navigation group and the width of the left navigation, and
			// logs the user out. A second run then opens at Projekte.
			Fenster.Zeige(mVerbindung, Fenster.Lizenz(), f => Fenster.Navigiere(f, Gruppe.Projekte));
			Assert.Equal((int)Gruppe.Projekte, BenutzerEinstellungen.Lesen().LetzterNavigationseintrag);
			Assert.True(BenutzerEinstellungen.Lesen().BreiteNavigationLinks > 0);
			Assert.False(Fenster.Lies<Mitarbeiter>(mVerbindung).Single(m => m.LoginName == "Administrator").IstAngemeldet);
			Fenster.Zeige(mVerbindung, Fenster.Lizenz(), f =>
			{
				Assert.IsType<ProjekteGridMitFilter>(Fenster.Arbeitsbereich(f));
				return true;
			});
		}

		/// <summary>
		/// Rows 2 and 3: without the module, the remembered group is hidden and the window falls
		/// back to Startseite. Row 1 starts at Aktivitäten with nothing hidden. Row 4 falls back
		/// from nichtsGefunden with every button visible.
		/// </summary>
		[Theory]
		[InlineData(Gruppe.Aktivitäten, true, true, Gruppe.Aktivitäten, Gruppe.nichtsGefunden)]
		[InlineData(Gruppe.Aktivitäten, false, true, Gruppe.Startseite, Gruppe.Aktivitäten)]
		[InlineData(Gruppe.Rechnungswesen, true, false, Gruppe.Startseite, Gruppe.Rechnungswesen)]
		[InlineData(Gruppe.nichtsGefunden, true, true, Gruppe.Startseite, Gruppe.nichtsGefunden)]
		public void StartgruppeUndVersteckteGruppenFolgenLizenzUndEinstellung(Gruppe pLetzte, bool pAktivitäten, bool pRechnungswesen, Gruppe pStart, Gruppe pVersteckt)
		{
			// Set before Zeige, because the window reads it when it starts.
			KontextDaten.BenutzerabhängigeEinstellungen.LetzterNavigationseintrag = (int)pLetzte;
			Fenster.Zeige(mVerbindung, Fenster.Lizenz(pAktivitäten, pRechnungswesen), f =>
			{
				Assert.Equal(pStart, Fenster.Finde<Navigation>(f).AktuellerEintrag.Gruppe);
				Assert.All(Fenster.Gruppen, g => Assert.Equal(g != pVersteckt, Fenster.Finde<Button>(f, "mKnopf" + g).Visible));
				return true;
			});
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void WerkzeugeFolgenAnsichtUndLizenz(bool pAktivitäten)
		{
			// Tells whether a ribbon tool, looked up by key, is enabled through its shared
			// properties.
			Func<HauptFenster, string, bool> lAktiv = (f, k) => Fenster.Ribbon(f).Tools[k].SharedProps.Enabled;
			Fenster.Zeige(mVerbindung, Fenster.Lizenz(pAktivitäten, true), f => Fenster.Navigiere(f, Gruppe.Projekte), f =>
			{
				// In the project view, project tools and About are enabled, while organisation and
				// billing tools are off. The new-activity popup follows the Aktivitäten licence.
				Assert.True(lAktiv(f, "NeuesProjekt") && lAktiv(f, "Eigenschaften") && lAktiv(f, "Über TimeSafe Leistungserfassung"));
				Assert.False(lAktiv(f, "NeueOrganisation") || lAktiv(f, "Rechnungsvorschlag") || lAktiv(f, "ProjektDuplizieren"));
				Assert.Equal(pAktivitäten, lAktiv(f, "PopupMenuNeueAktivität"));
				return Fenster.Navigiere(f, Gruppe.Adressen, "Organisationen");
			}, f =>
			{
				// After switching to Organisationen, the organisation button is enabled and
				// NeuesProjekt is disabled.
				Assert.True(Fenster.Finde<Button>(f, "NeueOrganisation").Enabled);
				Assert.False(lAktiv(f, "NeuesProjekt"));
				return true;
			});
		}

		/// <summary>
		/// Der angemeldete Benutzer ohne Leserecht auf Projekte.
		/// </summary>
		private class OhneLeserecht : IBenutzer, IZugriffsController
		{
			/// <summary>
			/// The wrapped real user. Every member except Lesen and ZugriffProjekte delegates to
			/// it.
			/// </summary>
			private readonly IBenutzer mBenutzer;
			public OhneLeserecht(IBenutzer pBenutzer) => mBenutzer = pBenutzer;
			/// <summary>
			/// ZugriffProjekte returns this wrapper, so only project access reports Lesen as false.
			/// </summary>
			public bool Lesen => false;
			public IZugriffsController ZugriffProjekte => this;
			public IZugriffsController ZugriffAdressen => mBenutzer.ZugriffAdressen;
			public IZugriffsController ZugriffVerbindungen => mBenutzer.ZugriffVerbindungen;
			public IZugriffsController ZugriffMitarbeiter => mBenutzer.ZugriffMitarbeiter;
			public IZugriffsController ZugriffAktivitäten => mBenutzer.ZugriffAktivitäten;
			public IZugriffsController ZugriffRechnungswesen => mBenutzer.ZugriffRechnungswesen;
			public IZugriffsController ZugriffStammdaten => mBenutzer.ZugriffStammdaten;
			public string LoginName => mBenutzer.LoginName;
			public bool IstAusgetreten => mBenutzer.IstAusgetreten;
			public bool AutoLoginAktiviert => mBenutzer.AutoLoginAktiviert;
			public int ID => mBenutzer.ID;
			public void Anmelden() => mBenutzer.Anmelden();
			public void Abmelden() => mBenutzer.Abmelden();
			public void LöscheFavorit(TFavorite pFavorit) => mBenutzer.LöscheFavorit(pFavorit);
			public void FügeFavoritHinzu(TActivity pTätigkeit) => mBenutzer.FügeFavoritHinzu(pTätigkeit);
			public int OutlookAbgleichIntervallInMinuten => mBenutzer.OutlookAbgleichIntervallInMinuten;
			public bool OutlookAufgabenAbgleichen => mBenutzer.OutlookAufgabenAbgleichen;
			public bool OutlookTermineAbgleichen => mBenutzer.OutlookTermineAbgleichen;
			public bool IstAnWindowsAngemeldeterBenutzer => mBenutzer.IstAnWindowsAngemeldeterBenutzer;
			public string OutlookAufgabenAbweichenderOrdner => mBenutzer.OutlookAufgabenAbweichenderOrdner;
			public string OutlookTermineAbweichenderOrdner => mBenutzer.OutlookTermineAbweichenderOrdner;
			public string KulturSprache => mBenutzer.KulturSprache;
			public string GanzerName => mBenutzer.GanzerName;
			public Mitarbeiter MitarbeiterDaten => mBenutzer.MitarbeiterDaten;
			public bool PrüfePasswort(string pPasswort) => mBenutzer.PrüfePasswort(pPasswort);
			public BerechtigungsAdapter Berechtigungen => mBenutzer.Berechtigungen;
		}
	}
}
