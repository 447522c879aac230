/*
 * Checks what the main window starts in the background: task reminders, synchronisation into the
 * Outlook.Ablage folders, database backup prompts, report tools and plugins.
 * Hauptfenstertest.Führe creates a fresh database, seeds it through pDaten, and for each action
 * opens a window on the UI loop, runs the action and closes the window. A tick callback records
 * every message box text and answers it with Antwort, which defaults to No. The same callback
 * fills file dialogs from the Dateien queue. Antwort, Dateien, Laden, the licence and the
 * synchronisation flag are static, so Führe resets them in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Properties;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using static Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.WinUI;
using AktionWert = Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces.ViewAktionAngefordertEventArgs.AktionWert;
using Timer = System.Windows.Forms.Timer;

namespace Cytanex.TimeSafeLeistungserfassung.Tests
{
	/// <summary>Ein Plugin der Tests: merkt sich Start und Ende.</summary>
	public class TestPlugin : IPlugin
	{
		/// <summary>
		/// Static and shared by every run, so the plugin test clears it before and after.
		/// </summary>
		public static readonly List<string> Aufrufe = new List<string>();
		public void Starte(IWin32Window pBesitzer) => Aufrufe.Add("Starte");
		public void Beende() => Aufrufe.Add("Beende");
	}

	/// <summary>
	/// Das Hauptfenster hinter der Lizenzprüfung: eine Datenbank des Programms, der Administrator angemeldet, die Lizenz
	/// (mit dem Modul Aktivitäten) setzt der Test.
	/// </summary>
	internal static class Hauptfenstertest
	{
		/// <summary>Antwort auf Meldungen (Standard: Nein bzw. schliessen).</summary>
		public static Func<string, DialogResult> Antwort;
		/// <summary>Die Dateien, die nacheinander in Dateidialogen gewählt werden.</summary>
		public static readonly Queue<string> Dateien = new Queue<string>();
		/// <summary>false: das Fenster wird nicht geöffnet, nur sein Kontext gesetzt.</summary>
		public static bool Laden = true;

		/// <summary>
		/// Füllt die Datenbank (Speicher, ID des Administrators), öffnet nacheinander je Aktion ein Hauptfenster, führt sie
		/// aus und schliesst es. Liefert die Texte der Meldungen.
		/// </summary>
		public static List<string> Führe(string pName, Action<ISpeicher, int> pDaten, params Action<HauptFenster>[] pAktionen)
		{
			var lMeldungen = new List<string>();
			Testumgebung.NeueEinstellungen();
			KontextDaten.ConnectionString = Testumgebung.ErzeugeDatenbank(pName);
			// A valid licence with the Aktivitäten module that runs for one year from today.
			Kontext.LizenzDerTests = new LizenzInformation { LizenzStatus = TLizenzStatus.Gültig, ModulAktivitäten = true, AnzahlUser = 5, KundenName = "Test", GültigBis = DateTime.Today.AddYears(1) };
			try
			{
				using (IKontext lKontext = KontextFactory.Neu(KontextDaten.ConnectionString, false))
				{
					// The Administrator's ID is stored before pDaten runs, so seeds can use it.
					// Speichere(true) persists the seed before any window opens.
					KontextDaten.AngemeldeterBenutzerID = BcMitarbeiter.Liefere(lKontext, "Administrator", true).ID;
					pDaten?.Invoke(lKontext.Speicher, KontextDaten.AngemeldeterBenutzerID.Value);
					lKontext.Speicher.Speichere(true);
				}
				foreach (var lAktion in pAktionen)
					Oberfläche.Führe(() =>
					{
						using (var lFenster = new HauptFenster())
						{
							// With Laden, the window is shown and pumped for one second so
							// start-up timers and dialogs run. Otherwise only the private mKontext
							// of BasisDialog is set by reflection, so private checks can be called
							// without the start-up path.
							if (Laden) { lFenster.Show(); Pumpe(() => false, 1000); }
							else typeof(BasisDialog).GetField("mKontext", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(lFenster, KontextFactory.Neu(KontextDaten));
							lAktion(lFenster);
							if (Laden) lFenster.Close();
						}
					}, f => Beantworte(f, lMeldungen));
			}
			finally
			{
				Kontext.LizenzDerTests = null;
				OutlookAbgleich.SetzeOutlookAbgleich(false);
				Antwort = null;
				Dateien.Clear();
				Laden = true;
				Testumgebung.LöscheDatenbank(pName);
			}
			return lMeldungen;
		}

		private static void Beantworte(Form[] pFenster, List<string> pMeldungen)
		{
			// Forms that already have a DialogResult are skipped, so each dialog is answered once
			// even though the callback runs on every tick.
			foreach (Form lForm in pFenster.Where(f => f.DialogResult == DialogResult.None))
			{
				if (Oberfläche.Meldung(lForm) is string lText)
				{
					pMeldungen.Add(lText);
					// Without Antwort, every message is answered with No.
					lForm.DialogResult = Antwort?.Invoke(lText) ?? DialogResult.No;
				}
				else if (lForm.GetType().Name == "DialogForm")
				{
					// In a file dialog, the combo box whose text ends in .sql receives the next
					// queued path. Dequeue throws when the queue is empty.
					Oberfläche.Alle(lForm).OfType<ComboBox>().First(c => c.Text.EndsWith(".sql")).Text = Dateien.Dequeue();
					((IButtonControl)lForm.AcceptButton).PerformClick();
				}
			}
		}

		/// <summary>Verarbeitet Nachrichten, bis die Bedingung gilt (höchstens pMs).</summary>
		public static bool Pumpe(Func<bool> pBis, int pMs = 10000)
		{
			// Runs DoEvents every 10 ms until the condition holds or pMs has passed, then returns
			// a final check of the condition. With () => false, it simply pumps for pMs.
			for (var lEnde = DateTime.Now.AddMilliseconds(pMs); !pBis() && DateTime.Now < lEnde; Thread.Sleep(10))
				Application.DoEvents();
			return pBis();
		}

		/// <summary>
		/// Reads a private instance field by name. For a reference type T, it returns null when no
		/// such field exists.
		/// </summary>
		public static T Feld<T>(object pObjekt, string pName) =>
			(T)pObjekt.GetType().GetField(pName, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(pObjekt);

		/// <summary>
		/// Calls a private instance method. Exceptions thrown inside it arrive wrapped in
		/// TargetInvocationException.
		/// </summary>
		public static void Rufe(object pObjekt, string pName, params object[] pParameter) =>
			pObjekt.GetType().GetMethod(pName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pObjekt, pParameter);

		/// <summary>
		/// Simulates a view asking for an action by calling the private handler with the window as
		/// sender.
		/// </summary>
		public static void Aktion(HauptFenster pFenster, AktionWert pAktion) =>
			Rufe(pFenster, "ViewHatAktionAngefordert", pFenster, new ViewAktionAngefordertEventArgs(pAktion));

		/// <summary>
		/// Wählt den Tab des Ribbons, lässt ihn 300 ms aufbauen und klickt dann die Schaltfläche des Werkzeugs, das pWerkzeug
		/// (erst danach) im Ribbon bestimmt.
		/// </summary>
		public static void Klicke(HauptFenster pFenster, string pTab, Func<UltraToolbarsManager, ToolBase> pWerkzeug)
		{
			// The tool is looked up only after the 300 ms pause, and its button is found because
			// the button's Tag holds that tool.
			var lRibbon = Fenster.Ribbon(pFenster);
			lRibbon.Ribbon.SelectedTab = lRibbon.Ribbon.Tabs[pTab];
			Pumpe(() => false, 300);
			ToolBase lWerkzeug = pWerkzeug(lRibbon);
			Oberfläche.Alle(pFenster).OfType<Button>().First(b => b.Tag == lWerkzeug).PerformClick();
		}

		/// <summary>Legt den Mitarbeiter "Andere" an (gespeichert) und liefert seine ID.</summary>
		public static int Andere(ISpeicher pSpeicher)
		{
			// Saved right away so that LiefereAlle finds the new row and its generated ID.
			pSpeicher.Merke(new Mitarbeiter { LoginName = "Andere" });
			pSpeicher.Speichere(true);
			return pSpeicher.LiefereAlle<Mitarbeiter>().Single(m => m.LoginName == "Andere").ID;
		}

		public static void Mit(Action<ISpeicher> pAktion)
		{
			// Changes the data through a separate context and saves it. The window only sees the
			// change when it reloads.
			using (IKontext lKontext = KontextFactory.Neu(KontextDaten))
			{
				pAktion(lKontext.Speicher);
				lKontext.Speicher.Speichere(true);
			}
		}
	}

	/// <summary>
	/// Was das Hauptfenster nach dem Öffnen startet: Erinnerungen, Outlook-Abgleich, Datenbanksicherung, Berichte und Plugins.
	/// </summary>
	public class HintergrundTests
	{
		/// <summary>
		/// Beginn is tomorrow. Erinnerung is offset from now, so -5 is already due and 60 is not
		/// yet. The tests use classification 2 for appointments (written as events) and the default
		/// 1 for tasks.
		/// </summary>
		private static Aktivität Aktivität(ISpeicher pSpeicher, int pMitarbeiterID, string pBezeichnung, int pErinnerungInMinuten, int pKlassifizierung = 1, bool pErledigt = false) =>
			new Aktivität
			{
				Bezeichnung = pBezeichnung, MitarbeiterID = pMitarbeiterID, Erledigt = pErledigt, Beginn = DateTime.Today.AddDays(1),
				Erinnerung = DateTime.Now.AddMinutes(pErinnerungInMinuten),
				AktivitaetstypID = pSpeicher.LiefereAlle<Aktivitaetstyp>().First(t => t.Klassifizierung == pKlassifizierung).AktivitaetstypID,
			};

		private static void Outlook(ISpeicher pSpeicher, int pID, string pOrdner)
		{
			// Sets the current Windows user so the login check passes, a one-minute interval, both
			// synchronisations on, and a task folder of pOrdner.
			var lMitarbeiter = pSpeicher.Liefere<Mitarbeiter>(pID);
			lMitarbeiter.WindowsBenutzer = Environment.UserName;
			lMitarbeiter.OutlookAbgleichIntervallInMinuten = 1;
			lMitarbeiter.OutlookAufgabenAbgleichen = lMitarbeiter.OutlookTermineAbgleichen = true;
			lMitarbeiter.OutlookAufgabenAbweichenderOrdner = pOrdner;
			pSpeicher.Merke(lMitarbeiter);
		}

		/// <summary>
		/// Builds a path below the Ablage directory, for example Ordner("Projekte", "Intern").
		/// </summary>
		private static string Ordner(params string[] pTeile) => Path.Combine(new[] { new global::Outlook.Ablage().Verzeichnis }.Concat(pTeile).ToArray());

		/// <summary>
		/// Captions of the tools in the first group of the tab, in ribbon order.
		/// </summary>
		private static IEnumerable<string> Werkzeuge(UltraToolbarsManager pRibbon, string pTab) =>
			pRibbon.Ribbon.Tabs[pTab].Groups[0].Tools.Select(t => t.SharedProps.Caption);

		[Fact]
		public void ErinnerungZeigtFälligeAufgabenUndHältDenTimerAn()
		{
			Hauptfenstertest.Führe("tsl_extras_erinnerung", (s, id) =>
			{
				s.Merke(Aktivität(s, id, "Offerte nachfassen", -60));
				s.Merke(Aktivität(s, id, "Rechnung prüfen", -5));
			}, f =>
			{
				// Two due tasks give the title "2 Erinnerungen" and two grid rows. The timer is
				// stopped while the dialog is open and restarts on close with 5 minutes, which is
				// 300000 ms.
				var lDialog = Application.OpenForms.OfType<AufgabenErinnerungsDialog>().Single();
				var lTimer = Hauptfenstertest.Feld<Timer>(f, "mTimerAufgabenErinnerung");
				Assert.Equal("2 Erinnerungen", lDialog.Text);
				Assert.Equal(2, lDialog.Controls.OfType<DataGridView>().Single().Rows.Count);
				Assert.False(lTimer.Enabled);
				lDialog.Close();
				Assert.True(lTimer.Enabled);
				Assert.Equal(5 * 60 * 1000, lTimer.Interval);
			});
		}

		[Fact]
		public void OutlookAbgleichSchreibtOffeneAufgabenUndTermine()
		{
			Hauptfenstertest.Führe("tsl_extras_outlook", (s, id) =>
			{
				Outlook(s, id, "");
				s.Merke(Aktivität(s, id, "Offerte nachfassen", 60));
				s.Merke(Aktivität(s, id, "Erledigt", 60, pErledigt: true));
				s.Merke(Aktivität(s, id, "Besprechung", 60, 2));
			}, f =>
			{
				// Geänderte Einstellungen starten den Abgleich nach 3 Sekunden neu.
				Hauptfenstertest.Aktion(f, AktionWert.OutlookEinstellungenBearbeiten);
				var lStatus = Hauptfenstertest.Feld<UltraStatusBar>(f, "mUltraStatusBar");
				// Waits up to 10 s for the second status panel to report the finished
				// synchronisation. The timer then repeats every 60000 ms, matching the one-minute
				// interval set by Outlook().
				Assert.True(Hauptfenstertest.Pumpe(() => lStatus.Panels.Count > 1 && (lStatus.Panels[1].Text ?? "").StartsWith("Outlook abgeglichen um")));
				var lTimer = Hauptfenstertest.Feld<Timer>(f, "mTimerOutlookSynchronisation");
				Assert.True(lTimer.Enabled);
				Assert.Equal(60 * 1000, lTimer.Interval);
			});
			// Single fails unless exactly one task file exists, so the done task is not written.
			// The appointment goes to the calendar folder.
			string lAufgabe = File.ReadAllText(Directory.GetFiles(Ordner(global::Outlook.Ablage.Aufgaben)).Single());
			string lTermin = File.ReadAllText(Directory.GetFiles(Ordner(global::Outlook.Ablage.Kalender)).Single());
			Assert.Contains("BEGIN:VTODO", lAufgabe);
			Assert.Contains("SUMMARY:Offerte nachfassen", lAufgabe);
			Assert.Contains("BEGIN:VEVENT", lTermin);
			Assert.Contains("SUMMARY:Besprechung", lTermin);
		}

		[Fact]
		public void DatenbankSichernNachRückfrageUndAusDemRibbon()
		{
			string lDatei = Path.Combine(Path.GetTempPath(), "tsl-extras-" + Path.GetRandomFileName());
			// Every question is answered Yes. The first queued file is taken by the backup offered
			// at start, and the second by the ribbon tool.
			Hauptfenstertest.Antwort = t => DialogResult.Yes;
			Hauptfenstertest.Dateien.Enqueue(lDatei + "-1.sql");
			Hauptfenstertest.Dateien.Enqueue(lDatei + "-2.sql");
			List<string> lMeldungen = null;
			try
			{
				lMeldungen = Hauptfenstertest.Führe("tsl_extras_sicherung", (s, id) => s.Merke(new Leistung { Datum = DateTime.Today, MitarbeiterID = id, Stunden = 1 }), f =>
				{
					// The backup at start has already recorded a backup date.
					using (IKontext lKontext = KontextFactory.Neu(KontextDaten))
						Assert.NotNull(lKontext.Speicher.LiefereDatumLetzteSicherung());
					// Die nächste Prüfung fragt nicht mehr.
					Hauptfenstertest.Rufe(f, "PrüfeDBSicherung");
					Hauptfenstertest.Klicke(f, "ribbonOptionen", r => r.Tools["DatenbankSichern"]);
				});
				Assert.Contains("COPY public.\"Leistung\"", File.ReadAllText(lDatei + "-1.sql"));
				Assert.Contains("CREATE TABLE public.\"Systemeinstellung\"", File.ReadAllText(lDatei + "-2.sql"));
				// Three messages are expected: the backup hint, then one confirmation for each
				// file, each containing its path.
				Assert.Equal(3, lMeldungen.Count);
				Assert.Equal(Strings.DatenbanksicherungsHinweis, lMeldungen[0]);
				Assert.Contains(lDatei + "-1.sql", lMeldungen[1]);
				Assert.Contains(lDatei + "-2.sql", lMeldungen[2]);
			}
			finally
			{
				File.Delete(lDatei + "-1.sql");
				File.Delete(lDatei + "-2.sql");
			}
		}

		[Fact]
		public void PluginsImRibbonStartenUndWerdenAufgeräumt()
		{
			// The test assembly itself serves as the plugin file, so TestPlugin is what gets
			// started.
			string lDatei = typeof(TestPlugin).Assembly.Location;
			TestPlugin.Aufrufe.Clear();
			var lMeldungen = Hauptfenstertest.Führe("tsl_extras_plugins", (s, id) =>
			{
				s.Merke(new Plugin { Bezeichnung = "Stundenrapport", Assemblydatei = lDatei, BerichtTyp = (int)BerichtTyp.Konstanten.BuildInBericht, AutoStart = true });
				s.Merke(new Plugin { Bezeichnung = "Rapport", Assemblydatei = lDatei, BerichtTyp = (int)BerichtTyp.Konstanten.Arbeitsrapport });
				s.Merke(new Plugin { Bezeichnung = "Kaputt", Assemblydatei = "fehlt.dll", BerichtTyp = (int)BerichtTyp.Konstanten.Arbeitsrapport, AutoStart = true });
			}, f =>
			{
				var lRibbon = Fenster.Ribbon(f);
				// Only the AutoStart plugin with a working file starts on opening. Built-in
				// reports go to the Berichte tab, and the other plugins go to the Plugins tab
				// sorted by name.
				Assert.Equal(new[] { "Starte" }, TestPlugin.Aufrufe);
				Assert.Equal(new[] { "Druckvorschau", "Drucken", "Exportieren", "Stundenrapport" }, Werkzeuge(lRibbon, "ribbonBerichte"));
				Assert.Equal(new[] { "Kaputt", "Rapport" }, Werkzeuge(lRibbon, "ribbonPlugins"));
				// Clicking the second plugin tool, Rapport, starts the plugin a second time.
				Hauptfenstertest.Klicke(f, "ribbonPlugins", r => r.Ribbon.Tabs["ribbonPlugins"].Groups[0].Tools[1]);
				Assert.Equal(new[] { "Starte", "Starte" }, TestPlugin.Aufrufe);
			});
			// Closing the window ends both started instances. The missing file was reported in a
			// message naming the plugin and the file.
			Assert.Equal(new[] { "Starte", "Starte", "Beende", "Beende" }, TestPlugin.Aufrufe);
			Assert.Contains(lMeldungen, m => m.Contains("\"Kaputt\"") && m.Contains("fehlt.dll"));
			TestPlugin.Aufrufe.Clear();
		}

		[Fact]
		public void FälligSindOffeneAufgabenDesBenutzersMitErreichterErinnerung()
		{
			// Without loading, only the private checks are called directly.
			Hauptfenstertest.Laden = false;
			var lMeldungen = Hauptfenstertest.Führe("tsl_extras_faellig", (s, id) =>
			{
				int lAndere = Hauptfenstertest.Andere(s);
				s.Merke(Aktivität(s, id, "fällig", -1));
				s.Merke(Aktivität(s, id, "später", 60));
				s.Merke(Aktivität(s, id, "erledigt", -1, pErledigt: true));
				s.Merke(Aktivität(s, id, "Termin", -1, 2));
				s.Merke(Aktivität(s, lAndere, "fremd", -1));
				s.Merke(new Aktivität { Bezeichnung = "ohne Erinnerung", MitarbeiterID = id, AktivitaetstypID = s.LiefereAlle<Aktivitaetstyp>()[0].AktivitaetstypID });
			}, f =>
			{
				using (var lFilter = new ErinnerungenAufgabenFilter())
				{
					lFilter.Aktivieren(f.Kontext, f);
					// Only an open task of the logged-in user whose reminder has passed counts as
					// due. Later, done, appointment, other users' entries and entries without a
					// reminder are left out.
					Assert.Equal(new[] { "fällig" }, BcAktivität.Liefere(f.Kontext, lFilter.LiefereFilterKriterien(), default(IncludeTabelle)).Cast<Aktivität>().Select(a => a.Bezeichnung));
				}
				var lTimer = Hauptfenstertest.Feld<Timer>(f, "mTimerAufgabenErinnerung");
				Hauptfenstertest.Mit(s => s.LiefereAlle<Aktivität>().Single(a => a.Bezeichnung == "fällig").Erledigt = true);
				// Nichts fällig: kein Dialog, der Timer läuft.
				Hauptfenstertest.Rufe(f, "InitialisierePendenzenüberprüfung");
				Assert.Empty(Application.OpenForms.OfType<AufgabenErinnerungsDialog>());
				Assert.True(lTimer.Enabled);
				// Verlorene Datenbank: die einfache Meldung beim Start der Prüfung und beim Timer.
				Testumgebung.OhneDatenbank(() =>
				{
					// Both calls run without a database and are expected to produce the two
					// messages that start with the error text.
					Hauptfenstertest.Rufe(f, "InitialisierePendenzenüberprüfung");
					Hauptfenstertest.Rufe(f, "mTimerAufgabenErinnerung_Tick", null, EventArgs.Empty);
				});
				// Intervall 0: der Timer ist aus.
				((Kontext)f.Kontext).SetzeEinstellung(Systemeinstellungsschlüssel.PendenzenprüfungIntervallInMinuten, "0");
				// The interval 0 is saved first, so the next initialisation switches the timer
				// off.
				f.Kontext.Speicher.Speichere(true);
				Hauptfenstertest.Rufe(f, "InitialisierePendenzenüberprüfung");
				Assert.False(lTimer.Enabled);
			});
			Assert.Equal(2, lMeldungen.Count);
			Assert.All(lMeldungen, m => Assert.StartsWith("Fehler bei der Pendenzenüberprüfung!", m));
		}

		[Fact]
		public void OutlookPrüftOrdnerUndAnmeldungUndWiederholtDenAbgleich()
		{
			Hauptfenstertest.Laden = false;
			var lMeldungen = Hauptfenstertest.Führe("tsl_extras_ordner", (s, id) =>
			{
				Outlook(s, id, "Projekte/Intern");
				s.Merke(Aktivität(s, id, "Offerte", 60));
			}, f =>
			{
				var lTimer = Hauptfenstertest.Feld<Timer>(f, "mTimerOutlookSynchronisation");
				void Starte(bool pAktiv)
				{
					// Starte checks that the synchronisation flag and the timer state agree with
					// pAktiv. A missing folder reports a message and stays off, while an existing
					// folder turns both on.
					Hauptfenstertest.Rufe(f, "InitialisiereOutlookSynchronisation", 0);
					Assert.Equal(pAktiv, OutlookAbgleich.IstAbgleichAktiv);
					Assert.Equal(pAktiv, lTimer.Enabled);
				}
				Starte(false);
				Directory.CreateDirectory(Ordner("Projekte", "Intern"));
				Starte(true);
				// Waits up to 10 s for the background thread before counting files. The timer tick
				// then writes the new task as a second file.
				Hauptfenstertest.Feld<Thread>(f, "mOutlookAbgleichThread").Join(10000);
				Assert.Single(Directory.GetFiles(Ordner("Projekte", "Intern")));
				// Der Timer wiederholt den Abgleich mit den neuen Aufgaben.
				Hauptfenstertest.Mit(s => s.Merke(Aktivität(s, f.Kontext.AngemeldeterBenutzer.ID, "Neu", 60)));
				Hauptfenstertest.Rufe(f, "mTimerOutlookSynchronisation_Tick", null, EventArgs.Empty);
				Hauptfenstertest.Feld<Thread>(f, "mOutlookAbgleichThread").Join(10000);
				Assert.Equal(2, Directory.GetFiles(Ordner("Projekte", "Intern")).Length);
				Hauptfenstertest.Mit(s => s.Liefere<Mitarbeiter>(f.Kontext.AngemeldeterBenutzer.ID).WindowsBenutzer = "jemand");
				// Reloads the context so the changed Windows user is seen, which produces the
				// login mismatch message and turns synchronisation off.
				f.Kontext.Aktualisiere();
				Starte(false);
			});
			// The messages arrive in order: first the missing folder, then the mismatch.
			Assert.Equal(new[] { string.Format(Strings.OutlookOrdnerExistiertNicht, "Projekte/Intern"), Strings.OutlookSynchronisationLoginsNichtIdentisch }, lMeldungen);
		}

		[Fact]
		public void SicherungsHinweisNurNachDemIntervallOderOhneSicherungMitLeistungen()
		{
			Hauptfenstertest.Laden = false;
			var lMeldungen = Hauptfenstertest.Führe("tsl_extras_intervall", null, f =>
			{
				void Prüfe(string pSchlüssel, string pWert)
				{
					if (pSchlüssel != null)
					{
						((Kontext)f.Kontext).SetzeEinstellung(pSchlüssel, pWert);
						f.Kontext.Speicher.Speichere(true);
					}
					Hauptfenstertest.Rufe(f, "PrüfeDBSicherung");
				}
				// The date is formatted in the sortable "s" pattern.
				string Vor(int pTage) => DateTime.Now.AddDays(-pTage).ToString("s");
				// No hint without services. With a service and no backup comes the plain hint. A
				// backup 8 days ago exceeds the interval of 7 and gives the interval hint with 7.
				// At 6 days there is none until the interval becomes 5. Once reminding is switched
				// off, nothing more is shown.
				Prüfe(null, null);
				Hauptfenstertest.Mit(s => s.Merke(new Leistung { Datum = DateTime.Today, MitarbeiterID = f.Kontext.AngemeldeterBenutzer.ID, Stunden = 1 }));
				Prüfe(null, null);
				Prüfe(Systemeinstellungsschlüssel.DatumLetzteSicherung, Vor(8));
				Prüfe(Systemeinstellungsschlüssel.DatumLetzteSicherung, Vor(6));
				Prüfe(Systemeinstellungsschlüssel.AnzahlTageFürDatenbanksicherungsIntervall, "5");
				Prüfe(Systemeinstellungsschlüssel.ErinnereAnDatenbankSicherung, bool.FalseString);
			});
			Assert.Equal(new[] { Strings.DatenbanksicherungsHinweis, string.Format(Strings.DatenbanksicherungsHinweisIntervall, 7), string.Format(Strings.DatenbanksicherungsHinweisIntervall, 5) }, lMeldungen);
		}

		[Fact]
		public void PluginWerkzeugeNachBezeichnungOhneDoppelteNeuAufgebaut()
		{
			Hauptfenstertest.Führe("tsl_extras_reihenfolge", (s, id) =>
			{
				s.Merke(new Plugin { Bezeichnung = "Zeitrapport", BerichtTyp = (int)BerichtTyp.Konstanten.BuildInBericht });
				s.Merke(new Plugin { Bezeichnung = "Auswertung", BerichtTyp = (int)BerichtTyp.Konstanten.BuildInBericht });
				s.Merke(new Plugin { Bezeichnung = "Rapport", BerichtTyp = (int)BerichtTyp.Konstanten.Arbeitsrapport });
			}, f =>
			{
				var lRibbon = Fenster.Ribbon(f);
				// Built-in report plugins are sorted by Bezeichnung and follow the three fixed
				// tools.
				Assert.Equal(new[] { "Druckvorschau", "Drucken", "Exportieren", "Auswertung", "Zeitrapport" }, Werkzeuge(lRibbon, "ribbonBerichte"));
				Hauptfenstertest.Mit(s =>
				{
					s.Merke(new Plugin { Bezeichnung = "Monatsbericht", BerichtTyp = (int)BerichtTyp.Konstanten.BuildInBericht });
					s.Lösche(s.LiefereAlle<Plugin>().Single(p => p.Bezeichnung == "Zeitrapport"));
				});
				// Rebuilding twice must not duplicate tools. Zeitrapport is replaced by
				// Monatsbericht, and three tools tagged with a plugin remain.
				f.FühreAktionAus(f, AktionWert.ÖffneBerichtesTab);
				f.FühreAktionAus(f, AktionWert.ÖffneBerichtesTab);
				Assert.Equal(new[] { "Druckvorschau", "Drucken", "Exportieren", "Auswertung", "Monatsbericht" }, Werkzeuge(lRibbon, "ribbonBerichte"));
				Assert.Equal(new[] { "Rapport" }, Werkzeuge(lRibbon, "ribbonPlugins"));
				Assert.Equal(3, lRibbon.Tools.Count(t => t.Tag is Plugin));
			});
		}
	}
}
