/*
 * Starts the desktop client. It hands a link given as the first start argument to an already
 * running instance for the same database, and ends if that instance accepts it. Otherwise it sets
 * up the Windows Forms environment and runs the startup checks behind a splash screen: the
 * database connection, sign-in, the database version and update, and the licence. The main window
 * runs only after all of these pass. Each failure closes the splash screen and exits the
 * application.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using static Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.WinUI;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Exceptions;
using Cytanex4.Common.Exceptions;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge;
using Infragistics.Win;
using Cytanex.TimeSafeLeistungserfassung.Properties;
using Cytanex4.Common.Logging;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows
{
	internal static class Programm
	{
		private static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Backs RückgabeWert and starts at 0.
		/// </summary>
		private static int mRückgabeWert = 0;

		/// <summary>
		/// Fährt den Rechner in bestimmten Situation runter bzw führt sonstige Aktionen durch.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern int ExitWindowsEx(int uFlags, int dwReason);

		[STAThread]
		public static void Starte(string[] pArgumente)
		{
			mLogger.Log(Level.Basic, MethodBase.GetCurrentMethod().Name + " - Programm startet");
			// Stored before the link check, because VerarbeiteTSLLinkDurchAndereInstanz reads the
			// first argument from here.
			GlobaleDaten.Startparameter = pArgumente;

			// Übergebene TSL-Link an eine andere Instanz mit der gleichen DB weiterleiten
			if (VerarbeiteTSLLinkDurchAndereInstanz())
			{
				// Returns before any UI setup, so this process ends without a window once another
				// instance has taken the link.
				return;
			}

			// Makes Thread.CurrentPrincipal a WindowsPrincipal for the current Windows user.
			AppDomain.CurrentDomain.SetPrincipalPolicy(System.Security.Principal.PrincipalPolicy.WindowsPrincipal);

			// Exceptions left unhandled on the UI thread go to ExceptionBehandlung and do not end
			// the process.
			Application.ThreadException += Application_ThreadException;

			Application.EnableVisualStyles();
			// Must run before the first window is created, or Windows Forms throws.
			Application.SetCompatibleTextRenderingDefault(false);

			// Explizit auf PerMonitor_V2 setzen, damit Controls mit Farben aus der appearance-Collection definierte Farben angezeigt werden
			// Must be set before any Infragistics control or the splash screen is created,
			// otherwise the awareness in force at creation is used.
			DpiUtilities.MaxInfragisticsDpiAwareness = InfragisticsDpiAwareness.PerMonitor_V2;

			if (Initialisiere())
			{
				Hauptfenster = new HauptFenster();

				// Blocks until the main window closes.
				Application.Run(Hauptfenster);
			}
			else
			{
				// Closes the splash screen that Initialisiere opened and left showing.
				Splash.Instanz._Beenden(true);
				Application.Exit();
			}
		}

		internal static HauptFenster Hauptfenster { get; set; }

		private static bool VerarbeiteTSLLinkDurchAndereInstanz()
		{
			try
			{
				// Null when the program starts without arguments.
				string lURI = GlobaleDaten.Startparameter.FirstOrDefault();
				TSLLink lVerarbeiteterLink = TSLLink.ErzeugeAusURI(lURI);

				if (lVerarbeiteterLink == null)
				{
					return false;
				}

				// A link without a Typ is treated like no link, and startup continues normally.
				if (string.IsNullOrEmpty(lVerarbeiteterLink.Typ))
				{
					return false;
				}

				// Scopes the instance check to the database server and database named in the link.
				AufstartLogik.Initialisiere(lVerarbeiteterLink.DbServerName, lVerarbeiteterLink.DbName);

				if (!AufstartLogik.IstEineAndereInstanzVorhanden())
				{
					return false;
				}

				// True only if the running instance accepted the link, and then this process ends.
				return AufstartLogik.BenachrichtigeAndereInstanz(lURI);
			}
			catch (Exception ex)
			{
				// A failed hand-over is shown to the user, but startup still goes on in this
				// process.
				UserControls.Meldungen.ZeigeExceptionMeldung(null, ex.Message);
				return false;
			}
		}

		private static bool Initialisiere()
		{
			try
			{
				Splash.Instanz.ZeigeAn(200);
				Splash.Instanz.SetzeStatusmeldung(Strings.SplashStatusDatenbankverbindungPrüfen);

				HauptFenster.ÄndereAppStyle(HauptFenster.AppStyleDefinition.OfficeBlue2010TS);

				// Die Verbindungszeichenfolge zur Datenbank am Anfang holen
				bool lPrüfungAbgeschlossen;
				// When no connection is defined yet, the selection dialog is shown and startup
				// still ends here, because lPrüfungAbgeschlossen is false.
				if (HauptFenster.MussDbVerbindungDefiniertWerden())
				{
					HauptFenster.ZeigeDatenbankAuswahlDialog();
					lPrüfungAbgeschlossen = false;
				}
				else
				{
					lPrüfungAbgeschlossen = HauptFenster.PrüfeDatenbankVerbindung();
				}

				if (!lPrüfungAbgeschlossen)
				{
					Application.Exit();
					return false;
				}

				Splash.Instanz.SetzeStatusmeldung(Strings.SplashStatusAuthentifizierung);

                // The connection comes from the last used connection file in the user's settings.
                Datenbankverbindung lDatenbankverbindung = Datenbankverbindung.Lesen(KontextDaten.BenutzerabhängigeEinstellungen.ZuletztVerwendeteDatenbankverbindungsdatei);	
                KontextDaten.ConnectionString = lDatenbankverbindung.ConnectionString;

                bool lAnmeldeversuchDurchgeführt = false;
				bool lAndereDbVersion = false;
				bool lAuthentifiziert = false;
				bool lDatenbankfehler = false;
				string lLoginName = string.Empty;

				try
				{
					// Mit der Datenbank verbinden
					lAuthentifiziert = HauptFenster.Authentifiziere(true, Splash.Instanz, out lAnmeldeversuchDurchgeführt, out lAndereDbVersion, out lLoginName);
				}
				catch (DatenbankException)
				{
					// Falsche Datenbankversion
					lDatenbankfehler = true;
				}
				catch (ORMException)
				{
					// Falsche Datenbankversion
					lDatenbankfehler = true;
				}
				catch (Exception)
				{
					throw;
				}
				using (IKontext lKontext = KontextFactory.Neu(KontextDaten))
				{
					// Going on needs a sign-in, a database error or a differing database version.
					// Otherwise the application exits.
					if (lAuthentifiziert || lDatenbankfehler || lAndereDbVersion)
					{
						// Prüfen, ob die Client-Version mit der Datenbank übereinstimmt, sonst Update ausführen
						Splash.Instanz.SetzeStatusmeldung(Strings.SplashStatusDatenbankVersionsprüfung);

						if (HauptFenster.FühreDBUpdateDurch(lKontext, Splash.Instanz, lLoginName, out bool lDatenbankAktualisiert))
						{
							// After an update the context is refreshed, so the version comparison
							// below reads the updated system settings.
							if (lDatenbankAktualisiert)
							{
								lKontext.Aktualisiere();
								UserControls.Meldungen.ZeigeInfoMeldung(Splash.Instanz, Strings.UpdateErfolgreichDurchgeführt);
							}

							if (!HauptFenster.IstClientVersionIdentischMitDbVersion(lKontext.SystemEinstellungen, Splash.Instanz))
							{
								Application.Exit();
								return false;
							}
						}
						else
						{
							Application.Exit();
							return false;
						}

						// A second sign-in is needed when the first one failed or gave no login name.
						if (!lAuthentifiziert || string.IsNullOrWhiteSpace(lLoginName))
						{
							lAuthentifiziert = HauptFenster.Authentifiziere(true, Splash.Instanz, out lAnmeldeversuchDurchgeführt, out lAndereDbVersion, out lLoginName);

							if (!lAuthentifiziert)
							{
								Application.Exit();
								return false;
							}
						}

						// If no user ID is known yet, the employee is loaded by login name, and
						// the ID is stored for later contexts.
						if (!KontextDaten.AngemeldeterBenutzerID.HasValue || lKontext.AngemeldeterBenutzer == null)
						{
							lKontext.AngemeldeterBenutzer = BcMitarbeiter.Liefere(lKontext, lLoginName, true);
							KontextDaten.AngemeldeterBenutzerID = lKontext.AngemeldeterBenutzer.ID;
						}

						lKontext.AngemeldeterBenutzer.Anmelden();
					}
					else
					{
						Application.Exit();
						return false;
					}

					//prüfen, ob gültige Lizenz vorhanden ist
					Splash.Instanz.SetzeStatusmeldung(Strings.SplashStatusDatenbankVersionsprüfung);

					// An invalid licence ends startup after an info message.
					if (!HauptFenster.PrüfeLizenz(Splash.Instanz, lKontext))
					{
						//es ist keine gültige Lizenz vorhanden
						UserControls.Meldungen.ZeigeInfoMeldung(Splash.Instanz, Strings.LizenzMeldungUngültigProgrammBeenden);
						Application.Exit();
						return false;
					}

					// Culture settings come from the signed-in user before the main window is
					// built.
					HauptFenster.SetzeKulturEinstellungen(lKontext.AngemeldeterBenutzer);
				}

				Splash.Instanz.SetzeStatusmeldung(Strings.SplashStatusTimeSafeStart);
				return true;
			}
			catch (Exception ex)
			{
				// A demo exception that asks for a newer version gets an info message with the
				// product name. Every other exception goes through the general error display.
				if (ex is AllgemeineException && ((AllgemeineException)ex).Detail == AllgemeineException.ExDetail.ExDemoDownloadNewVersion)
				{
					UserControls.Meldungen.ZeigeInfoMeldung(null, string.Format(Strings.ExDemoDownloadUpdate, Konstanten.ProduktName));
				}
				else
				{
					ExceptionBehandlung.Anzeigen(ex, (Form)null);
				}

				Splash.Instanz._Beenden(true);
				Application.Exit();

				return false;
			}
		}

		public static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			ExceptionBehandlung.Anzeigen(e.Exception);
		}

		public static int RückgabeWert
		{
			get
			{
				return mRückgabeWert;
			}
			set
			{
				mRückgabeWert = value;
			}
		}
	}
}
