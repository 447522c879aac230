using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Properties;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;
using Microsoft.Win32;
using Xunit;
using static Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.WinUI;

namespace Cytanex.TimeSafeLeistungserfassung.Tests
{
	/// <summary>
	/// Links auf Datensätze: öffnen, an das laufende Fenster weiterreichen, Anmeldung, Registry.
	/// </summary>
	public class LinkTests : IClassFixture<TestDatenbank>
	{
		private const string Befehlsschlüssel = @"HKEY_CURRENT_USER\Software\Classes\timesafe\shell\open\command";

		/// <summary>Die Datenbank aller Tests der Klasse, gemacht wie vom Programm.</summary>
		private readonly TestDatenbank mDb;

		public LinkTests(TestDatenbank pDb) => mDb = pDb;

		/// <summary>Der Link auf den Datensatz in der Datenbank der Tests (oder der Datenbank pDb).</summary>
		private string Link(string pTypUndID, string pDb = null) => "timesafe://" + pTypUndID + "?server=localhost&db=" + (pDb ?? mDb.Name);

		private static string Befehl => Registry.GetValue(Befehlsschlüssel, "", null) as string;

		/// <summary>Merkt sich die Texte offener Meldungen und beantwortet sie mit "Nein" bzw. schliesst sie.</summary>
		private static void BeantworteMeldungen(Form[] pFenster, List<string> pTexte)
		{
			foreach (Form lMeldung in pFenster.Where(f => f.DialogResult == DialogResult.None && Oberfläche.Meldung(f) != null))
			{
				pTexte.Add(Oberfläche.Meldung(lMeldung));
				lMeldung.DialogResult = DialogResult.No;
			}
		}

		/// <summary>
		/// Öffnet das Hauptfenster hinter der Lizenzprüfung (Lizenz des Tests) mit den Startparametern; schliesst es,
		/// wenn pAntwort fertig meldet und es fertig geladen (Protokoll eingetragen) allein offen ist. Liefert die Meldungen.
		/// </summary>
		private List<string> ÖffneFenster(string[] pStartparameter, Func<HauptFenster, Form[], bool> pAntwort)
		{
			Testumgebung.NeueEinstellungen();
			KontextDaten.ConnectionString = mDb.Verbindung;
			KontextDaten.AngemeldeterBenutzerID = 1;
			GlobaleDaten.Startparameter = pStartparameter ?? new string[0];
			Kontext.LizenzDerTests = new LizenzInformation { LizenzStatus = TLizenzStatus.Gültig, GültigBis = DateTime.Today.AddYears(1), KundenName = mDb.Name, AnzahlUser = 5 };
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\Classes\timesafe", false);
			var lMeldungen = new List<string>();
			try
			{
				HauptFenster lFenster = null;
				bool lFertig = false;
				Oberfläche.Führe(() =>
				{
					Application.Run(lFenster = new HauptFenster());
				}, f =>
				{
					BeantworteMeldungen(f, lMeldungen);
					lFertig |= pAntwort(lFenster, f);
					if (lFertig && Befehl != null && f.Length == 1)
						lFenster.Close();
				});
			}
			finally
			{
				Kontext.LizenzDerTests = null;
				GlobaleDaten.Startparameter = new string[0];
				Registry.CurrentUser.DeleteSubKeyTree(@"Software\Classes\timesafe", false);
			}
			return lMeldungen;
		}

		/// <summary>Schliesst einen offenen Detail-Dialog und liefert sein Objekt (sonst null).</summary>
		private static object SchliesseDetailDialog(Form[] pFenster)
		{
			var lDialog = pFenster.OfType<DetailDialog>().FirstOrDefault();
			lDialog?.Close();
			return lDialog?.Controls.OfType<PropertyGrid>().First().SelectedObject;
		}

		[Fact]
		public void LinkImStartparameterZeigtDatensatz()
		{
			object lObjekt = null;
			ÖffneFenster(new[] { Link("Währung/2") }, (w, f) => (lObjekt ??= SchliesseDetailDialog(f)) != null);
			Assert.Equal(2, ((Währung)lObjekt).ID);
		}

		[Fact]
		public void ZweiterStartReichtLinkAnLaufendesFensterWeiter()
		{
			object lObjekt = null;
			Task lZweiterStart = null;
			ÖffneFenster(null, (w, f) =>
			{
				// Erst wenn das Fenster fertig geladen ist (Protokoll eingetragen), startet das Programm ein zweites Mal.
				if (Befehl != null)
					lZweiterStart ??= Task.Run(() => Programm.Starte(new[] { Link("Währung/1") }));
				return (lObjekt ??= SchliesseDetailDialog(f)) != null;
			});
			Assert.True(lZweiterStart.Wait(5000));
			Assert.Equal(1, ((Währung)lObjekt).ID);
		}

