/*
 * Two xUnit tests of program start. The first runs Programm.Starte with fresh settings, and its
 * window callback records the texts of the dialog for choosing an existing or new database, then
 * cancels that dialog. The second creates a test database and checks that its Administrator
 * accepts the password "pass".
 */
using System.Linq;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge;
using Xunit;

namespace Cytanex.TimeSafeLeistungserfassung.Tests
{
	/// <summary>
	/// Der Start des Programms, wie Programm.Starte ihn durchläuft.
	/// </summary>
	public class StartTests
	{
		[Fact]
		public void ErsterStartFragtNachBestehenderOderNeuerDatenbank()
		{
			// Ein erster Start hat keine gemerkte Verbindungsdatei.
			Testumgebung.NeueEinstellungen();

			string[] lTexte = null;
			Oberfläche.Führe(() => Programm.Starte(new string[0]), pFenster =>
			{
				var lAuswahl = pFenster.OfType<BestehendeOderNeueDBAuswählen>().FirstOrDefault();
				// The lTexte check means the texts are captured and Cancel is clicked only once,
				// even if the callback runs again.
				if (lAuswahl == null || lTexte != null)
					return;
				// Empty texts are dropped, so the later checks look only at captions that actually
				// show.
				lTexte = Oberfläche.Alle(lAuswahl).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t)).ToArray();
				lAuswahl.CancelButton.PerformClick();
			});

			Assert.NotNull(lTexte);
			Assert.Contains("OK", lTexte);
			Assert.Contains(lTexte, t => t.Contains("Neue Datenbank"));
			// Cancelling the choice dialog is expected to end the start with return value 0.
			Assert.Equal(0, Programm.RückgabeWert);
		}

		[Fact]
		public void DatenbankDesProgrammsHatAdministrator()
		{
			string lVerbindung = Testumgebung.ErzeugeDatenbank("tsl_test_start");
			try
			{
				using (var lKontext = Server.DomainLayer.Geschäftslogik.KontextFactory.Neu(lVerbindung, false))
					Assert.True(Server.DomainLayer.Geschäftslogik.BcMitarbeiter.Liefere(lKontext, "Administrator", true).PrüfePasswort("pass"));
			}
			finally
			{
				// This runs in finally so the database is dropped even when the assertion fails.
				Testumgebung.LöscheDatenbank("tsl_test_start");
			}
		}
	}
}
