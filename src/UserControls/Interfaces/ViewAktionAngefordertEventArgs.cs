/*
 * Carries one action request from a view or menu to its handlers, for example from DialogMenu when
 * a bound tool is clicked. The requested action is fixed when the object is built, while the
 * sender may attach a Parameter and any handler may set AktionAbbrechen. The nested enum names
 * every action that a view can request and that a menu entry can trigger.
 */
using System;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces
{
	/// <summary>
	/// Ereignisdaten einer von einer Ansicht angeforderten Aktion.
	/// </summary>
	public class ViewAktionAngefordertEventArgs : EventArgs
	{
		/// <summary>
		/// Die Aktionen, die Ansichten anfordern und Menüeinträge auslösen können.
		/// </summary>
		public enum AktionWert
		{
			/// <summary>
			/// The members carry no explicit values, so each value is its position counting from
			/// zero (Abmelden is 0, AbrArchivdateienExport is 1). Inserting or removing a member
			/// shifts the number of every later member.
			/// </summary>
			Abmelden,
			AbrArchivdateienExport,
			AdressenAnzeigen,
			AktiviereProdukt,
			/// <summary>
			/// AktivitätenZuAdresse, AktivitätenZuProjekt, NeueAktivität and NeueAktivitätMitTyp
			/// make up DialogMenu's list for the module "Aktivitäten". Their tools stay disabled
			/// when the licence lacks that module.
			/// </summary>
			AktivitätenZuAdresse,
			AktivitätenZuProjekt,
			Aktualisieren,
			AllesMarkieren,
			AufHomepageVerweisen,
			BerichtdefinitionBearbeiten,
			CombiEintragAlsFavoritSpeichern,
			DatenbankLizenzierung,
			DatenbankSichern,
			DownloadLinkTSL,
			Drucken,
			Druckvorschau,
			Eigenschaften,
			EMailNachrichtGeschäft,
			EMailNachrichtPrivat,
			ERechnungErzeugen,
			EsrDatenEinlesen,
			Exportieren,
			ExportOutlookTermineAusführen,
			FavoritEntfernen,
			FreiesFeldMassenmutation,
			HilfeFernwartung,
			HilfeInternet,
			HilfeOnlineSupport,
			HilfeÜberTimeSafe,
			InbPosAlsErledigtMarkieren,
			InbPosAlsErledigtMarkierenUndNeu,
			InitialisierePendenzenüberprüfung,
			InternAbrechnen,
			InternAbrechnenZurücksetzen,
			KundeAnzeigen,
			LayoutExportieren,
			LayoutImportieren,
			LayoutZurücksetzen,
			LeistungenAbJetzt,
			LizenzAdministration,
			Löschen,
			MahnstatusZurücksetzen,
			MahnungAuslösen,
			MahnungDrucken,
			MahnungVersenden,
			Nachricht,
			NavigationDatensichtHinzufügen,
			NavigationDatensichtLöschen,
			NavigationDatensichtPublizieren,
			NavigationdatensichtSpeichern,
			NavigationDatensichtUmbenennen,
			NavigationKopiereInZwischenablage,
			NavigationZuFavoritenHinzufügen,
			NeueAktivität,
			NeueAktivitätMitTyp,
			NeueBerechtigungsgruppe,
			NeueOrganisation,
			NeueOrganisationseinheit,
			NeuerAuftrag,
			NeuerAuftragsGeber,
			NeuerAuftragsTyp,
			NeuerAufwand,
			NeuerAufzählungsTyp,
			NeuerBericht,
			NeuerClient,
			NeuerFunktionstyp,
			NeuerKanton,
			NeuerKontakt,
			NeuerKunde,
			NeuerKurs,
			NeuerMandant,
			NeuerMaterialeintrag,
			NeuerMehrfacherZeiteintrag,
			NeuerMitarbeiter,
			NeuerSpeseneintrag,
			NeuerTätigkeitsbereich,
			NeuerTätigkeitstyp,
			NeuerUrlaubsTyp,
			NeuerZeiteintrag,
			NeueSchulung,
			NeuesLand,
			NeuesProjekt,
			NeueStellvertretung,
			NeueTagesregel,
			NeueVerbindung,
			NeueVerbindungMitTyp,
			NeueVorlage,
			NeueÜbermittlungsaktion,
			OutlookEinstellungenBearbeiten,
			OutlookSynchronisation,
			PersönlicheEinstellungen,
			ProjektAbschliessen,
			ProjektAnzeigen,
			ProjektArchivieren,
			ProjektDuplizieren,
			ProjektmitgliedschaftÜbernehmen,
			ProjektvorlageErstellen,
			/// <summary>
			/// Rechnungswesen-licensed members from here to RechnungsvorschlagErstellen exclude
			/// RechnungsberichtBestehendErsetzen, RechnungsberichtKopieErstellen,
			/// RechnungsberichtNeueOrganisationseinheitZuweisen and
			/// RechnungsberichtVorschauAnzeigen. The other members in this range are disabled
			/// without the module "Rechnungswesen".
			/// </summary>
			RechnungDrucken,
			RechnungDruckvorschau,
			RechnungErstellen,
			RechnungErstellenKeinBetrag,
			RechnungErstellenUndDrucken,
			RechnungLöschen,
			RechnungsberichtBestehendErsetzen,
			RechnungsberichtDefinitionAuswählen,
			RechnungsberichtKopieErstellen,
			RechnungsberichtNeueOrganisationseinheitZuweisen,
			RechnungsberichtVorschauAnzeigen,
			RechnungspositionenBearbeiten,
			RechnungsvorschlagDrucken,
			RechnungsvorschlagErstellen,
			Stammdaten,
			StoppuhrFortsetzen,
			StoppuhrStartenArbeit,
			SystemEinstellungen,
			Umbuchen,
			VerbuchungenInFIBU,
			VerhindereBenutzerabmeldung,
			ViewsAktualisieren,
			ZahlungseingangVerbuchen,
			ZeigeSetupWizardPage,
			ÖffneBerichtesTab
		}

		/// <summary>
		/// Erzeugt die Ereignisdaten für die Aktion <paramref name="pAktion"/>.
		/// </summary>
		public ViewAktionAngefordertEventArgs(AktionWert pAktion)
		{
			// Aktion has only a getter, so handlers cannot change the requested action.
			Aktion = pAktion;
		}

		/// <summary>
		/// Die angeforderte Aktion.
		/// </summary>
		public AktionWert Aktion { get; }

		/// <summary>
		/// Setzt ein Behandler auf <c>true</c>, wenn die Aktion nicht weiter ausgeführt werden soll
		/// (z.B. weil eine Ansicht ungespeicherte Daten hat).
		/// </summary>
		public bool AktionAbbrechen { get; set; }

		/// <summary>
		/// Wert zur Aktion, z.B. der gewählte Typ eines Menüeintrags (dessen SharedProps.Tag), sonst null.
		/// </summary>
		public object Parameter { get; set; }
	}
}
