using AktionWert = Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces.ViewAktionAngefordertEventArgs.AktionWert;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	// Die Listen des Arbeitsbereichs (erzeugt von der ArbeitsbereichViewFactory). Jede nennt nur ihre
	// Entität und die "Neu"-Aktion, die einen Datensatz dieser Entität erfasst (Stammdaten: das
	// Werkzeug "Neu" der Stammdaten); alles Übrige ist die generische ListenView.

	/// <summary>Liste: Leistungserfassung; erfasst auch Spesen.</summary>
	public class Leistungserfassung : ListenView<Daten.Leistung> { public Leistungserfassung() : base(AktionWert.NeuerZeiteintrag) { mWeitereNeuAktionen[AktionWert.NeuerSpeseneintrag] = typeof(Daten.Spesen); } }

	/// <summary>Liste: Projekte.</summary>
	public class ProjekteGridMitFilter : ListenView<Daten.Projekt> { public ProjekteGridMitFilter() : base(AktionWert.NeuesProjekt) { } }

	/// <summary>Liste: Kontakte.</summary>
	public class KontakteGridMitHeader : ListenView<Daten.Kontakt> { public KontakteGridMitHeader() : base(AktionWert.NeuerKontakt) { } }

	/// <summary>Liste: Adressen.</summary>
	public class AdressenGridMitFilter : ListenView<Daten.Adresse> { public AdressenGridMitFilter() : base(null) { } }

	/// <summary>Liste: Organisationen.</summary>
	public class OrganisationenGridMitFilter : ListenView<Daten.Organisation> { public OrganisationenGridMitFilter() : base(AktionWert.NeueOrganisation) { } }

	/// <summary>Liste: Kommunikationen (Verbindungen).</summary>
	public class VerbindungenGridMitFilter : ListenView<Daten.Verbindung> { public VerbindungenGridMitFilter() : base(AktionWert.NeueVerbindung, AktionWert.NeueVerbindungMitTyp, (v, t) => v.VerbindungstypGuidID = ((Daten.Verbindungstyp)t).GuidID) { } }

	/// <summary>Liste: Mitarbeiter.</summary>
	public class MitarbeiterGridMitHeader : ListenView<Daten.Mitarbeiter> { public MitarbeiterGridMitHeader() : base(AktionWert.NeuerMitarbeiter) { } }

	/// <summary>Liste: Organisationseinheiten.</summary>
	public class OrganisationseinheitenGridMitHeader : ListenView<Daten.Organisationseinheit> { public OrganisationseinheitenGridMitHeader() : base(AktionWert.NeueOrganisationseinheit) { } }

	/// <summary>Liste: Berechtigungsgruppen.</summary>
	public class BerechtigungsgruppenGridMitHeader : ListenView<Daten.Berechtigungsgruppe> { public BerechtigungsgruppenGridMitHeader() : base(AktionWert.NeueBerechtigungsgruppe) { } }

	/// <summary>Liste: Aktivitäten.</summary>
	public class AktivitätenGridMitFilter : ListenView<Daten.Aktivität> { public AktivitätenGridMitFilter() : base(AktionWert.NeueAktivität, AktionWert.NeueAktivitätMitTyp, (a, t) => a.AktivitaetstypID = ((Daten.Aktivitaetstyp)t).AktivitaetstypID) { } }

	/// <summary>Liste: Rechnungserstellung und Fakturierungsvorbereitung (verrechenbare Leistungen).</summary>
	public class RechnungserstellungGridMitFilter : ListenView<Daten.Leistung> { public RechnungserstellungGridMitFilter() : base(null) { } }

	/// <summary>Liste: Rechnungen.</summary>
	public class RechnungenGridMitFilter : ListenView<Daten.Rechnung> { public RechnungenGridMitFilter() : base(null) { } }

	/// <summary>Liste: Spesenabrechnung.</summary>
	public class SpesenabrechnungGridMitFilter : ListenView<Daten.Spesen> { public SpesenabrechnungGridMitFilter() : base(AktionWert.NeuerSpeseneintrag) { } }

	/// <summary>Liste: Feiertagskalender.</summary>
	public class StammdatenFeiertagskalenderGridMitHeader : ListenView<Daten.Feiertagskalender> { public StammdatenFeiertagskalenderGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Feiertage.</summary>
	public class StammdatenFeiertageGridMitFilter : ListenView<Daten.Feiertag> { public StammdatenFeiertageGridMitFilter() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Aktivitätstypen.</summary>
	public class AktivitätstypenGridMitHeader : ListenView<Daten.Aktivitaetstyp> { public AktivitätstypenGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Verbindungstypen.</summary>
	public class StammdatenVerbindungstypenGridMitHeader : ListenView<Daten.Verbindungstyp> { public StammdatenVerbindungstypenGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Textvorlagen.</summary>
	public class StammdatenTextvorlagenGridMitFilter : ListenView<Daten.Textvorlage> { public StammdatenTextvorlagenGridMitFilter() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Vorlagen für Zu- und Abschläge.</summary>
	public class StammdatenZuAbschlagVorlageGridMitHeader : ListenView<Daten.ZuAbschlagVorlage> { public StammdatenZuAbschlagVorlageGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Projekttypen.</summary>
	public class StammdatenProjekttypenGridMitHeader : ListenView<Daten.Projekttyp> { public StammdatenProjekttypenGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Kostenstellen.</summary>
	public class StammdatenKostenstellenGridMitHeader : ListenView<Daten.Kostenstelle> { public StammdatenKostenstellenGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Kostenträger.</summary>
	public class StammdatenKostenträgerGridMitHeader : ListenView<Daten.Kostenträger> { public StammdatenKostenträgerGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Spesenarten.</summary>
	public class StammdatenSpesenArtenGridMitHeader : ListenView<Daten.SpesenArt> { public StammdatenSpesenArtenGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Materialarten.</summary>
	public class StammdatenMaterialArtenGridMitHeader : ListenView<Daten.MaterialArt> { public StammdatenMaterialArtenGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Konten.</summary>
	public class StammdatenKontenGridMitHeader : ListenView<Daten.Konto> { public StammdatenKontenGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Funktionsstufen.</summary>
	public class StammdatenFunktionsstufenGridMitHeader : ListenView<Daten.Funktionsstufe> { public StammdatenFunktionsstufenGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Tätigkeiten.</summary>
	public class StammdatenTätigkeitenGridMitHeader : ListenView<Daten.TActivity> { public StammdatenTätigkeitenGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Währungen.</summary>
	public class StammdatenWährungenGridMitHeader : ListenView<Daten.Währung> { public StammdatenWährungenGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: MWST-Schlüssel.</summary>
	public class StammdatenMWSTSchlüsselGridMitHeader : ListenView<Daten.MWSTSchlüssel> { public StammdatenMWSTSchlüsselGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Zusätzliche Attribute.</summary>
	public class StammdatenZusätzlicheAttributeGridMitHeader : ListenView<Daten.ZusätzlichesAttribut> { public StammdatenZusätzlicheAttributeGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Fakturastati.</summary>
	public class StammdatenFakturaStatiGridMitHeader : ListenView<Daten.FakturaStatus> { public StammdatenFakturaStatiGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Zahlungskonditionen.</summary>
	public class StammdatenZahlungskonditionenGridMitHeader : ListenView<Daten.Zahlungskondition> { public StammdatenZahlungskonditionenGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Druckerdefinitionen.</summary>
	public class StammdatenDruckerdefinitionenGridMitHeader : ListenView<Daten.Druckerdefinition> { public StammdatenDruckerdefinitionenGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Rechnungsdruck-Definitionen.</summary>
	public class StammdatenRechnungsdruckDefinitionenGridMitHeader : ListenView<Daten.RechnungsdruckDefinition> { public StammdatenRechnungsdruckDefinitionenGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Berichtsdefinitionen.</summary>
	public class StammdatenBerichtsdefinitionenGridMitFilter : ListenView<Daten.Berichtsdefinition> { public StammdatenBerichtsdefinitionenGridMitFilter() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Bankverbindungen.</summary>
	public class StammdatenBankverbindungenGridMitHeader : ListenView<Daten.Bankverbindung> { public StammdatenBankverbindungenGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: FIBU-Schnittstellen.</summary>
	public class StammdatenFIBUSchnittstellenGridMitHeader : ListenView<Daten.FIBUSchnittstelle> { public StammdatenFIBUSchnittstellenGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: E-Rechnungsdefinitionen.</summary>
	public class StammdatenERechnungsdefinitionenGridMitHeader : ListenView<Daten.ERechnungsdefinition> { public StammdatenERechnungsdefinitionenGridMitHeader() : base(AktionWert.Stammdaten) { } }

	/// <summary>Liste: Plugins.</summary>
	public class StammdatenPluginsGridMitHeader : ListenView<Daten.Plugin> { public StammdatenPluginsGridMitHeader() : base(AktionWert.Stammdaten) { } }
}
