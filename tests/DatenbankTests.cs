/*
 * Tests for the first start, the database connection dialog and updating a new database, run
 * against a local PostgreSQL server. Each test uses its own database names and deletes them in
 * finally. Bediene runs a start action and calls back for every form that is shown. It returns the
 * messages that were displayed, including entries such as "Neustart", and the tests compare that
 * list. The dialogs are driven through controls looked up by name with C<T>. The outcome is
 * checked through the stored user settings, the connection files that were written, and contexts
 * opened on the resulting connection string.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Properties;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;
using Npgsql;
using Xunit;
using static Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.WinUI;
using static Cytanex.TimeSafeLeistungserfassung.Tests.Oberfläche;

namespace Cytanex.TimeSafeLeistungserfassung.Tests
{
	/// <summary>
	/// Erster Start: Datenbank wählen oder erzeugen, Verbindungsdateien, nicht erreichbare Verbindung.
	/// </summary>
	public class DatenbankTests
	{
		/// <summary>
		/// Database names used only by this class; tests that create them delete them again in
		/// finally.
		/// </summary>
		private const string Neu = "tsl_db_test_neu", Alt = "tsl_db_test_alt", Weg = "tsl_db_test_weg";

		/// <summary>Setzt den Zustand einer Taste (17 = Strg, 18 = Alt), wie Mono ihn für Control.ModifierKeys führt.</summary>
		private static void Taste(int pTaste, bool pGedrückt)
		{
			_ = Control.ModifierKeys; // richtet die Tastatur ein
			// Reaches through reflection into the X11 keyboard object of System.Windows.Forms and
			// writes the key's entry in its state table, so Control.ModifierKeys reports the key
			// without a real key press. The type name is fixed, so this only works with that
			// backend.
			object lTastatur = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", Privat).GetValue(null);
			((byte[])lTastatur.GetType().GetField("key_state_table", Privat).GetValue(lTastatur))[pTaste] = (byte)(pGedrückt ? 0x80 : 0);
		}

		[Fact]
		public void NeueDatenbankWirdErzeugtGemerktUndNeuGestartet()
		{
			// With fresh settings no connection file is remembered, so the start must ask for a
			// database; RegelnDerWahlDerVerbindungsdatei asserts this directly.
			Testumgebung.NeueEinstellungen();
			Testumgebung.LöscheDatenbank(Neu);
			int lVersuche = 0;
			try
			{
				// The program is started with no arguments, and the callback answers the selection
				// and connection dialogs each time they appear.
				var lMeldungen = Bediene(() => Programm.Starte(new string[0]), f =>
				{
					if (f is BestehendeOderNeueDBAuswählen)
					{
						C<RadioButton>(f, "mWahlNeueDB").Checked = true;
						C<Button>(f, "mButtonOK").PerformClick();
					}
					if (f is DBVerbindung)
					{
						// Der erste Versuch scheitert an einer bestehenden Datenbank; danach wird wieder gewählt.
						C<ComboBox>(f, "mComboDatenbanken").Text = lVersuche++ == 0 ? "postgres" : Neu;
						C<RadioButton>(f, "mWahlPersönlicheDatenbankverbindung").Checked = true;
						f.AcceptButton.PerformClick();
					}
				}, true);

				string lDatei = BenutzerEinstellungen.Lesen().ZuletztVerwendeteDatenbankverbindungsdatei;
				string lVersion = HilfsFunktionen.LiefereFormatierteVersionsnummer(typeof(Programm).Assembly.GetName().Version);
				// In order: an error display from the "postgres" attempt, the success message with
				// the formatted client version, and the restart.
				Assert.Equal(new[] { nameof(FehlerAnzeige), string.Format(Strings.DatenbankErfolgreichErzeugt, lVersion), "Neustart" }, lMeldungen);
				// The connection dialog was shown exactly twice.
				Assert.Equal(2, lVersuche);
				// The file name is built as "Datenbankverbindung_" + database name + ".xml" in the
				// personal settings folder.
				Assert.Equal(Path.Combine(Konstanten.DateipfadPersönlicheEinstellungen, "Datenbankverbindung_" + Neu + ".xml"), lDatei);
				// Opening the stored connection and checking the Administrator's standard login
				// shows that the database was created and filled.
				using (IKontext lKontext = KontextFactory.Neu(Datenbankverbindung.Lesen(lDatei).ConnectionString, true))
					Assert.True(BcMitarbeiter.Liefere(lKontext, "Administrator", true).PrüfePasswort("pass"));
			}
			finally
			{
				Testumgebung.LöscheDatenbank(Neu);
			}
		}

		[Fact]
		public void BestehendeDatenbankNutztIhreVorhandeneVerbindungsdatei()
		{
			Testumgebung.NeueEinstellungen();
			// Alt is created, and a connection file for it is saved under a name that does not
			// follow the database name, so the test can check that this file is reused.
			var lDbv = Testumgebung.SpeichereVerbindung("Datenbankverbindung_Vorhanden.xml", Testumgebung.ErzeugeDatenbank(Alt));
			string lMandant = null;
			try
			{
				var lMeldungen = Bediene(HauptFenster.ZeigeDatenbankAuswahlDialog, f =>
				{
					if (f is BestehendeOderNeueDBAuswählen)
						C<Button>(f, "mButtonOK").PerformClick();
					if (f is DBVerbindung)
					{
						ComboBox lServer = C<ComboBox>(f, "mComboSQLServer"), lDb = C<ComboBox>(f, "mComboDatenbanken");
						// Refreshes the server list. Toggling DroppedDown acts as a user opening
						// the database list would.
						C<Button>(f, "mButtonAktualisieren").PerformClick();
						lServer.SelectedItem = "localhost";
						lDb.DroppedDown = true;
						lDb.DroppedDown = false;
						lDb.SelectedItem = "postgres";
						// Testing "postgres" succeeds but reports that it is not a database of
						// this program, which gives the first expected message.
						C<Button>(f, "mButtonVerbindungTesten").PerformClick();
						lDb.SelectedItem = Alt;
						C<Button>(f, "mButtonVerbindungTesten").PerformClick();
						// Read after the successful test; it must have been filled with Alt.
						lMandant = C<TextBox>(f, "mTextMandant").Text;
						C<RadioButton>(f, "mWahlPersönlicheDatenbankverbindung").Checked = true;
						f.AcceptButton.PerformClick();
					}
				}, true);

				Assert.Equal(new[] { Strings.DbVerbindungVerbindungstestErfolgreichAberKeineTimeSafeDB, Strings.DbVerbindungVerbindungstestErfolgreich, "Neustart" }, lMeldungen);
				Assert.Equal(Alt, lMandant);
				Assert.Equal(lDbv.KonfigurationsDatei, BenutzerEinstellungen.Lesen().ZuletztVerwendeteDatenbankverbindungsdatei);
				// No second connection file was written for Alt.
				Assert.Single(new DatenbankverbindungsManager(false, "").Datenbankverbindungen);
			}
			finally
			{
				Testumgebung.LöscheDatenbank(Alt);
			}
		}

		[Fact]
		public void NichtErreichbareVerbindungWirdBearbeitetUndGespeichert()
		{
			Testumgebung.NeueEinstellungen();
			// Same server and login as Alt but pointing at the database Weg, which is never
			// created.
			var lParameter = new DatenbankverbindungParameter(Testumgebung.ErzeugeDatenbank(Alt)) { DatenbankName = Weg };
			var lDbv = Testumgebung.SpeichereVerbindung("Datenbankverbindung_Weg.xml", lParameter.ConnectionString);
			// Remembered as the last connection, so the start tries Weg first.
			KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = lDbv.KonfigurationsDatei;
			try
			{
				var lMeldungen = Bediene(() => Programm.Starte(new string[0]), f =>
				{
					if (f is DBVerbindung)
					{
						C<ComboBox>(f, "mComboDatenbanken").Text = Alt;
						C<RadioButton>(f, "mWahlPersönlicheDatenbankverbindung").Checked = true;
						f.AcceptButton.PerformClick();
					}
				}, true);

				// Only the start is compared, since the message may carry further detail after the
				// formatted text.
				Assert.StartsWith(string.Format(Strings.LetzteDbNichtErreichbar, Weg, "localhost"), lMeldungen[0]);
				Assert.Equal("Neustart", lMeldungen[1]);
				// The same file was rewritten and now points at Alt.
				Assert.Equal(Alt, new DatenbankverbindungParameter(Datenbankverbindung.Lesen(lDbv.KonfigurationsDatei).ConnectionString).DatenbankName);
				Assert.Equal(lDbv.KonfigurationsDatei, BenutzerEinstellungen.Lesen().ZuletztVerwendeteDatenbankverbindungsdatei);
			}
			finally
			{
				Testumgebung.LöscheDatenbank(Alt);
			}
		}

		[Fact]
		public void RegelnDerWahlDerVerbindungsdatei()
		{
			Testumgebung.NeueEinstellungen();
			BenutzerEinstellungen lEinstellungen = KontextDaten.BenutzerabhängigeEinstellungen;
			// Fresh settings with no connection file: a connection must be defined.
			Assert.True(HauptFenster.MussDbVerbindungDefiniertWerden());

			// Eine gemerkte, aber gelöschte Datei: die erste vorhandene wird genommen und gespeichert.
			var lB = Testumgebung.SpeichereVerbindung("Datenbankverbindung_B.xml", "Host=localhost;Database=b");
			var lA = Testumgebung.SpeichereVerbindung("Datenbankverbindung_A.xml", "Host=localhost;Database=a");
			// The remembered file name is built but never written to disk.
			lEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = Datenbankverbindung.Erzeuge("Datenbankverbindung_Gelöscht.xml", false).KonfigurationsDatei;
			Assert.False(HauptFenster.MussDbVerbindungDefiniertWerden());
			// A is expected even though B was written first, and Lesen shows that the choice was
			// persisted.
			Assert.Equal(lA.KonfigurationsDatei, BenutzerEinstellungen.Lesen().ZuletztVerwendeteDatenbankverbindungsdatei);

			// Eine nicht verwaltete Datei wird durch die einzige verwaltete ersetzt, bei mehreren bleibt sie.
			string lFremd = Path.GetTempFileName();
			lEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei = lFremd;
			Assert.False(HauptFenster.MussDbVerbindungDefiniertWerden());
			// With two managed files the foreign file stays remembered.
			Assert.Equal(lFremd, lEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei);
			File.Delete(lB.KonfigurationsDatei);
			// Only A is left as a managed file, so the foreign file is replaced by it.
			Assert.False(HauptFenster.MussDbVerbindungDefiniertWerden());
			Assert.Equal(lA.KonfigurationsDatei, lEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei);
			File.Delete(lFremd);

			// Strg oder Alt beim Start erzwingt die Wahl.
			foreach (int lTaste in new[] { 17, 18 })
			{
				Taste(lTaste, true);
				// The key is always released in finally, so later checks are not forced into the
				// dialog.
				try { Assert.True(HauptFenster.MussDbVerbindungDefiniertWerden()); }
				finally { Taste(lTaste, false); }
			}
			// With both keys released the choice is no longer forced.
			Assert.False(HauptFenster.MussDbVerbindungDefiniertWerden());
		}

		[Fact]
		public void HarmloseFehlerImVerbindungsdialog()
		{
			Testumgebung.NeueEinstellungen();
			var lParameter = new DatenbankverbindungParameter("Host=localhost;Database=" + Neu);
			bool lAllgemein = false;
			string lDatei = "", lTab = null;
			DialogResult lErgebnis = DialogResult.None;
			// The dialog is called directly with ref parameters, and the returned result is
			// captured for the final check.
			var lMeldungen = Bediene(() => lErgebnis = DBVerbindung._Anzeigen(null, ref lParameter, ref lAllgemein, ref lDatei, true, "", ""), f =>
			{
				// Ein fehlender Ordner für allgemeine Verbindungen gilt als ohne Schreibrecht.
				Assert.False((bool)typeof(DBVerbindung).GetMethod("HatSchreibrecht", Privat).Invoke(f, new object[] { Path.Combine(Path.GetTempPath(), "tsl-fehlt", "x") }));
				f.AcceptButton.PerformClick(); // keine Verfügbarkeit gewählt
				// After OK without an availability choice the dialog switches to the
				// "Verfügbarkeit" tab, read here.
				lTab = C<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "mUltraTabControl").SelectedTab.Key;
				// A name without the required prefix brings the invalid-name message. The later
				// Cancel then gives DialogResult.Cancel.
				C<TextBox>(f, "mTextDatenbankverbindungsdatei").Text = "Verbindung.xml";
				f.AcceptButton.PerformClick();
				f.CancelButton.PerformClick();
			}, true);

			Assert.Equal(DialogResult.Cancel, lErgebnis);
			Assert.Equal("Verfügbarkeit", lTab);
			Assert.Equal(new[] { Strings.DbVerbindungVerfügbarkeitPrüfen, string.Format(Strings.DbVerbindungUngültigerDatenbankverbindungsdateiname, "Datenbankverbindung_", ".xml") }, lMeldungen);
			// A valid name needs the prefix, a non-empty middle part that may contain spaces, and
			// ".xml". A directory in front is allowed.
			Assert.True(Datenbankverbindung.IstGültigerKonfigurationsdateiname("/tmp/Datenbankverbindung_Firma AG.xml"));
			// Rejected: an empty middle part, a missing prefix, a wrong extension, and the empty
			// string.
			Assert.All(new[] { "Datenbankverbindung_.xml", "Firma.xml", "Datenbankverbindung_Firma.txt", "" }, d => Assert.False(Datenbankverbindung.IstGültigerKonfigurationsdateiname(d)));
		}

		[Fact]
		public void NeueDatenbankMitPasswortIstMitDerGespeichertenStandardanmeldungErreichbar()
		{
			// Ein Administrator mit Passwort meldet sich über TCP an (pg_hba: scram-sha-256).
			using (var lVerbindung = new NpgsqlConnection(Testumgebung.Parameter("postgres").ConnectionString))
			{
				// Connects to the maintenance database to recreate a login role with a password.
				lVerbindung.Open();
				new NpgsqlCommand("DROP ROLE IF EXISTS tsl_test_admin; CREATE ROLE tsl_test_admin SUPERUSER LOGIN PASSWORD 'geheim'", lVerbindung).ExecuteNonQuery();
			}
			// Starts from an empty connection string and sets server, database and role
			// explicitly.
			var lParameter = new DatenbankverbindungParameter("") { ServerName = "localhost", DatenbankName = Neu, Benutzername = "tsl_test_admin", Passwort = "geheim" };
			Testumgebung.LöscheDatenbank(Neu);
			try
			{
				// The database is created and its master data adapted with the password role.
				BcSpeicher.ErzeugeNeueDatenbank(lParameter);
				using (IKontext lKontext = KontextFactory.Neu(lParameter.ConnectionString, false))
					BcDBUpdates.PasseStammdatenAn(lKontext);
				// Wie HauptFenster.ZeigeDatenbankAuswahlDialog: gespeichert wird die Standardanmeldung.
				var lStandard = new DatenbankverbindungParameter(Datenbankverbindung.StandardConnectionString);
				// The credentials are swapped for those of the standard connection string, so the
				// remaining steps must succeed with the login that gets stored.
				lParameter.Benutzername = lStandard.Benutzername;
				lParameter.Passwort = lStandard.Passwort;
				using (IKontext lKontext = KontextFactory.Neu(lParameter.ConnectionString, false))
				{
					BcDBUpdates.PasseMitarbeiterAn(lKontext);
					lKontext.AngemeldeterBenutzer = BcMitarbeiter.Liefere(lKontext, "Administrator", true);
					// The update runs with the Administrator set as the logged-in user on the
					// context.
					BcDBUpdates.FühreUpdateDurch(lKontext, true);
					Assert.True(BcMitarbeiter.Liefere(lKontext, "Administrator", true).PrüfePasswort("pass"));
				}
			}
			finally
			{
				Testumgebung.LöscheDatenbank(Neu);
			}
		}

		[Fact]
		public void VersionEinerNeuenDatenbank()
		{
			// Only this test's database is used, and it is dropped first so that creation starts
			// from scratch.
			var lParameter = Testumgebung.Parameter(Neu);
			Testumgebung.LöscheDatenbank(Neu);
			try
			{
				BcSpeicher.ErzeugeNeueDatenbank(lParameter);
				using (IKontext lKontext = KontextFactory.Neu(lParameter.ConnectionString, false))
				{
					// A freshly created database reports the older version constant and has no
					// version from the later scheme, so an update is required.
					Assert.Equal(DbVersionv38Kompatibel.Version380, lKontext.SystemEinstellungen.AktuelleDbVersion);
					Assert.Null(lKontext.SystemEinstellungen.AktuelleDbVersionAb2012);
					Assert.True(BcDBUpdates.IstUpdateErforderlich(lKontext));
					BcDBUpdates.FühreUpdateDurch(lKontext, true);
					// Reloads the context so that the system settings reflect what the update
					// wrote.
					lKontext.Aktualisiere();
					Assert.Equal(BcDBUpdates.AktuelleDbVersionAb2012, lKontext.SystemEinstellungen.AktuelleDbVersionAb2012);
					Assert.False(BcDBUpdates.IstUpdateErforderlich(lKontext));
					// After the update the client version and the database version must match.
					Assert.True(BcDBUpdates.IstClientVersionIdentischMitDbVersion(typeof(Programm).Assembly.GetName().Version.LiefereVersion(), lKontext.SystemEinstellungen));
				}
			}
			finally
			{
				Testumgebung.LöscheDatenbank(Neu);
			}
		}
	}
}
