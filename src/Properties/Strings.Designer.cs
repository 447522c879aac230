//------------------------------------------------------------------------------
// Stark typisierte Ressourcenklasse zu Strings.resx (Meldungen und Texte des Programms).
// Jede Eigenschaft liefert den Text zur aktuellen UI-Kultur; Texte mit {0} … werden von
// den Aufrufern mit string.Format gefüllt.
//------------------------------------------------------------------------------

namespace Cytanex.TimeSafeLeistungserfassung.Properties
{
	/// <summary>
	/// Stark typisierter Zugriff auf die Texte in Strings.resx.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Runtime.CompilerServices.CompilerGenerated()]
	internal class Strings
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Strings()
		{
		}

		/// <summary>
		/// Der ResourceManager dieser Klasse (Manifest-Ressource Cytanex.TimeSafeLeistungserfassung.Properties.Strings.resources).
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("Cytanex.TimeSafeLeistungserfassung.Properties.Strings", typeof(Strings).Assembly);
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// Überschreibt die CurrentUICulture des Threads für alle Abfragen über diese Klasse.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Über {0}“.
		/// </summary>
		internal static string About
		{
			get { return ResourceManager.GetString("About", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Verbindung zur Datenbank des gewählten Mandanten ist nicht möglich.“.
		/// </summary>
		internal static string AnmeldeDialogDbVerbindungNichtMöglich
		{
			get { return ResourceManager.GetString("AnmeldeDialogDbVerbindungNichtMöglich", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Bitte wählen Sie einen Mandanten aus.“.
		/// </summary>
		internal static string AnmeldeDialogMandantSelektieren
		{
			get { return ResourceManager.GetString("AnmeldeDialogMandantSelektieren", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Anmeldung bei {0} war erfolgreich.“.
		/// </summary>
		internal static string AnmeldungAuthMitIdpErfolgreich
		{
			get { return ResourceManager.GetString("AnmeldungAuthMitIdpErfolgreich", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Der Login-Name des Mitarbeiters in TimeSafe muss mit dem Konto bei {0} übereinstimmen.“.
		/// </summary>
		internal static string AnmeldungAuthMitIdpLoginsMüssenÜbereinstimmen
		{
			get { return ResourceManager.GetString("AnmeldungAuthMitIdpLoginsMüssenÜbereinstimmen", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die erlaubten Anmeldearten legt Ihr Administrator in den Systemeinstellungen fest.“.
		/// </summary>
		internal static string AnmeldungAuthentifizierungsOptionen
		{
			get { return ResourceManager.GetString("AnmeldungAuthentifizierungsOptionen", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Anmeldung mit Microsoft war erfolgreich, die automatische Anmeldung (Single Sign-On...“.
		/// </summary>
		internal static string AnmeldungErfolgreichAberKeinSSO
		{
			get { return ResourceManager.GetString("AnmeldungErfolgreichAberKeinSSO", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Es wurde jedoch kein Mitarbeiter mit dem Login-Namen «{0}» gefunden.“.
		/// </summary>
		internal static string AnmeldungKeinMitarbeiterMitLoginGefunden
		{
			get { return ResourceManager.GetString("AnmeldungKeinMitarbeiterMitLoginGefunden", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Der Mandant im aufgerufenen Link stimmt nicht mit dem gewählten Mandanten überein.“.
		/// </summary>
		internal static string AnmeldungMandantInLinkNichtKorrekt
		{
			get { return ResourceManager.GetString("AnmeldungMandantInLinkNichtKorrekt", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Für die Anmeldung mit Microsoft ist keine Anwendungs-ID hinterlegt.“.
		/// </summary>
		internal static string AnmeldungMitMicrosoftKeineAnwendungsID
		{
			get { return ResourceManager.GetString("AnmeldungMitMicrosoftKeineAnwendungsID", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Anmeldung mit Microsoft ist für diesen Mandanten nicht freigeschaltet.“.
		/// </summary>
		internal static string AnmeldungMitMicrosoftNichtUnterstützt
		{
			get { return ResourceManager.GetString("AnmeldungMitMicrosoftNichtUnterstützt", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Der Benutzer «{0}» hat für diese Notfall-Anmeldung Administratorrechte erhalten.“.
		/// </summary>
		internal static string AnmeldungNotfallAdminBerechtigung
		{
			get { return ResourceManager.GetString("AnmeldungNotfallAdminBerechtigung", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Für diesen Mandanten ist nur die Anmeldung mit Microsoft möglich.“.
		/// </summary>
		internal static string AnmeldungNurMicrosoftMöglich
		{
			get { return ResourceManager.GetString("AnmeldungNurMicrosoftMöglich", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die automatische Anmeldung kann in den Einstellungen Ihres Mitarbeiters aktiviert werden.“.
		/// </summary>
		internal static string AnmeldungSSOaktivieren
		{
			get { return ResourceManager.GetString("AnmeldungSSOaktivieren", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Sie werden mit Ihrem Microsoft-Konto angemeldet …“.
		/// </summary>
		internal static string AnmeldungSingleSignOnMitMicrosoft
		{
			get { return ResourceManager.GetString("AnmeldungSingleSignOnMitMicrosoft", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Bitte überprüfen Sie Ihre Angaben.“.
		/// </summary>
		internal static string AuthentifizierungAngabenÄndern
		{
			get { return ResourceManager.GetString("AuthentifizierungAngabenÄndern", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Der Mitarbeiter {0} ist am {1} ausgetreten und kann sich nicht mehr anmelden.“.
		/// </summary>
		internal static string AuthentifizierungAusgetreten
		{
			get { return ResourceManager.GetString("AuthentifizierungAusgetreten", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Anmeldung ist nicht möglich: Benutzername oder Passwort ist falsch.“.
		/// </summary>
		internal static string AuthentifizierungNichtMöglich
		{
			get { return ResourceManager.GetString("AuthentifizierungNichtMöglich", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Anmeldung an der Domäne «{0}» (Active Directory) ist fehlgeschlagen.“.
		/// </summary>
		internal static string AuthentifizierungNichtMöglichLDAP
		{
			get { return ResourceManager.GetString("AuthentifizierungNichtMöglichLDAP", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „(Suchen …)“.
		/// </summary>
		internal static string ComboBoxEintragSuchen
		{
			get { return ResourceManager.GetString("ComboBoxEintragSuchen", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Datenbank wurde erfolgreich erstellt (Version {0}).“.
		/// </summary>
		internal static string DatenbankErfolgreichErzeugt
		{
			get { return ResourceManager.GetString("DatenbankErfolgreichErzeugt", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Datenbank (Version {0}) kann mit dieser Programmversion ({1}) nicht aktualisiert we...“.
		/// </summary>
		internal static string DatenbankUpdateNichtMöglich
		{
			get { return ResourceManager.GetString("DatenbankUpdateNichtMöglich", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Programmversion ({0}) passt nicht zur Version der Datenbank ({1}).“.
		/// </summary>
		internal static string DatenbankVersionNichtIdentischMitClientVersion
		{
			get { return ResourceManager.GetString("DatenbankVersionNichtIdentischMitClientVersion", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Von dieser Datenbank wurde noch keine Sicherung erstellt.“.
		/// </summary>
		internal static string DatenbanksicherungsHinweis
		{
			get { return ResourceManager.GetString("DatenbanksicherungsHinweis", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die letzte Sicherung der Datenbank ist älter als {0} Tage.“.
		/// </summary>
		internal static string DatenbanksicherungsHinweisIntervall
		{
			get { return ResourceManager.GetString("DatenbanksicherungsHinweisIntervall", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „(Angabe nicht möglich: ungültige Verbindung)“.
		/// </summary>
		internal static string DbVerbindungAngabeNichtMöglichUngültigeVerbindung
		{
			get { return ResourceManager.GetString("DbVerbindungAngabeNichtMöglichUngültigeVerbindung", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Geben Sie die Verbindung zu einer bestehenden TimeSafe-Datenbank an.“.
		/// </summary>
		internal static string DbVerbindungBestehendeDatenbank
		{
			get { return ResourceManager.GetString("DbVerbindungBestehendeDatenbank", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die nötigen Angaben erhalten Sie von Ihrem Systembetreuer.“.
		/// </summary>
		internal static string DbVerbindungBestehendeDatenbankSystembetreuer
		{
			get { return ResourceManager.GetString("DbVerbindungBestehendeDatenbankSystembetreuer", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Bestehende Datenbank verwenden“.
		/// </summary>
		internal static string DbVerbindungBestehendeDatenbankTitel
		{
			get { return ResourceManager.GetString("DbVerbindungBestehendeDatenbankTitel", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Geben Sie den Namen der neuen Datenbank ein.“.
		/// </summary>
		internal static string DbVerbindungDatenbanknameEingeben
		{
			get { return ResourceManager.GetString("DbVerbindungDatenbanknameEingeben", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Datenbankverbindungsdatei existiert bereits.“.
		/// </summary>
		internal static string DbVerbindungDatenbankverbindungsdateiExistiertBereits
		{
			get { return ResourceManager.GetString("DbVerbindungDatenbankverbindungsdateiExistiertBereits", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Bitte überprüfen Sie die Angaben zur Datenbankverbindung.“.
		/// </summary>
		internal static string DbVerbindungEditieren
		{
			get { return ResourceManager.GetString("DbVerbindungEditieren", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Datenbankverbindung bearbeiten“.
		/// </summary>
		internal static string DbVerbindungEditierenTitel
		{
			get { return ResourceManager.GetString("DbVerbindungEditierenTitel", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Geben Sie den Server und den Namen der neuen Datenbank an.“.
		/// </summary>
		internal static string DbVerbindungNeueDatenbank
		{
			get { return ResourceManager.GetString("DbVerbindungNeueDatenbank", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Der angegebene Benutzer muss auf dem Server Datenbanken erstellen dürfen.“.
		/// </summary>
		internal static string DbVerbindungNeueDatenbankBenutzer
		{
			get { return ResourceManager.GetString("DbVerbindungNeueDatenbankBenutzer", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neue Datenbank erstellen“.
		/// </summary>
		internal static string DbVerbindungNeueDatenbankTitel
		{
			get { return ResourceManager.GetString("DbVerbindungNeueDatenbankTitel", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Der Name der Datenbankverbindungsdatei ist ungültig.“.
		/// </summary>
		internal static string DbVerbindungUngültigerDatenbankverbindungsdateiname
		{
			get { return ResourceManager.GetString("DbVerbindungUngültigerDatenbankverbindungsdateiname", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Der Verbindungstest war erfolgreich.“.
		/// </summary>
		internal static string DbVerbindungVerbindungstestErfolgreich
		{
			get { return ResourceManager.GetString("DbVerbindungVerbindungstestErfolgreich", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Verbindung zum Server ist möglich, die gewählte Datenbank ist aber keine TimeSafe-D...“.
		/// </summary>
		internal static string DbVerbindungVerbindungstestErfolgreichAberKeineTimeSafeDB
		{
			get { return ResourceManager.GetString("DbVerbindungVerbindungstestErfolgreichAberKeineTimeSafeDB", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Bitte legen Sie im Register «Verfügbarkeit» fest, für wen die Datenbankverbindung gilt.“.
		/// </summary>
		internal static string DbVerbindungVerfügbarkeitPrüfen
		{
			get { return ResourceManager.GetString("DbVerbindungVerfügbarkeitPrüfen", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „höchstens {0} Leistungen ({1} erfasst)“.
		/// </summary>
		internal static string DemoschlüsselMaximaleAnzahlLeistungen
		{
			get { return ResourceManager.GetString("DemoschlüsselMaximaleAnzahlLeistungen", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „nicht beschränkt“.
		/// </summary>
		internal static string DemoschlüsselNichtLimitiert
		{
			get { return ResourceManager.GetString("DemoschlüsselNichtLimitiert", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „E-Mail an Adresse“.
		/// </summary>
		internal static string EMailZuAdresse
		{
			get { return ResourceManager.GetString("EMailZuAdresse", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „E-Mail zur Aktivität“.
		/// </summary>
		internal static string EMailZuAktivität
		{
			get { return ResourceManager.GetString("EMailZuAktivität", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „E-Mail zum Projekt“.
		/// </summary>
		internal static string EMailZuProjekt
		{
			get { return ResourceManager.GetString("EMailZuProjekt", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „E-Mail zur Rechnung“.
		/// </summary>
		internal static string EMailZuRechnung
		{
			get { return ResourceManager.GetString("EMailZuRechnung", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Diese Demoversion von {0} ist nicht mehr aktuell.“.
		/// </summary>
		internal static string ExDemoDownloadUpdate
		{
			get { return ResourceManager.GetString("ExDemoDownloadUpdate", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Tätigkeit «{0}» wurde zu den Favoriten hinzugefügt.“.
		/// </summary>
		internal static string FavoritHinzugefügt
		{
			get { return ResourceManager.GetString("FavoritHinzugefügt", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Kein Verbindungstyp definiert“.
		/// </summary>
		internal static string KeinVerbindungstypDefiniert
		{
			get { return ResourceManager.GetString("KeinVerbindungstypDefiniert", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die zuletzt verwendete Datenbank «{0}» auf dem Server «{1}» ist nicht erreichbar.“.
		/// </summary>
		internal static string LetzteDbNichtErreichbar
		{
			get { return ResourceManager.GetString("LetzteDbNichtErreichbar", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Demoversion“.
		/// </summary>
		internal static string LizenzKaufvarianteDemoversion
		{
			get { return ResourceManager.GetString("LizenzKaufvarianteDemoversion", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Mietversion“.
		/// </summary>
		internal static string LizenzKaufvarianteMiete
		{
			get { return ResourceManager.GetString("LizenzKaufvarianteMiete", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Vertriebspartnerversion“.
		/// </summary>
		internal static string LizenzKaufvarianteVertriebspartner
		{
			get { return ResourceManager.GetString("LizenzKaufvarianteVertriebspartner", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Lizenz läuft in {0} Tagen ab.“.
		/// </summary>
		internal static string LizenzMeldungAblaufInTagen
		{
			get { return ResourceManager.GetString("LizenzMeldungAblaufInTagen", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Sie verwenden eine Demoversion.“.
		/// </summary>
		internal static string LizenzMeldungDemoversion
		{
			get { return ResourceManager.GetString("LizenzMeldungDemoversion", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die höchste Anzahl Leistungseinträge der Demoversion ist erreicht. Weitere Leistungen k...“.
		/// </summary>
		internal static string LizenzMeldungMaxAnzahlLeistungseinträgeErreicht
		{
			get { return ResourceManager.GetString("LizenzMeldungMaxAnzahlLeistungseinträgeErreicht", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Sie verwenden eine Mietversion.“.
		/// </summary>
		internal static string LizenzMeldungMietversion
		{
			get { return ResourceManager.GetString("LizenzMeldungMietversion", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Lizenz ist ungültig. Das Programm wird beendet.“.
		/// </summary>
		internal static string LizenzMeldungUngültigProgrammBeenden
		{
			get { return ResourceManager.GetString("LizenzMeldungUngültigProgrammBeenden", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Sie verwenden eine Vertriebspartnerversion.“.
		/// </summary>
		internal static string LizenzMeldungVertriebspartnerversion
		{
			get { return ResourceManager.GetString("LizenzMeldungVertriebspartnerversion", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Unbekannter Lizenzstatus:“.
		/// </summary>
		internal static string LizenzStatusUnbekannt
		{
			get { return ResourceManager.GetString("LizenzStatusUnbekannt", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Lizenz ist abgelaufen.“.
		/// </summary>
		internal static string LizenzUngültigAbgelaufen
		{
			get { return ResourceManager.GetString("LizenzUngültigAbgelaufen", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Lizenz ist ungültig: {0} Mitarbeiter sind aktiv, die Lizenz erlaubt {1} Benutzer.“.
		/// </summary>
		internal static string LizenzUngültigBenutzer
		{
			get { return ResourceManager.GetString("LizenzUngültigBenutzer", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Der Lizenzschlüssel ist fehlerhaft.“.
		/// </summary>
		internal static string LizenzUngültigFehlerhaft
		{
			get { return ResourceManager.GetString("LizenzUngültigFehlerhaft", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Möchten Sie trotzdem weiterfahren?“.
		/// </summary>
		internal static string MeldungTrotzdemWeiterfahren
		{
			get { return ResourceManager.GetString("MeldungTrotzdemWeiterfahren", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neue Bankverbindung“.
		/// </summary>
		internal static string NeueBankverbindung
		{
			get { return ResourceManager.GetString("NeueBankverbindung", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neue Berichtsdefinition“.
		/// </summary>
		internal static string NeueBerichtsdefinition
		{
			get { return ResourceManager.GetString("NeueBerichtsdefinition", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neue Druckerdefinition“.
		/// </summary>
		internal static string NeueDruckerdefinition
		{
			get { return ResourceManager.GetString("NeueDruckerdefinition", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neue E-Rechnungsdefinition“.
		/// </summary>
		internal static string NeueERechnungsdefinition
		{
			get { return ResourceManager.GetString("NeueERechnungsdefinition", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neue FIBU-Schnittstelle“.
		/// </summary>
		internal static string NeueFIBUSchnittstelle
		{
			get { return ResourceManager.GetString("NeueFIBUSchnittstelle", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neue Funktionsstufe“.
		/// </summary>
		internal static string NeueFunktionsstufe
		{
			get { return ResourceManager.GetString("NeueFunktionsstufe", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neue Kostenstelle“.
		/// </summary>
		internal static string NeueKostenstelle
		{
			get { return ResourceManager.GetString("NeueKostenstelle", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neue Materialart“.
		/// </summary>
		internal static string NeueMaterialart
		{
			get { return ResourceManager.GetString("NeueMaterialart", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neue Rechnungsdruckdefinition“.
		/// </summary>
		internal static string NeueRechnungsdruckDefinition
		{
			get { return ResourceManager.GetString("NeueRechnungsdruckDefinition", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neue Spesenart“.
		/// </summary>
		internal static string NeueSpesenart
		{
			get { return ResourceManager.GetString("NeueSpesenart", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neue Stammtätigkeit“.
		/// </summary>
		internal static string NeueStammtätigkeit
		{
			get { return ResourceManager.GetString("NeueStammtätigkeit", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neue Textvorlage“.
		/// </summary>
		internal static string NeueTextvorlage
		{
			get { return ResourceManager.GetString("NeueTextvorlage", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neue Währung“.
		/// </summary>
		internal static string NeueWährung
		{
			get { return ResourceManager.GetString("NeueWährung", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neue Zahlungskondition“.
		/// </summary>
		internal static string NeueZahlungskondition
		{
			get { return ResourceManager.GetString("NeueZahlungskondition", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neue Zu-/Abschlagsvorlage“.
		/// </summary>
		internal static string NeueZuAbschlagVorlage
		{
			get { return ResourceManager.GetString("NeueZuAbschlagVorlage", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neuer Aktivitätstyp“.
		/// </summary>
		internal static string NeuerAktivitätstyp
		{
			get { return ResourceManager.GetString("NeuerAktivitätstyp", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neuer Fakturastatus“.
		/// </summary>
		internal static string NeuerFakturaStatus
		{
			get { return ResourceManager.GetString("NeuerFakturaStatus", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neuer Feiertag“.
		/// </summary>
		internal static string NeuerFeiertag
		{
			get { return ResourceManager.GetString("NeuerFeiertag", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neuer Feiertagskalender“.
		/// </summary>
		internal static string NeuerFeiertagskalender
		{
			get { return ResourceManager.GetString("NeuerFeiertagskalender", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neuer Kostenträger“.
		/// </summary>
		internal static string NeuerKostenträger
		{
			get { return ResourceManager.GetString("NeuerKostenträger", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neuer Mehrwertsteuerschlüssel“.
		/// </summary>
		internal static string NeuerMehrwertsteuerschlüssel
		{
			get { return ResourceManager.GetString("NeuerMehrwertsteuerschlüssel", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neuer Projekttyp“.
		/// </summary>
		internal static string NeuerProjekttyp
		{
			get { return ResourceManager.GetString("NeuerProjekttyp", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neuer Verbindungstyp“.
		/// </summary>
		internal static string NeuerVerbindungstyp
		{
			get { return ResourceManager.GetString("NeuerVerbindungstyp", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neues freies Feld“.
		/// </summary>
		internal static string NeuesFreiesFeld
		{
			get { return ResourceManager.GetString("NeuesFreiesFeld", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neues Konto“.
		/// </summary>
		internal static string NeuesKonto
		{
			get { return ResourceManager.GetString("NeuesKonto", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Neues Plugin“.
		/// </summary>
		internal static string NeuesPlugin
		{
			get { return ResourceManager.GetString("NeuesPlugin", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Der Outlook-Ordner «{0}» existiert nicht. Der Abgleich mit Outlook wird nicht ausgeführt.“.
		/// </summary>
		internal static string OutlookOrdnerExistiertNicht
		{
			get { return ResourceManager.GetString("OutlookOrdnerExistiertNicht", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Outlook abgeglichen um {0}, nächster Abgleich um {1}“.
		/// </summary>
		internal static string OutlookStatusInformation
		{
			get { return ResourceManager.GetString("OutlookStatusInformation", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Outlook wird abgeglichen …“.
		/// </summary>
		internal static string OutlookStatusSynchronisieren
		{
			get { return ResourceManager.GetString("OutlookStatusSynchronisieren", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Der Abgleich mit Outlook ist nur möglich, wenn der angemeldete TimeSafe-Benutzer der an...“.
		/// </summary>
		internal static string OutlookSynchronisationLoginsNichtIdentisch
		{
			get { return ResourceManager.GetString("OutlookSynchronisationLoginsNichtIdentisch", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Outlook ist nicht installiert. Der Abgleich mit Outlook wird nicht ausgeführt.“.
		/// </summary>
		internal static string OutlookSynchronisationOutlookNichtInstalliert
		{
			get { return ResourceManager.GetString("OutlookSynchronisationOutlookNichtInstalliert", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Anmeldung …“.
		/// </summary>
		internal static string SplashStatusAuthentifizierung
		{
			get { return ResourceManager.GetString("SplashStatusAuthentifizierung", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Version der Datenbank wird geprüft …“.
		/// </summary>
		internal static string SplashStatusDatenbankVersionsprüfung
		{
			get { return ResourceManager.GetString("SplashStatusDatenbankVersionsprüfung", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Datenbank wird erstellt …“.
		/// </summary>
		internal static string SplashStatusDatenbankerzeugen
		{
			get { return ResourceManager.GetString("SplashStatusDatenbankerzeugen", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Datenbankverbindung wird geprüft …“.
		/// </summary>
		internal static string SplashStatusDatenbankverbindungPrüfen
		{
			get { return ResourceManager.GetString("SplashStatusDatenbankverbindungPrüfen", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „TimeSafe wird vorbereitet …“.
		/// </summary>
		internal static string SplashStatusTimeSafeInitialisierung
		{
			get { return ResourceManager.GetString("SplashStatusTimeSafeInitialisierung", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „TimeSafe wird gestartet …“.
		/// </summary>
		internal static string SplashStatusTimeSafeStart
		{
			get { return ResourceManager.GetString("SplashStatusTimeSafeStart", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Datenbank wurde erfolgreich aktualisiert.“.
		/// </summary>
		internal static string UpdateErfolgreichDurchgeführt
		{
			get { return ResourceManager.GetString("UpdateErfolgreichDurchgeführt", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Die Datenbank (Version {0}) kann nicht direkt auf die Programmversion {1} aktualisiert ...“.
		/// </summary>
		internal static string UpdateNurMitZwischenschrittMöglich
		{
			get { return ResourceManager.GetString("UpdateNurMitZwischenschrittMöglich", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Version“.
		/// </summary>
		internal static string VersionLabel
		{
			get { return ResourceManager.GetString("VersionLabel", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge ähnlich „Verwendete Konfigurationsdatei:“.
		/// </summary>
		internal static string VerwendeteKonfigdatei
		{
			get { return ResourceManager.GetString("VerwendeteKonfigdatei", resourceCulture); }
		}
	}
}
