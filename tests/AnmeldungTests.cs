/*
 * Drives login, version check, license check, error display and culture setup of the program
 * against the fixture database, answering every dialog through the Bediene callback, which
 * receives each opened form and returns the message texts shown along the way. The constructor
 * makes a saved connection file the last used one, so startup and login find this database. Tests
 * change settings only through Setze, which records the previous value first. Dispose replays
 * those values and clears the static test license, the return code and all employees'
 * operating-system user links, so no test leaks state into the next.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Exceptions;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Properties;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;
using Xunit;
using static Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.WinUI;
using static Cytanex.TimeSafeLeistungserfassung.Tests.Oberfläche;
using S = Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik.Systemeinstellungsschlüssel;

namespace Cytanex.TimeSafeLeistungserfassung.Tests
{
	/// <summary>
	/// Anmeldung, Versionsprüfung, Lizenzprüfung, Fehleranzeige und Kultur auf einer Datenbank des Programms.
	/// </summary>
	public class AnmeldungTests : IClassFixture<TestDatenbank>, IDisposable
	{
		/// <summary>
		/// Connection string of the fixture database; Mit, AdministratorID and the tests open their
		/// own contexts on it.
		/// </summary>
		private readonly string mCs;
		/// <summary>
		/// Filled by Setze in call order; Dispose replays it in reverse, so a key set twice (A→B,
		/// then B→C records (k,A) and (k,B)) ends back at A.
		/// </summary>
		private readonly List<(string, string)> mAlteEinstellungen = new List<(string, string)>();

		/// <summary>
		/// Stores the connection as file a, marks it as last used and saves the user settings
		/// before the static connection string is set, so both login paths read the same database.
		/// </summary>
		public AnmeldungTests(TestDatenbank pDatenbank)
		{
			mCs = pDatenbank.Verbindung;
			Testumgebung.NeueEinstellungen();
			KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = Testumgebung.SpeichereVerbindung("Datenbankverbindung_a.xml", mCs).KonfigurationsDatei;
			KontextDaten.BenutzerabhängigeEinstellungen.Speichern();
			KontextDaten.ConnectionString = mCs;
		}

		/// <summary>
		/// The employee reset is needed because NeuerMitarbeiter with auto-login binds an employee
		/// to the current operating-system user, which would log later tests in automatically.
		/// </summary>
		public void Dispose()
		{
			Kontext.LizenzDerTests = null;
			Programm.RückgabeWert = 0;
			Mit(k =>
			{
				foreach (var (lSchlüssel, lWert) in mAlteEinstellungen.AsEnumerable().Reverse()) k.SetzeEinstellung(lSchlüssel, lWert);
				k.GenerischerSpeicher.LiefereAlle<Mitarbeiter>().ForEach(m => m.WindowsBenutzer = null);
			});
		}

		/// <summary>
		/// Each call opens a fresh context, runs the action and saves the store before disposing,
		/// so changes are committed before the next dialog reads the database.
		/// </summary>
		private void Mit(Action<Kontext> pAktion)
		{
			using (var lKontext = (Kontext)KontextFactory.Neu(mCs, false))
			{
				pAktion(lKontext);
				lKontext.GenerischerSpeicher.Speichere(true);
			}
		}

		/// <summary>
		/// Reads the current value inside the same context before overwriting it, which is what
		/// lets Dispose restore it.
		/// </summary>
		private void Setze(string pSchlüssel, string pWert) => Mit(k =>
		{
			mAlteEinstellungen.Add((pSchlüssel, k.LiefereEinstellung(pSchlüssel)));
			k.SetzeEinstellung(pSchlüssel, pWert);
		});

		/// <summary>
		/// Every employee gets the password "pass"; with pAutoLogin the current operating-system
		/// user name is stored as the Windows user, which automatic login matches. The ID is read
		/// only after Mit has saved the store.
		/// </summary>
		private int NeuerMitarbeiter(string pLogin, DateTime? pAustritt = null, bool pAutoLogin = false, string pSprache = "de-CH")
		{
			var lMitarbeiter = new Mitarbeiter { LoginName = pLogin, Vorname = "Vera", Nachname = pLogin, PasswortHash = Benutzer.BildeHash("pass"),
				DtExitDate = pAustritt, AutoLoginAktiviert = pAutoLogin, WindowsBenutzer = pAutoLogin ? Environment.UserName : null, KulturSprache = pSprache };
			Mit(k => k.GenerischerSpeicher.Merke(lMitarbeiter));
			return lMitarbeiter.ID;
		}

		/// <summary>
		/// Looked up anew on each access through a separate context, so it reflects the committed
		/// database.
		/// </summary>
		private int AdministratorID => BcMitarbeiter.Liefere(KontextFactory.Neu(mCs, true), "Administrator", true).ID;

		private static void Klicke(Form pForm, string pName) => C<Button>(pForm, pName).PerformClick();

		/// <summary>
		/// A failed attempt leaves the dialog open, so tests call this several times on the same
		/// form.
		/// </summary>
		private static void Anmelden(Form pDialog, string pName, string pPasswort)
		{
			C<TextBox>(pDialog, "mTextBenutzername").Text = pName;
			C<TextBox>(pDialog, "mTextPasswort").Text = pPasswort;
			Klicke(pDialog, "mButtonOK");
		}

		/// <summary>Startet das Programm wie Einstieg (mit eigenem Splash-Fenster).</summary>
		private static List<string> Starte(Action<Form> pAntwort) => Bediene(() => Programm.Starte(new string[0]), pAntwort);

		/// <summary>
		/// Two login rounds: the first, right after a database was created, shows no back link,
		/// offers both saved connections (files a and b, hence 2) and succeeds; the second shows
		/// the link, which cancels the login and yields false. The flag is cleared in the stored
		/// settings afterwards.
		/// </summary>
		[Fact]
		public void AnmeldedialogNachNeuerDatenbankUndZurück()
		{
			Testumgebung.SpeichereVerbindung("Datenbankverbindung_b.xml", mCs);
			KontextDaten.BenutzerabhängigeEinstellungen.AnmeldungNachErzeugungNeuerMandant = true;
			int lMandanten = 0;
			var lZurück = new List<bool>();
			var lErgebnis = new List<bool>();
			Action<Form> lAntwort = f =>
			{
				if (!(f is AnmeldeDialog)) return;
				var lLink = C<LinkLabel>(f, "mLinkLabelZurück");
				lZurück.Add(lLink.Visible);
				if (lLink.Visible)
				{
					// LinkLabel has no public click method, so the protected OnLinkClicked is
					// invoked through reflection to raise LinkClicked as a user click would.
					typeof(LinkLabel).GetMethod("OnLinkClicked", Privat).Invoke(lLink, new object[] { new LinkLabelLinkClickedEventArgs(null) });
					return;
				}
				var lCombo = C<ComboBox>(f, "mComboMandant");
				lCombo.DroppedDown = true;
				lMandanten = lCombo.Visible ? lCombo.Items.Count : 0;
				lCombo.DroppedDown = false;
				Klicke(f, "mButtonOK");
			};
			// Vorausgefüllt nach dem Erzeugen der Datenbank; danach erneut anmelden und mit "Zurück" abbrechen.
			foreach (bool lAufstart in new[] { true, false })
				Bediene(() => lErgebnis.Add(HauptFenster.Authentifiziere(lAufstart, null, out _, out _, out _)), lAntwort);

			Assert.Equal(new[] { true, false }, lErgebnis);
			Assert.Equal(new[] { false, true }, lZurück);
			Assert.Equal(2, lMandanten);
			Assert.Equal(AdministratorID, KontextDaten.AngemeldeterBenutzerID);
			Assert.False(BenutzerEinstellungen.Lesen().AnmeldungNachErzeugungNeuerMandant);
		}

		/// <summary>
		/// Four attempts in one dialog: wrong password, a domain login that adds the domain hint,
		/// an employee past the exit date, then the emergency login with an empty name and the
		/// license key as password. Only the first three produce messages; the emergency login ends
		/// as Administrator after a new password is set.
		/// </summary>
		[Fact]
		public void AnmeldungPrüftPasswortUndAustritt()
		{
			NeuerMitarbeiter("ausgetreten", new DateTime(2024, 3, 31));
			NeuerMitarbeiter(@"FIRMA\vmeier");
			Setze(S.Authentifizierung, "TimeSafe,ActiveDirectory");
			Setze(S.Lizenzschlüssel, "NOTFALL-1");
			string lFokus = null;
			var lMeldungen = Bediene(() => HauptFenster.Authentifiziere(true, null, out _, out _, out _), f =>
			{
				// Checked before the login-dialog test because the password-change dialog opens
				// after the emergency login and must be answered to finish.
				if (f is PasswortÄndernDialog)
				{
					C<TextBox>(f, "mTextNeuesPasswort").Text = C<TextBox>(f, "mTextWiederholung").Text = "pass";
					Klicke(f, "mButtonOK");
				}
				if (!(f is AnmeldeDialog)) return;
				Anmelden(f, "Administrator", "falsch");
				lFokus = f.ActiveControl?.Name;
				Anmelden(f, @"FIRMA\vmeier", "falsch");
				Anmelden(f, "ausgetreten", "pass");
				// Notfall: ohne Benutzernamen mit dem Lizenzschlüssel als Passwort, danach ein neues Passwort.
				Anmelden(f, "", "NOTFALL-1");
			});

			string lAngaben = Environment.NewLine + Environment.NewLine + Strings.AuthentifizierungAngabenÄndern;
			Assert.Equal(new[]
			{
				Strings.AuthentifizierungNichtMöglich + lAngaben,
				Strings.AuthentifizierungNichtMöglich + "\r\n\r\n" + string.Format(Strings.AuthentifizierungNichtMöglichLDAP, "FIRMA") + lAngaben,
				string.Format(Strings.AuthentifizierungAusgetreten, "Vera ausgetreten", new DateTime(2024, 3, 31).ToShortDateString()) + "\r\n\r\n" + Strings.AuthentifizierungAngabenÄndern,
			}, lMeldungen);
			Assert.Equal("mTextBenutzername", lFokus);
			Assert.Equal(AdministratorID, KontextDaten.AngemeldeterBenutzerID);
		}

		/// <summary>
		/// Three rounds: unchanged auto-login logs in without a dialog; with auto-login off, or
		/// exited yesterday, the login dialog appears prefilled with "auto" and is closed, giving
		/// false. Two suggestions prove the dialog opened exactly twice.
		/// </summary>
		[Fact]
		public void AutomatischeAnmeldungNurMitAutoLoginDesBetriebssystemBenutzers()
		{
			int lID = NeuerMitarbeiter("auto", pAutoLogin: true);
			var lVorschläge = new List<string>();
			var lErgebnis = new List<bool>();
			// Mit Auto-Login ohne Dialog; ohne Auto-Login oder ausgetreten mit dem Anmeldenamen als Vorschlag.
			foreach (Action<Mitarbeiter> lÄnderung in new Action<Mitarbeiter>[] { m => { }, m => m.AutoLoginAktiviert = false,
				m => { m.AutoLoginAktiviert = true; m.DtExitDate = DateTime.Today.AddDays(-1); } })
			{
				Mit(k => lÄnderung(k.GenerischerSpeicher.Liefere<Mitarbeiter>(lID)));
				Bediene(() => lErgebnis.Add(HauptFenster.Authentifiziere(true, null, out _, out _, out _)), f =>
				{
					lVorschläge.Add(C<TextBox>(f, "mTextBenutzername").Text);
					f.Close();
				});
			}

			Assert.Equal(new[] { true, false, false }, lErgebnis);
			Assert.Equal(lID, KontextDaten.AngemeldeterBenutzerID);
			Assert.Equal(new[] { "auto", "auto" }, lVorschläge);
		}

		/// <summary>
		/// The account queue answers three account prompts: the first, from the automatic attempt
		/// at startup, gets an empty text and is cancelled; then two clicks on the Microsoft button
		/// use an account without an employee and then a matching one.
		/// </summary>
		[Fact]
		public void AnmeldungMitMicrosoft()
		{
			int lID = NeuerMitarbeiter("anna@firma.ch");
			Setze(S.Authentifizierung, "TimeSafe,Entra");
			Setze(S.AuthProviderMicrosoftEntraAnwendungsID, "11111111-2222-3333-4444-555555555555");
			// Die automatische Anmeldung beim Start wird abgebrochen, dann zweimal "Mit Microsoft anmelden".
			var lKonten = new Queue<string>(new[] { null, "niemand@firma.ch", "anna@firma.ch" });
			bool lOk = false;
			var lMeldungen = Bediene(() => lOk = HauptFenster.Authentifiziere(true, null, out _, out _, out _), f =>
			{
				// Only the account prompt has a "mTextKonto" box; all other forms, including the
				// login dialog itself, are left alone.
				if (!(f.Controls.Find("mTextKonto", true).FirstOrDefault() is TextBox lKonto)) return;
				lKonto.Text = lKonten.Dequeue();
				f.DialogResult = lKonto.Text == "" ? DialogResult.Cancel : DialogResult.OK;
				var lDialog = Application.OpenForms.OfType<AnmeldeDialog>().First();
				EventHandler lKlicken = null;
				// The handler removes itself so it fires once, and BeginInvoke defers both clicks
				// until the current event has finished.
				lKlicken = (s, e) =>
				{
					lDialog.EnabledChanged -= lKlicken;
					lDialog.BeginInvoke((Action)(() => Enumerable.Range(0, 2).ToList().ForEach(i => Klicke(lDialog, "mButtonAnmeldenMitMicrosoft"))));
				};
				// Subscribed only after the first account was taken, so the clicks follow the
				// cancelled startup attempt.
				if (lKonten.Count == 2)
					lDialog.EnabledChanged += lKlicken;
			});

			Assert.True(lOk);
			Assert.Empty(lKonten);
			Assert.Contains(string.Format(Strings.AnmeldungKeinMitarbeiterMitLoginGefunden, "niemand@firma.ch"), Assert.Single(lMeldungen));
			Assert.Equal(lID, KontextDaten.AngemeldeterBenutzerID);
		}

		/// <summary>
		/// A stored version one below the current one makes startup show the error form with the
		/// update-capable title and set the return code to -1.
		/// </summary>
		[Fact]
		public void StartMitAktualisierbarerDatenbankZeigtFehlerUndEndetMitMinusEins()
		{
			Setze(S.DbVersionAb2012, (BcDBUpdates.AktuelleDbVersionAb2012 - 1).ToString());
			string lTitel = null;
			Starte(f =>
			{
				if (f is AnmeldeDialog)
					Anmelden(f, "Administrator", "pass");
				else if (f is FehlerAnzeige)
				{
					lTitel = C<Label>(f, "mLabelProblem").Text;
					Klicke(f, "mButtonOK");
				}
			});

			Assert.Equal(new AllgemeineException(AllgemeineException.ExDetail.DatenbankIstUpdatefähig, null).Titel, lTitel);
			Assert.Equal(-1, Programm.RückgabeWert);
		}

		/// <summary>
		/// Each case sets both version keys and checks whether the update step continues, whether
		/// versions count as identical and which text appears: old versions give a message box, a
		/// newer version continues but opens a conflict form whose info label holds the text.
		/// </summary>
		[Fact]
		public void VersionsvergleichMitDerDatenbank()
		{
			string lProgramm = ((DbVersionv38Kompatibel)BcDBUpdates.AktuelleDbVersionAb2012).LiefereFormatierteVersionsnummer();
			int lNeuer = BcDBUpdates.AktuelleDbVersionAb2012 + 10000;
			var lFälle = new (string DbVersion, int? Ab2012, bool Weiter, bool Gleich, string Meldung)[]
			{
				("380", BcDBUpdates.AktuelleDbVersionAb2012, true, true, null),
				("250", null, false, false, string.Format(Strings.DatenbankUpdateNichtMöglich, "2.50", lProgramm)),
				("350", null, false, false, string.Format(Strings.UpdateNurMitZwischenschrittMöglich, "3.50", lProgramm, "3.80")),
				("380", lNeuer, true, false, string.Format(Strings.DatenbankVersionNichtIdentischMitClientVersion, lProgramm,
					((DbVersionv38Kompatibel)lNeuer).LiefereFormatierteVersionsnummer())),
			};
			foreach (var lFall in lFälle)
			{
				Setze(S.DbVersion, lFall.DbVersion);
				// An empty string stands for a database that has no value for the newer version
				// key.
				Setze(S.DbVersionAb2012, lFall.Ab2012?.ToString() ?? "");
				bool lWeiter = false, lGleich = false;
				string lKonflikt = null;
				List<string> lMeldungen;
				using (IKontext lKontext = KontextFactory.Neu(mCs, false))
					lMeldungen = Bediene(() =>
					{
						lWeiter = HauptFenster.FühreDBUpdateDurch(lKontext, null, "Administrator", out _);
						lGleich = lWeiter && HauptFenster.IstClientVersionIdentischMitDbVersion(lKontext.SystemEinstellungen, null);
					}, f =>
					{
						lKonflikt = C<Control>(f, "mUltraLabelInfo").Text;
						f.Close();
					});
				// Takes the first message box text, else the conflict form's label.
				Assert.Equal((lFall.Weiter, lFall.Gleich, lFall.Meldung), (lWeiter, lGleich, lMeldungen.FirstOrDefault() ?? lKonflikt));
			}
		}

		/// <summary>
		/// After login the license dialog shows the faulty-license reason; activating a key yields
		/// the license service's rejection, then the end-of-program message, and no key is stored.
		/// </summary>
		[Fact]
		public void NormalerStartEndetMitUngültigerLizenz()
		{
			string lGrund = null;
			var lMeldungen = Starte(f =>
			{
				if (f is AnmeldeDialog)
					Anmelden(f, "Administrator", "pass");
				else if (f is LizenzDialog)
				{
					lGrund = C<Label>(f, "mLabelMeldung").Text;
					C<TextBox>(f, "mTextSchlüssel").Text = "ABCD-1234";
					Klicke(f, "mButtonAktivieren");
					f.Close();
				}
			});

			Assert.Equal(Strings.LizenzUngültigFehlerhaft, lGrund);
			Assert.Equal(new[] { "Der Lizenzschlüssel ist ungültig.", Strings.LizenzMeldungUngültigProgrammBeenden }, lMeldungen);
			Mit(k => Assert.Null(k.LiefereEinstellung(S.Lizenzschlüssel)));
		}

		/// <summary>
		/// Each case injects a license through Kontext.LizenzDerTests. One stored service entry
		/// makes a maximum of 0 already reached. A rental license with 11 days left stays silent
		/// while 10 days shows a warning; fewer licensed than active users fails with both counts.
		/// </summary>
		[Fact]
		public void PrüfeLizenzMitEigenerLizenz()
		{
			int lAktive = BcMitarbeiter.LiefereAnzahlAktiveMitarbeiter(KontextFactory.Neu(mCs, true));
			Mit(k => k.GenerischerSpeicher.Merke(new Leistung()));
			// Expected warning: license kind, blank line, then the remaining days.
			string lTage(string pArt, int pTage) => pArt + Environment.NewLine + Environment.NewLine + string.Format(Strings.LizenzMeldungAblaufInTagen, pTage);
			var lFälle = new (TLizenzStatus Status, TKaufVariante Variante, int Benutzer, int Tage, int? Max, bool Ergebnis, string Anzeige)[]
			{
				(TLizenzStatus.LizenzFehlerhaft, TKaufVariante.Normal, lAktive, 99, null, false, Strings.LizenzUngültigFehlerhaft),
				(TLizenzStatus.LizenzZeitÜberschritten, TKaufVariante.Normal, lAktive, 99, null, false, Strings.LizenzUngültigAbgelaufen),
				(TLizenzStatus.Gültig, TKaufVariante.Normal, lAktive, 99, null, true, null),
				(TLizenzStatus.Gültig, TKaufVariante.Normal, lAktive - 1, 99, null, false, string.Format(Strings.LizenzUngültigBenutzer, lAktive, lAktive - 1)),
				(TLizenzStatus.Gültig, TKaufVariante.Miete, lAktive, 11, null, true, null),
				(TLizenzStatus.Gültig, TKaufVariante.Miete, lAktive, 10, null, true, lTage(Strings.LizenzMeldungMietversion, 10)),
				(TLizenzStatus.Gültig, TKaufVariante.Vertriebspartnerversion, lAktive, 3, null, true, lTage(Strings.LizenzMeldungVertriebspartnerversion, 3)),
				(TLizenzStatus.Gültig, TKaufVariante.Demo, lAktive, 30, null, true, nameof(DemoVersionDialog)),
				(TLizenzStatus.Gültig, TKaufVariante.Demo, lAktive, 30, 0, false,
					Strings.LizenzMeldungDemoversion + Environment.NewLine + Environment.NewLine + Strings.LizenzMeldungMaxAnzahlLeistungseinträgeErreicht),
			};
			foreach (var lFall in lFälle)
			{
				Kontext.LizenzDerTests = new LizenzInformation { LizenzStatus = lFall.Status, KaufVariante = lFall.Variante, AnzahlUser = lFall.Benutzer,
					GültigBis = DateTime.Today.AddDays(lFall.Tage), MaximaleAnzahlLeistungen = lFall.Max };
				bool lErgebnis = false;
				string lAnzeige = null;
				using (IKontext lKontext = KontextFactory.Neu(mCs, false))
					Bediene(() => lErgebnis = HauptFenster.PrüfeLizenz(null, lKontext), f =>
					{
						// A license dialog contributes its message label; any other form, such as
						// the demo dialog, contributes its type name.
						lAnzeige = f is LizenzDialog ? C<Label>(f, "mLabelMeldung").Text : f.GetType().Name;
						f.Close();
					});
				Assert.Equal((lFall.Ergebnis, lFall.Anzeige), (lErgebnis, lAnzeige));
			}

			// An undefined status value must raise NotImplementedException.
			Kontext.LizenzDerTests = new LizenzInformation { LizenzStatus = (TLizenzStatus)9 };
			Assert.Throws<NotImplementedException>(() => HauptFenster.PrüfeLizenz(null, KontextFactory.Neu(mCs, true)));
		}

		[Fact]
		public void FehleranzeigeMitHilfeUndDetails()
		{
			Exception lFehler;
			// Thrown and caught so the exception carries a stack trace, which the details text
			// must contain.
			try { throw new InvalidOperationException("Kaputt"); }
			catch (Exception ex) { lFehler = ex; }
			var lTexte = new List<string>();
			// Captures the address opened by the online button while the error form is handled.
			string[] lAdressen = Testumgebung.FangeAdressen(1, () => Bediene(() => ExceptionBehandlung.Anzeigen(lFehler), f =>
			{
				if (!(f is FehlerAnzeige))
				{
					lTexte.Add(C<TextBox>(f, "mTextDetails").Text);
					f.Close();
					return;
				}
				lTexte.AddRange(new[] { "mLabelProblem", "mLabelText", "mLabelVersion" }.Select(n => C<Label>(f, n).Text));
				Klicke(f, "mButtonOnline");
				// PictureBox has no PerformClick, so the protected OnClick is invoked by
				// reflection; it opens the details form handled in the first branch.
				typeof(Control).GetMethod("OnClick", Privat).Invoke(C<PictureBox>(f, "mFehlerIcon"), new object[] { EventArgs.Empty });
				Klicke(f, "mButtonOK");
			}));
			lTexte.Add(lAdressen.LastOrDefault());

			Assert.Equal("Unerwarteter Fehler", lTexte[0]);
			Assert.EndsWith("Kaputt", lTexte[1]);
			Assert.Equal("Version: " + ((DbVersionv38Kompatibel)BcDBUpdates.AktuelleDbVersionAb2012).LiefereFormatierteVersionsnummer(), lTexte[2]);
			Assert.Contains("Typ: System.InvalidOperationException" + Environment.NewLine + "Meldung: Kaputt", lTexte[3].Replace("\r\n", Environment.NewLine));
			Assert.Contains(nameof(FehleranzeigeMitHilfeUndDetails), lTexte[3]);
			Assert.Equal("http://www.kb-portal.example/hilfe/kb.asp?search=AllgemeineException.Unbekannt", lTexte[4]);
		}

		/// <summary>
		/// Setting the culture for an employee with fr-CH must switch the UI culture and copy every
		/// invariant resource string of the grid, support-dialog and spell-checker resources into
		/// the matching customizer.
		/// </summary>
		[Fact]
		public void KulturDesAngemeldetenMitarbeiters()
		{
			NeuerMitarbeiter("fr", pSprache: "fr-CH");
			var lPaare = new (System.Resources.ResourceManager Texte, Infragistics.Win.ResourceCustomizer Customizer)[]
			{
				(Infragistics_UltraWinGrid.ResourceManager, Infragistics.Win.UltraWinGrid.Resources.Customizer),
				(Infragistics_SupportDialogs.ResourceManager, Infragistics.Win.SupportDialogs.Resources.Customizer),
				(Infragistics_UltraSpellChecker.ResourceManager, Infragistics.Win.UltraWinSpellChecker.Resources.Customizer),
			};
			// The customizers are static, so the finally block restores the culture and clears
			// them for later tests.
			CultureInfo lVorher = Thread.CurrentThread.CurrentUICulture;
			try
			{
				HauptFenster.SetzeKulturEinstellungen(BcMitarbeiter.Liefere(KontextFactory.Neu(mCs, true), "fr", true));

				Assert.Equal("fr-CH", Thread.CurrentThread.CurrentUICulture.Name);
				foreach (var lPaar in lPaare)
					foreach (System.Collections.DictionaryEntry lEintrag in lPaar.Texte.GetResourceSet(CultureInfo.InvariantCulture, true, true))
						Assert.Equal(lEintrag.Value, lPaar.Customizer.GetCustomizedString((string)lEintrag.Key));
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = lVorher;
				foreach (var lPaar in lPaare) lPaar.Customizer.ResetAllCustomizedStrings();
			}
		}
	}
}