		[Fact]
		public void AnmeldungMitLinkAufAndereDatenbankFragtNach()
		{
			Testumgebung.NeueEinstellungen();
			KontextDaten.ConnectionString = mDb.Verbindung;
			KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = Testumgebung.SpeichereVerbindung("Datenbankverbindung_Links.xml", mDb.Verbindung).KonfigurationsDatei;
			KontextDaten.BenutzerabhängigeEinstellungen.AnmeldungNachErzeugungNeuerMandant = true;
			GlobaleDaten.Startparameter = new[] { Link("Währung/1", "tsl_links_andere") };
			var lMeldungen = new List<string>();
			bool lAngemeldet = true;
			try
			{
				// Benutzer und Passwort füllt der Dialog selbst aus; auf die Frage antwortet der Benutzer "Nein".
				// Geklickt wird über BeginInvoke, da der Timer der Antworten während eines Klicks nicht tickt.
				Oberfläche.Führe(() => lAngemeldet = HauptFenster.Authentifiziere(true, null, out _, out _, out _), f =>
				{
					BeantworteMeldungen(f, lMeldungen);
					var lDialog = f.OfType<AnmeldeDialog>().FirstOrDefault();
					if (lDialog != null && f.Length == 1)
						lDialog.BeginInvoke(lMeldungen.Count == 0 ? (Action)lDialog.AcceptButton.PerformClick : lDialog.Close);
				});
			}
			finally
			{
				GlobaleDaten.Startparameter = new string[0];
			}
			Assert.StartsWith(Strings.AnmeldungMandantInLinkNichtKorrekt, Assert.Single(lMeldungen));
			Assert.False(lAngemeldet);
		}

		[Fact]
		public void FensterTrägtLinkProtokollEin()
		{
			string lBefehl = null;
			ÖffneFenster(null, (w, f) => (lBefehl = Befehl) != null);
			Assert.Equal(TSLLink.LiefereBefehlsString(typeof(HauptFenster).Assembly.Location), lBefehl);
		}

		[Fact]
		public void ArgumentOhneLinkWirdIgnoriert()
		{
			var lAndere = new List<Form>();
			var lMeldungen = ÖffneFenster(new[] { "/home/benutzer/notiz.txt" }, (w, f) => { lAndere.AddRange(f.Where(x => x != w)); return true; });
			Assert.Empty(lMeldungen);
			Assert.Empty(lAndere);
		}

		[Fact]
		public void LinkWirdGelesen()
		{
			var lLink = TSLLink.ErzeugeAusURI("TimeSafe://Währung/7?server=Rechner%3A5433&db=Meine+DB");
			Assert.Equal(new object[] { "Währung", 7, null, "7", "Rechner:5433", "Meine DB" },
				new object[] { lLink.Typ, lLink.IDInt, lLink.IDGuid, lLink.IDalsText, lLink.DbServerName, lLink.DbName });
			Guid lGuid = Guid.NewGuid();
			Assert.Equal(lGuid, TSLLink.ErzeugeAusURI("timesafe://TFavorite/" + lGuid).IDGuid);
			Assert.Equal("", TSLLink.ErzeugeAusURI("timesafe:///7").Typ);
			Assert.Null(TSLLink.ErzeugeAusURI("https://Währung/7"));
			Assert.Null(TSLLink.ErzeugeAusURI(null));
		}

		[Fact]
		public void LinkMussZurVerbindungPassen()
		{
			// Anmeldung: der Mandant muss zum Link passen (kein Link passt immer).
			var lVerbindung = new Datenbankverbindung { ConnectionString = mDb.Verbindung };
			Assert.True(AufstartLogik.IstMandantIdentisch(lVerbindung, new string[0]));
			Assert.True(AufstartLogik.IstMandantIdentisch(lVerbindung, new[] { Link("Währung/1") }));
			Assert.False(AufstartLogik.IstMandantIdentisch(lVerbindung, new[] { Link("Währung/1", "tsl_links_andere") }));
			Assert.False(AufstartLogik.IstMandantIdentisch(lVerbindung, new[] { "timesafe://Währung/1?server=andererserver&db=" + mDb.Name }));

			// Fenster: unbekannter Typ, fehlender Datensatz, und auf einer anderen Datenbank zusätzlich beide Verbindungen.
			bool lGestartet = false, lFertig = false;
			var lMeldungen = ÖffneFenster(null, (w, f) =>
			{
				if (!lGestartet && Befehl != null)
				{
					lGestartet = true;
					w.BeginInvoke(new Action(() =>
					{
						foreach (string lLink in new[] { Link("Unbekannt/1"), Link("Währung/99"), Link("Währung/99", "tsl_links_andere") })
							w.ZeigeDetailDialogAn(TSLLink.ErzeugeAusURI(lLink));
						lFertig = true;
					}));
				}
				return lFertig;
			});
			Assert.Collection(lMeldungen, m => Assert.Contains("'Unbekannt' ist in der TimeSafe Leistungserfassung nicht bekannt", m),
				m => Assert.Contains("nicht gefunden", m), m => Assert.Contains("nicht gefunden", m),
				m => Assert.Contains("Aktuelle Verbindung:\r\n\t-Server:\t\tlocalhost\r\n\t-Datenbank:\t" + mDb.Name, m));
		}

		[Fact]
		public void KanalNurFürDieselbeDatenbank()
		{
			var lGefunden = new List<bool>();
			ÖffneFenster(null, (w, f) =>
			{
				if (Befehl == null || lGefunden.Count > 0)
					return Befehl != null;
				foreach (var (lServer, lDb) in new[] { ("localhost", mDb.Name), ("LocalHost", mDb.Name), ("localhost", "tsl_links_andere"), ("andererserver", mDb.Name) })
				{
					AufstartLogik.Initialisiere(lServer, lDb);
					lGefunden.Add(AufstartLogik.IstEineAndereInstanzVorhanden());
				}
				return true;
			});
			// Nach dem Schliessen des Fensters gibt es keine Instanz mehr.
			AufstartLogik.Initialisiere("localhost", mDb.Name);
			lGefunden.Add(AufstartLogik.IstEineAndereInstanzVorhanden());
			Assert.Equal(new[] { true, true, false, false, false }, lGefunden);
		}
	}
}
