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

		internal static string About => ResourceManager.GetString("About", resourceCulture);
		internal static string AnmeldeDialogDbVerbindungNichtMöglich => ResourceManager.GetString("AnmeldeDialogDbVerbindungNichtMöglich", resourceCulture);
		internal static string AnmeldeDialogMandantSelektieren => ResourceManager.GetString("AnmeldeDialogMandantSelektieren", resourceCulture);
		internal static string AnmeldungAuthMitIdpErfolgreich => ResourceManager.GetString("AnmeldungAuthMitIdpErfolgreich", resourceCulture);
		internal static string AnmeldungAuthMitIdpLoginsMüssenÜbereinstimmen => ResourceManager.GetString("AnmeldungAuthMitIdpLoginsMüssenÜbereinstimmen", resourceCulture);
		internal static string AnmeldungAuthentifizierungsOptionen => ResourceManager.GetString("AnmeldungAuthentifizierungsOptionen", resourceCulture);
		internal static string AnmeldungErfolgreichAberKeinSSO => ResourceManager.GetString("AnmeldungErfolgreichAberKeinSSO", resourceCulture);
		internal static string AnmeldungKeinMitarbeiterMitLoginGefunden => ResourceManager.GetString("AnmeldungKeinMitarbeiterMitLoginGefunden", resourceCulture);
		internal static string AnmeldungMandantInLinkNichtKorrekt => ResourceManager.GetString("AnmeldungMandantInLinkNichtKorrekt", resourceCulture);
		internal static string AnmeldungMitMicrosoftKeineAnwendungsID => ResourceManager.GetString("AnmeldungMitMicrosoftKeineAnwendungsID", resourceCulture);
		internal static string AnmeldungMitMicrosoftNichtUnterstützt => ResourceManager.GetString("AnmeldungMitMicrosoftNichtUnterstützt", resourceCulture);
		internal static string AnmeldungNotfallAdminBerechtigung => ResourceManager.GetString("AnmeldungNotfallAdminBerechtigung", resourceCulture);
		internal static string AnmeldungNurMicrosoftMöglich => ResourceManager.GetString("AnmeldungNurMicrosoftMöglich", resourceCulture);
		internal static string AnmeldungSSOaktivieren => ResourceManager.GetString("AnmeldungSSOaktivieren", resourceCulture);
		internal static string AnmeldungSingleSignOnMitMicrosoft => ResourceManager.GetString("AnmeldungSingleSignOnMitMicrosoft", resourceCulture);
		internal static string AuthentifizierungAngabenÄndern => ResourceManager.GetString("AuthentifizierungAngabenÄndern", resourceCulture);
		internal static string AuthentifizierungAusgetreten => ResourceManager.GetString("AuthentifizierungAusgetreten", resourceCulture);
		internal static string AuthentifizierungNichtMöglich => ResourceManager.GetString("AuthentifizierungNichtMöglich", resourceCulture);
		internal static string AuthentifizierungNichtMöglichLDAP => ResourceManager.GetString("AuthentifizierungNichtMöglichLDAP", resourceCulture);
		internal static string ComboBoxEintragSuchen => ResourceManager.GetString("ComboBoxEintragSuchen", resourceCulture);
		internal static string DatenbankErfolgreichErzeugt => ResourceManager.GetString("DatenbankErfolgreichErzeugt", resourceCulture);
		internal static string DatenbankUpdateNichtMöglich => ResourceManager.GetString("DatenbankUpdateNichtMöglich", resourceCulture);
		internal static string DatenbankVersionNichtIdentischMitClientVersion => ResourceManager.GetString("DatenbankVersionNichtIdentischMitClientVersion", resourceCulture);
		internal static string DatenbanksicherungsHinweis => ResourceManager.GetString("DatenbanksicherungsHinweis", resourceCulture);
		internal static string DatenbanksicherungsHinweisIntervall => ResourceManager.GetString("DatenbanksicherungsHinweisIntervall", resourceCulture);
		internal static string DbVerbindungAngabeNichtMöglichUngültigeVerbindung => ResourceManager.GetString("DbVerbindungAngabeNichtMöglichUngültigeVerbindung", resourceCulture);
		internal static string DbVerbindungBestehendeDatenbank => ResourceManager.GetString("DbVerbindungBestehendeDatenbank", resourceCulture);
		internal static string DbVerbindungBestehendeDatenbankSystembetreuer => ResourceManager.GetString("DbVerbindungBestehendeDatenbankSystembetreuer", resourceCulture);
		internal static string DbVerbindungBestehendeDatenbankTitel => ResourceManager.GetString("DbVerbindungBestehendeDatenbankTitel", resourceCulture);
		internal static string DbVerbindungDatenbanknameEingeben => ResourceManager.GetString("DbVerbindungDatenbanknameEingeben", resourceCulture);
		internal static string DbVerbindungDatenbankverbindungsdateiExistiertBereits => ResourceManager.GetString("DbVerbindungDatenbankverbindungsdateiExistiertBereits", resourceCulture);
		internal static string DbVerbindungEditieren => ResourceManager.GetString("DbVerbindungEditieren", resourceCulture);
		internal static string DbVerbindungEditierenTitel => ResourceManager.GetString("DbVerbindungEditierenTitel", resourceCulture);
		internal static string DbVerbindungNeueDatenbank => ResourceManager.GetString("DbVerbindungNeueDatenbank", resourceCulture);
		internal static string DbVerbindungNeueDatenbankBenutzer => ResourceManager.GetString("DbVerbindungNeueDatenbankBenutzer", resourceCulture);
		internal static string DbVerbindungNeueDatenbankTitel => ResourceManager.GetString("DbVerbindungNeueDatenbankTitel", resourceCulture);
		internal static string DbVerbindungUngültigerDatenbankverbindungsdateiname => ResourceManager.GetString("DbVerbindungUngültigerDatenbankverbindungsdateiname", resourceCulture);
		internal static string DbVerbindungVerbindungstestErfolgreich => ResourceManager.GetString("DbVerbindungVerbindungstestErfolgreich", resourceCulture);
		internal static string DbVerbindungVerbindungstestErfolgreichAberKeineTimeSafeDB => ResourceManager.GetString("DbVerbindungVerbindungstestErfolgreichAberKeineTimeSafeDB", resourceCulture);
		internal static string DbVerbindungVerfügbarkeitPrüfen => ResourceManager.GetString("DbVerbindungVerfügbarkeitPrüfen", resourceCulture);
		internal static string DemoschlüsselMaximaleAnzahlLeistungen => ResourceManager.GetString("DemoschlüsselMaximaleAnzahlLeistungen", resourceCulture);
		internal static string DemoschlüsselNichtLimitiert => ResourceManager.GetString("DemoschlüsselNichtLimitiert", resourceCulture);
		internal static string EMailZuAdresse => ResourceManager.GetString("EMailZuAdresse", resourceCulture);
		internal static string EMailZuAktivität => ResourceManager.GetString("EMailZuAktivität", resourceCulture);
		internal static string EMailZuProjekt => ResourceManager.GetString("EMailZuProjekt", resourceCulture);
		internal static string EMailZuRechnung => ResourceManager.GetString("EMailZuRechnung", resourceCulture);
		internal static string ExDemoDownloadUpdate => ResourceManager.GetString("ExDemoDownloadUpdate", resourceCulture);
		internal static string FavoritHinzugefügt => ResourceManager.GetString("FavoritHinzugefügt", resourceCulture);
		internal static string KeinVerbindungstypDefiniert => ResourceManager.GetString("KeinVerbindungstypDefiniert", resourceCulture);
		internal static string LetzteDbNichtErreichbar => ResourceManager.GetString("LetzteDbNichtErreichbar", resourceCulture);
		internal static string LizenzKaufvarianteDemoversion => ResourceManager.GetString("LizenzKaufvarianteDemoversion", resourceCulture);
		internal static string LizenzKaufvarianteMiete => ResourceManager.GetString("LizenzKaufvarianteMiete", resourceCulture);
		internal static string LizenzKaufvarianteVertriebspartner => ResourceManager.GetString("LizenzKaufvarianteVertriebspartner", resourceCulture);
		internal static string LizenzMeldungAblaufInTagen => ResourceManager.GetString("LizenzMeldungAblaufInTagen", resourceCulture);
		internal static string LizenzMeldungDemoversion => ResourceManager.GetString("LizenzMeldungDemoversion", resourceCulture);
		internal static string LizenzMeldungMaxAnzahlLeistungseinträgeErreicht => ResourceManager.GetString("LizenzMeldungMaxAnzahlLeistungseinträgeErreicht", resourceCulture);
		internal static string LizenzMeldungMietversion => ResourceManager.GetString("LizenzMeldungMietversion", resourceCulture);
		internal static string LizenzMeldungUngültigProgrammBeenden => ResourceManager.GetString("LizenzMeldungUngültigProgrammBeenden", resourceCulture);
		internal static string LizenzMeldungVertriebspartnerversion => ResourceManager.GetString("LizenzMeldungVertriebspartnerversion", resourceCulture);
		internal static string LizenzStatusUnbekannt => ResourceManager.GetString("LizenzStatusUnbekannt", resourceCulture);
		internal static string LizenzUngültigAbgelaufen => ResourceManager.GetString("LizenzUngültigAbgelaufen", resourceCulture);
		internal static string LizenzUngültigBenutzer => ResourceManager.GetString("LizenzUngültigBenutzer", resourceCulture);
		internal static string LizenzUngültigFehlerhaft => ResourceManager.GetString("LizenzUngültigFehlerhaft", resourceCulture);
		internal static string MeldungTrotzdemWeiterfahren => ResourceManager.GetString("MeldungTrotzdemWeiterfahren", resourceCulture);
		internal static string NeueBankverbindung => ResourceManager.GetString("NeueBankverbindung", resourceCulture);
		internal static string NeueBerichtsdefinition => ResourceManager.GetString("NeueBerichtsdefinition", resourceCulture);
		internal static string NeueDruckerdefinition => ResourceManager.GetString("NeueDruckerdefinition", resourceCulture);
		internal static string NeueERechnungsdefinition => ResourceManager.GetString("NeueERechnungsdefinition", resourceCulture);
		internal static string NeueFIBUSchnittstelle => ResourceManager.GetString("NeueFIBUSchnittstelle", resourceCulture);
		internal static string NeueFunktionsstufe => ResourceManager.GetString("NeueFunktionsstufe", resourceCulture);
		internal static string NeueKostenstelle => ResourceManager.GetString("NeueKostenstelle", resourceCulture);
		internal static string NeueMaterialart => ResourceManager.GetString("NeueMaterialart", resourceCulture);
		internal static string NeueRechnungsdruckDefinition => ResourceManager.GetString("NeueRechnungsdruckDefinition", resourceCulture);
		internal static string NeueSpesenart => ResourceManager.GetString("NeueSpesenart", resourceCulture);
		internal static string NeueStammtätigkeit => ResourceManager.GetString("NeueStammtätigkeit", resourceCulture);
		internal static string NeueTextvorlage => ResourceManager.GetString("NeueTextvorlage", resourceCulture);
		internal static string NeueWährung => ResourceManager.GetString("NeueWährung", resourceCulture);
		internal static string NeueZahlungskondition => ResourceManager.GetString("NeueZahlungskondition", resourceCulture);
		internal static string NeueZuAbschlagVorlage => ResourceManager.GetString("NeueZuAbschlagVorlage", resourceCulture);
		internal static string NeuerAktivitätstyp => ResourceManager.GetString("NeuerAktivitätstyp", resourceCulture);
		internal static string NeuerFakturaStatus => ResourceManager.GetString("NeuerFakturaStatus", resourceCulture);
		internal static string NeuerFeiertag => ResourceManager.GetString("NeuerFeiertag", resourceCulture);
		internal static string NeuerFeiertagskalender => ResourceManager.GetString("NeuerFeiertagskalender", resourceCulture);
		internal static string NeuerKostenträger => ResourceManager.GetString("NeuerKostenträger", resourceCulture);
		internal static string NeuerMehrwertsteuerschlüssel => ResourceManager.GetString("NeuerMehrwertsteuerschlüssel", resourceCulture);
		internal static string NeuerProjekttyp => ResourceManager.GetString("NeuerProjekttyp", resourceCulture);
		internal static string NeuerVerbindungstyp => ResourceManager.GetString("NeuerVerbindungstyp", resourceCulture);
		internal static string NeuesFreiesFeld => ResourceManager.GetString("NeuesFreiesFeld", resourceCulture);
		internal static string NeuesKonto => ResourceManager.GetString("NeuesKonto", resourceCulture);
		internal static string NeuesPlugin => ResourceManager.GetString("NeuesPlugin", resourceCulture);
		internal static string OutlookOrdnerExistiertNicht => ResourceManager.GetString("OutlookOrdnerExistiertNicht", resourceCulture);
		internal static string OutlookStatusInformation => ResourceManager.GetString("OutlookStatusInformation", resourceCulture);
		internal static string OutlookStatusSynchronisieren => ResourceManager.GetString("OutlookStatusSynchronisieren", resourceCulture);
		internal static string OutlookSynchronisationLoginsNichtIdentisch => ResourceManager.GetString("OutlookSynchronisationLoginsNichtIdentisch", resourceCulture);
		internal static string OutlookSynchronisationOutlookNichtInstalliert => ResourceManager.GetString("OutlookSynchronisationOutlookNichtInstalliert", resourceCulture);
		internal static string SplashStatusAuthentifizierung => ResourceManager.GetString("SplashStatusAuthentifizierung", resourceCulture);
		internal static string SplashStatusDatenbankVersionsprüfung => ResourceManager.GetString("SplashStatusDatenbankVersionsprüfung", resourceCulture);
		internal static string SplashStatusDatenbankerzeugen => ResourceManager.GetString("SplashStatusDatenbankerzeugen", resourceCulture);
		internal static string SplashStatusDatenbankverbindungPrüfen => ResourceManager.GetString("SplashStatusDatenbankverbindungPrüfen", resourceCulture);
		internal static string SplashStatusTimeSafeInitialisierung => ResourceManager.GetString("SplashStatusTimeSafeInitialisierung", resourceCulture);
		internal static string SplashStatusTimeSafeStart => ResourceManager.GetString("SplashStatusTimeSafeStart", resourceCulture);
		internal static string UpdateErfolgreichDurchgeführt => ResourceManager.GetString("UpdateErfolgreichDurchgeführt", resourceCulture);
		internal static string UpdateNurMitZwischenschrittMöglich => ResourceManager.GetString("UpdateNurMitZwischenschrittMöglich", resourceCulture);
		internal static string VersionLabel => ResourceManager.GetString("VersionLabel", resourceCulture);
		internal static string VerwendeteKonfigdatei => ResourceManager.GetString("VerwendeteKonfigdatei", resourceCulture);
	}
}
