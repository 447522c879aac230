using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Die Navigation des Hauptfensters: Gruppen (<see cref="Gruppe"/>) mit je einer Liste von Einträgen
	/// (<see cref="Eintrag"/>), ein Eintrag je Arbeitsbereich. Unten stehen die Schaltflächen der sichtbaren
	/// Gruppen, darüber die Einträge der gewählten Gruppe. Ein Klick auf einen Eintrag löst
	/// <see cref="ItemClick"/> aus; ein Behandler kann den Wechsel mit <see cref="ItemEventArgs.Cancel"/>
	/// verhindern.
	/// </summary>
	public class Navigation : UserControl, IView
	{
		#region Typen
		/// <summary>
		/// Die Gruppen der Navigation. Die Werte werden als Zahl in den Benutzereinstellungen gespeichert und
		/// dürfen sich nicht ändern.
		/// </summary>
		public enum Gruppe
		{
			/// <summary>Keine (gespeicherte) Gruppe.</summary>
			nichtsGefunden = 0,
			Startseite = 1,
			Projekte = 2,
			Adressen = 3,
			Verbindungen = 4,
			Mitarbeiter = 5,
			Aktivitäten = 6,
			Rechnungswesen = 7,
			Stammdaten = 8,

			// Namen anderer Programmversionen für dieselben Gruppen.
			Cockpit = Startseite,
			ProjekteHintergrund = Projekte,
			AdressenHintergrund = Adressen,
			VerbindungenHintergrund = Verbindungen,
			MitarbeiterHintergrund = Mitarbeiter,
			LeistungenHintergrund = Aktivitäten,
			RechnungswesenHintergrund = Rechnungswesen,
			StammdatenHintergrund = Stammdaten
		}

		/// <summary>
		/// Die Einträge der Navigation (je Arbeitsbereich einer). Mehrere Namen für denselben Eintrag stammen
		/// aus verschiedenen Programmversionen und haben denselben Wert.
		/// </summary>
		public enum Eintrag
		{
			/// <summary>Kein Eintrag (keine Auswahl).</summary>
			Keiner = 0,

			Abteilung = Organisationseinheiten,
			Adressen = 2,
			Aktivitäten = 3,
			Aktivitätstypen = 4,
			Attribute = 5,
			Auftraggeber = 6,
			Auftragstypen = 7,
			Aufträge = 8,
			Aufwand = 9,
			Aufzählungstypen = 10,
			Bankverbindungen = 11,
			Berechtigungsgruppen = 12,
			Berichte = 13,
			Berichtsdefinitionen = 14,
			Clients = 15,
			Domainserver = 16,
			Druckerdefinitionen = 17,
			EMMFeiertagskalender = 18,
			EMMMitarbeiter = 19,
			ERechnungsdefinitionen = 20,
			Fakturierungsvorbereitung = 21,
			Feiertage = 22,
			Feiertagskalender = 23,
			FIBUSchnittstellen = 24,
			Funktion = 25,
			Funktionsstufen = 26,
			Funktionstypen = 27,
			Kantone = 28,
			Kommunikationen = Verbindungen,
			Kontakte = 30,
			Konten = 31,
			Kostenstellen = 32,
			Kostenträger = 33,
			Kunden = 34,
			Kurse = 35,
			Leistungserfassung = 36,
			Länder = 37,
			Mandanten = 38,
			MaterialArten = 39,
			Mitarbeiter = 40,
			MWSTSchlüssel = 41,
			Organisationen = 42,
			Organisationseinheiten = 43,
			Pendenzen = 44,
			Pensum = 45,
			Plugins = 46,
			Postleitzahlen = 47,
			Projekte = 48,
			Projekttypen = 49,
			Rechnungen = 50,
			Rechnungsdruck = 51,
			Rechnungserstellung = 52,
			Schulungen = 53,
			SearchAndExport = 54,
			Spesenabrechnung = 55,
			SpesenArten = 56,
			Startseite = 57,
			Statis = 58,
			Stellvertretungen = 59,
			Tagesregeln = 60,
			Textvorlagen = 61,
			// Die Plätze des Suchfelds (HauptFenster.Suchfeld.cs) heissen nach den Bereichen einer anderen Version.
			TimeSafeChangeCenter2 = 62,
			TimeSafeChangeCenter2Adressbeziehungen = Organisationen,
			TimeSafeChangeCenter2Adressen = Adressen,
			TimeSafeChangeCenter2Adressenfilter = 65,
			TimeSafeChangeCenter2Ansprechpartner = Kontakte,
			TimeSafeChangeCenter2Berechtigungen = Berechtigungsgruppen,
			TimeSafeChangeCenter2LeistungserbringerUndOrgEinheiten = Kommunikationen,
			TimeSafeChangeCenter2Mitarbeiterfilter = 69,
			TimeSafeChangeCenter2Personal = Mitarbeiter,
			TimeSafeChangeCenter2Projekte = Projekte,
			TimeSafeChangeCenter2Rollen = Organisationseinheiten,
			TimeSafeChangeCenter3 = Aktivitäten,
			TimeSafeChangeCenter6Erfassungsrelevanz = Spesenabrechnung,
			TimeSafeChangeCenter6Exportdispatcher = Fakturierungsvorbereitung,
			TimeSafeChangeCenter6Lohnelemente = Rechnungen,
			TimeSafeChangeCenter6Lohnkomponenten = Rechnungserstellung,
			TimeSafeChangeCenter7BerechneteLL = 78,
			TimeSafeChangeCenter7Leistungsarten = 79,
			TimeSafeChangeCenter7Mitarbeiterkennzahlen = 80,
			TimeSafeChangeCenter7Periodenabrechnung = 81,
			Tätigkeiten = 82,
			Tätigkeitsbereiche = 83,
			Tätigkeitstypen = 84,
			Urlaubstypen = 85,
			Verbindungen = 86,
			Verbindungstypen = 87,
			Vorlagen = 88,
			Währungen = 89,
			Zahlungskonditionen = 90,
			ZuAbschlagVorlage = 91,
			Übermittlungsaktionen = 92,

			// Namen anderer Programmversionen für dieselben Einträge.
			Adresse = Adressen,
			Aktivität = Aktivitäten,
			Aktivitätstyp = Aktivitätstypen,
			Aufgabe = Pendenzen,
			Bankverbindung = Bankverbindungen,
			Berichtdefinition = Berichtsdefinitionen,
			Berichtsdefinition = Berichtsdefinitionen,
			Druckerdefinition = Druckerdefinitionen,
			ERechnungsdefinition = ERechnungsdefinitionen,
			Faktura = Fakturierungsvorbereitung,
			FakturaStatus = Statis,
			Feiertag = Feiertage,
			FIBUSchnittstelle = FIBUSchnittstellen,
			FreiDefinierbareFeldbearbeiten = Attribute,
			FreiesFeld = Attribute,
			Funktionsstufe = Funktionsstufen,
			Home = Startseite,
			Keine = Keiner,
			Konto = Konten,
			Kunde = Kunden,
			LeistungserfassungTimeSafe = Leistungserfassung,
			Material = MaterialArten,
			Mehrwertsteuerschluessel = MWSTSchlüssel,
			Plugin = Plugins,
			Projekt = Projekte,
			ProjektTyp = Projekttypen,
			Rechnung = Rechnungen,
			RechnungsDruckDefinition = Rechnungsdruck,
			Rechnungsdruckdefinition = Rechnungsdruck,
			Rechnungsentwurf = Fakturierungsvorbereitung,
			Rechnungsverwaltung = Rechnungen,
			Spesen = SpesenArten,
			Spesenerstellung = Spesenabrechnung,
			Textvorlage = Textvorlagen,
			Verbindung = Verbindungen,
			Verbindungstyp = Verbindungstypen,
			Währung = Währungen,
			Zahlungskondition = Zahlungskonditionen
		}

		/// <summary>
		/// Behandelt den Klick auf einen Eintrag.
		/// </summary>
		public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

		/// <summary>
		/// Ereignisdaten des Klicks auf einen Eintrag.
		/// </summary>
		public class ItemEventArgs : EventArgs
		{
			private readonly Func<IZugriffsController> mZugriffsController;

			/// <summary>
			/// Erzeugt die Ereignisdaten.
			/// </summary>
			public ItemEventArgs(Eintrag pSelektierterEintrag, bool pReSelektion, Func<IZugriffsController> pZugriffsController)
			{
				SelektierterEintrag = pSelektierterEintrag;
				ReSelektion = pReSelektion;
				mZugriffsController = pZugriffsController;
			}

			/// <summary>
			/// Der angeklickte Eintrag.
			/// </summary>
			public Eintrag SelektierterEintrag { get; }

			/// <summary>
			/// True, wenn der Eintrag schon der aktuelle war.
			/// </summary>
			public bool ReSelektion { get; }

			/// <summary>
			/// Auf true setzen, um den Wechsel zum Eintrag zu verhindern.
			/// </summary>
			public bool Cancel { get; set; }

			/// <summary>
			/// Liefert die Zugriffsrechte des angemeldeten Benutzers auf die Gruppe des Eintrags (null, wenn die
			/// Gruppe frei zugänglich ist oder niemand angemeldet ist).
			/// </summary>
			public IZugriffsController LiefereZugriffsController()
			{
				return mZugriffsController?.Invoke();
			}
		}

		/// <summary>
		/// Ein ausgewählter Eintrag mit seiner Gruppe.
		/// </summary>
		public class NavigationsEintrag
		{
			/// <summary>
			/// Erzeugt den Eintrag.
			/// </summary>
			public NavigationsEintrag(Gruppe pGruppe, Eintrag pAufzählungstyp, string pText)
			{
				Gruppe = pGruppe;
				Aufzählungstyp = pAufzählungstyp;
				Text = pText;
			}

			/// <summary>
			/// Die Gruppe, zu der der Eintrag gehört.
			/// </summary>
			public Gruppe Gruppe { get; }

			/// <summary>
			/// Der Eintrag.
			/// </summary>
			public Eintrag Aufzählungstyp { get; }

			/// <summary>
			/// Der angezeigte Text.
			/// </summary>
			public string Text { get; }

			/// <summary>
			/// Der angezeigte Text (für die Liste).
			/// </summary>
			public override string ToString()
			{
				return Text;
			}
		}
		#endregion Typen

		#region Aufbau (Gruppen und Einträge)
		/// <summary>
		/// Die angezeigten Gruppen in ihrer Reihenfolge mit Text und Einträgen (je Arbeitsbereich von
		/// ArbeitsbereichViewFactory ein Eintrag).
		/// </summary>
		private static readonly List<Tuple<Gruppe, string, Tuple<Eintrag, string>[]>> mAufbau =
			new List<Tuple<Gruppe, string, Tuple<Eintrag, string>[]>>
			{
				G(Gruppe.Startseite, "Startseite",
					E(Eintrag.Leistungserfassung, "Leistungserfassung")),
				G(Gruppe.Projekte, "Projekte",
					E(Eintrag.Projekte, "Projekte")),
				G(Gruppe.Adressen, "Adressen",
					E(Eintrag.Adressen, "Adressen"),
					E(Eintrag.Kontakte, "Kontakte"),
					E(Eintrag.Organisationen, "Organisationen")),
				G(Gruppe.Verbindungen, "Verbindungen",
					E(Eintrag.Kommunikationen, "Verbindungen")),
				G(Gruppe.Mitarbeiter, "Mitarbeiter",
					E(Eintrag.Mitarbeiter, "Mitarbeiter"),
					E(Eintrag.Organisationseinheiten, "Organisationseinheiten"),
					E(Eintrag.Berechtigungsgruppen, "Berechtigungsgruppen")),
				G(Gruppe.Aktivitäten, "Aktivitäten",
					E(Eintrag.Aktivitäten, "Aktivitäten")),
				G(Gruppe.Rechnungswesen, "Rechnungswesen",
					E(Eintrag.Rechnungserstellung, "Rechnungserstellung"),
					E(Eintrag.Rechnungen, "Rechnungen"),
					E(Eintrag.Spesenabrechnung, "Spesenabrechnung")),
				G(Gruppe.Stammdaten, "Stammdaten",
					E(Eintrag.Feiertagskalender, "Feiertagskalender"),
					E(Eintrag.Feiertage, "Feiertage"),
					E(Eintrag.Aktivitätstypen, "Aktivitätstypen"),
					E(Eintrag.Verbindungstypen, "Verbindungstypen"),
					E(Eintrag.Textvorlagen, "Textvorlagen"),
					E(Eintrag.ZuAbschlagVorlage, "Zu-/Abschlagvorlagen"),
					E(Eintrag.Projekttypen, "Projekttypen"),
					E(Eintrag.Kostenstellen, "Kostenstellen"),
					E(Eintrag.Kostenträger, "Kostenträger"),
					E(Eintrag.SpesenArten, "Spesenarten"),
					E(Eintrag.MaterialArten, "Materialarten"),
					E(Eintrag.Konten, "Konten"),
					E(Eintrag.Funktionsstufen, "Funktionsstufen"),
					E(Eintrag.Tätigkeiten, "Tätigkeiten"),
					E(Eintrag.Währungen, "Währungen"),
					E(Eintrag.MWSTSchlüssel, "MWST-Schlüssel"),
					E(Eintrag.Attribute, "Zusätzliche Attribute"),
					E(Eintrag.Statis, "Fakturastatus"),
					E(Eintrag.Zahlungskonditionen, "Zahlungskonditionen"),
					E(Eintrag.Druckerdefinitionen, "Druckerdefinitionen"),
					E(Eintrag.Rechnungsdruck, "Rechnungsdruck-Definitionen"),
					E(Eintrag.Berichtsdefinitionen, "Berichtsdefinitionen"),
					E(Eintrag.Bankverbindungen, "Bankverbindungen"),
					E(Eintrag.FIBUSchnittstellen, "FIBU-Schnittstellen"),
					E(Eintrag.ERechnungsdefinitionen, "E-Rechnungsdefinitionen"),
					E(Eintrag.Plugins, "Plugins")),
			};

		private static Tuple<Gruppe, string, Tuple<Eintrag, string>[]> G(Gruppe pGruppe, string pText, params Tuple<Eintrag, string>[] pEinträge)
		{
			return Tuple.Create(pGruppe, pText, pEinträge);
		}

		private static Tuple<Eintrag, string> E(Eintrag pEintrag, string pText)
		{
			return Tuple.Create(pEintrag, pText);
		}
		#endregion Aufbau (Gruppen und Einträge)

		#region Member
		private readonly Label mLabelGruppe;
		private readonly ListBox mListeEinträge;
		private readonly FlowLayoutPanel mPanelGruppen;
		private readonly Dictionary<Gruppe, Button> mGruppenKnöpfe = new Dictionary<Gruppe, Button>();

		private IKontext mKontext;
		private IView mDialog;
		private Gruppe mSelektierteGruppe = Gruppe.nichtsGefunden;
		private NavigationsEintrag mAktuellerEintrag;

		/// <summary>
		/// True, während die Liste programmgesteuert gefüllt oder selektiert wird (kein ItemClick).
		/// </summary>
		private bool mSelektionLäuft;
		#endregion Member

		#region Ereignisse
		/// <summary>
		/// Wird ausgelöst, wenn ein Eintrag angeklickt oder durch <see cref="SelektiereGruppe"/> gewählt wird.
		/// </summary>
		public event ItemClickEventHandler ItemClick;

		/// <summary>
		/// Wird ausgelöst, wenn die Navigation eine Aktion anfordert.
		/// </summary>
		public event AktionAngefordertEventHandler FordertAktionAn;
		#endregion Ereignisse

		#region Ctor
		/// <summary>
		/// Erzeugt die Navigation mit allen Gruppen.
		/// </summary>
		public Navigation()
		{
			SuspendLayout();

			mListeEinträge = new ListBox
			{
				Dock = DockStyle.Fill,
				BorderStyle = BorderStyle.None,
				IntegralHeight = false,
				ItemHeight = 20,
				DrawMode = DrawMode.OwnerDrawFixed,
				Name = "mListeEinträge",
			};
			mListeEinträge.DrawItem += ListeEinträge_DrawItem;
			mListeEinträge.SelectedIndexChanged += ListeEinträge_SelectedIndexChanged;

			mLabelGruppe = new Label
			{
				Dock = DockStyle.Top,
				Height = 28,
				TextAlign = ContentAlignment.MiddleLeft,
				Font = new Font(Font.FontFamily, 11f, FontStyle.Bold),
				BackColor = SystemColors.ControlDark,
				ForeColor = SystemColors.ControlLightLight,
				Padding = new Padding(6, 0, 0, 0),
				Name = "mLabelGruppe",
			};

			mPanelGruppen = new FlowLayoutPanel
			{
				Dock = DockStyle.Bottom,
				FlowDirection = FlowDirection.TopDown,
				WrapContents = false,
				AutoSize = true,
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				Name = "mPanelGruppen",
			};

			foreach (var lGruppe in mAufbau)
			{
				var lKnopf = new Button
				{
					Text = lGruppe.Item2,
					Tag = lGruppe.Item1,
					Height = 28,
					TextAlign = ContentAlignment.MiddleLeft,
					FlatStyle = FlatStyle.Flat,
					Margin = new Padding(0),
					Name = "mKnopf" + lGruppe.Item1,
				};
				lKnopf.Click += GruppenKnopf_Click;
				mGruppenKnöpfe[lGruppe.Item1] = lKnopf;
				mPanelGruppen.Controls.Add(lKnopf);
			}

			Controls.Add(mListeEinträge);
			Controls.Add(mLabelGruppe);
			Controls.Add(mPanelGruppen);
			Name = "Navigation";
			Size = new Size(200, 400);

			ResumeLayout(false);
			PasseKnopfBreiteAn();
		}
		#endregion Ctor

		#region Eigenschaften
		/// <summary>
		/// Der aktuelle Eintrag (null, solange keiner gewählt ist).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NavigationsEintrag AktuellerEintrag => mAktuellerEintrag;

		/// <summary>
		/// Der Kontext der Navigation (ohne eigenen Kontext der des Dialoges).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IKontext Kontext => mKontext ?? mDialog?.Kontext;

		/// <summary>
		/// Der Mauszeiger der Navigation.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Cursor Mauszeiger
		{
			get { return Cursor; }
			set { Cursor = value; }
		}
		#endregion Eigenschaften

		#region Öffentliche Methoden
		/// <summary>
		/// Verbindet die Navigation mit einem Kontext (null = der des Dialoges) und dem Dialog.
		/// </summary>
		public void Aktivieren(IKontext pKontext, IView pDialog)
		{
			mKontext = pKontext;
			mDialog = pDialog;
		}

		/// <summary>
		/// Verbindet die Navigation mit dem Dialog; der Kontext ist der des Dialoges.
		/// </summary>
		public void Aktivieren(IView pDialog)
		{
			Aktivieren(null, pDialog);
		}

		/// <summary>
		/// Löst die Navigation vom Dialog und vom Kontext und vergisst den aktuellen Eintrag (seine Ansicht wird mit
		/// abgebaut), so dass die nächste Auswahl ihn wieder zeigt.
		/// </summary>
		public void DeAktivieren()
		{
			mKontext = null;
			mDialog = null;
			mAktuellerEintrag = null;
		}

		/// <summary>
		/// Meldet eine Ansicht an, die die Navigation beobachtet. Die Navigation behandelt selbst keine
		/// Aktionen und merkt sich die Ansicht daher nicht.
		/// </summary>
		public void FügeObservableHinzu(IView pView)
		{
		}

		/// <summary>
		/// Zeigt die Schaltfläche der Gruppe.
		/// </summary>
		public void ZeigeGruppe(Gruppe pGruppe)
		{
			if (mGruppenKnöpfe.TryGetValue(pGruppe, out Button lKnopf))
			{
				lKnopf.Visible = true;
			}
		}

		/// <summary>
		/// Versteckt die Schaltfläche der Gruppe. War sie gewählt, wird die Startseite gewählt.
		/// </summary>
		public void VersteckeGruppe(Gruppe pGruppe)
		{
			if (mGruppenKnöpfe.TryGetValue(pGruppe, out Button lKnopf))
			{
				lKnopf.Visible = false;
			}

			if (pGruppe == mSelektierteGruppe && pGruppe != Gruppe.Startseite)
			{
				SelektiereGruppe(Gruppe.Startseite, false);
			}
		}

		/// <summary>
		/// Wählt die Gruppe und ihren ersten Eintrag; <see cref="ItemClick"/> wird ausgelöst.
		/// </summary>
		/// <param name="pGruppe">Die Gruppe (<see cref="Gruppe.nichtsGefunden"/> = Startseite).</param>
		/// <param name="pErneutAuswählen">True, um den ersten Eintrag auch dann neu auszuwählen (ohne
		/// <see cref="ItemEventArgs.ReSelektion"/>), wenn er schon der aktuelle ist.</param>
		public void SelektiereGruppe(Gruppe pGruppe, bool pErneutAuswählen)
		{
			if (pGruppe == Gruppe.nichtsGefunden || !mGruppenKnöpfe.ContainsKey(pGruppe))
			{
				pGruppe = Gruppe.Startseite;
			}

			ZeigeEinträge(pGruppe);

			var lGruppe = mAufbau.First(g => g.Item1 == pGruppe);
			if (lGruppe.Item3.Length == 0)
			{
				return;
			}

			// Bleibt der aktuelle Eintrag in der Gruppe, wird er beibehalten.
			Eintrag lEintrag = lGruppe.Item3[0].Item1;
			if (mAktuellerEintrag != null && mAktuellerEintrag.Gruppe == pGruppe)
			{
				lEintrag = mAktuellerEintrag.Aufzählungstyp;
			}

			WähleEintrag(pGruppe, lEintrag, pErneutAuswählen);
		}

		/// <summary>
		/// Zeichnet die Navigation neu.
		/// </summary>
		public void Aktualisiere()
		{
			mListeEinträge.Invalidate();
			Invalidate();
		}

		/// <summary>
		/// Liefert den aktuellen Eintrag, wenn <typeparamref name="T"/> passt (sonst den Standardwert).
		/// </summary>
		public T LiefereSelektiertenEintrag<T>()
		{
			if (mAktuellerEintrag is T lEintrag)
			{
				return lEintrag;
			}

			if (mAktuellerEintrag != null && typeof(T) == typeof(Eintrag))
			{
				return (T)(object)mAktuellerEintrag.Aufzählungstyp;
			}

			return default(T);
		}
		#endregion Öffentliche Methoden

		#region Private Methoden
		/// <summary>
		/// Zeigt die Einträge der Gruppe in der Liste (ohne ItemClick).
		/// </summary>
		private void ZeigeEinträge(Gruppe pGruppe)
		{
			var lGruppe = mAufbau.First(g => g.Item1 == pGruppe);
			mSelektierteGruppe = pGruppe;
			mLabelGruppe.Text = lGruppe.Item2;

			foreach (KeyValuePair<Gruppe, Button> lKnopf in mGruppenKnöpfe)
			{
				bool lGewählt = lKnopf.Key == pGruppe;
				lKnopf.Value.Font = new Font(Font, lGewählt ? FontStyle.Bold : FontStyle.Regular);
				lKnopf.Value.BackColor = lGewählt ? SystemColors.GradientInactiveCaption : SystemColors.Control;
			}

			mSelektionLäuft = true;
			try
			{
				mListeEinträge.BeginUpdate();
				mListeEinträge.Items.Clear();
				foreach (Tuple<Eintrag, string> lEintrag in lGruppe.Item3)
				{
					mListeEinträge.Items.Add(new NavigationsEintrag(pGruppe, lEintrag.Item1, lEintrag.Item2));
				}

				mListeEinträge.SelectedIndex = -1;
				if (mAktuellerEintrag != null && mAktuellerEintrag.Gruppe == pGruppe)
				{
					SelektiereInListe(mAktuellerEintrag.Aufzählungstyp);
				}
			}
			finally
			{
				mListeEinträge.EndUpdate();
				mSelektionLäuft = false;
			}
		}

		/// <summary>
		/// Markiert den Eintrag in der Liste (ohne ItemClick).
		/// </summary>
		private void SelektiereInListe(Eintrag pEintrag)
		{
			bool lAlt = mSelektionLäuft;
			mSelektionLäuft = true;
			try
			{
				mListeEinträge.SelectedIndex = -1;
				for (int i = 0; i < mListeEinträge.Items.Count; i++)
				{
					if (((NavigationsEintrag)mListeEinträge.Items[i]).Aufzählungstyp == pEintrag)
					{
						mListeEinträge.SelectedIndex = i;
						break;
					}
				}
			}
			finally
			{
				mSelektionLäuft = lAlt;
			}
		}

		/// <summary>
		/// Löst <see cref="ItemClick"/> für den Eintrag aus und macht ihn zum aktuellen, sofern der Behandler
		/// den Wechsel nicht abbricht; sonst wird die bisherige Auswahl wiederhergestellt.
		/// </summary>
		private void WähleEintrag(Gruppe pGruppe, Eintrag pEintrag, bool pErneutAuswählen)
		{
			bool lReSelektion = !pErneutAuswählen
				&& mAktuellerEintrag != null
				&& mAktuellerEintrag.Gruppe == pGruppe
				&& mAktuellerEintrag.Aufzählungstyp == pEintrag;

			var lArgumente = new ItemEventArgs(pEintrag, lReSelektion, () => LiefereZugriffsController(pGruppe));
			ItemClick?.Invoke(this, lArgumente);

			if (lArgumente.Cancel)
			{
				// Zurück zur bisherigen Auswahl.
				if (mAktuellerEintrag != null)
				{
					if (mAktuellerEintrag.Gruppe != mSelektierteGruppe)
					{
						ZeigeEinträge(mAktuellerEintrag.Gruppe);
					}
					SelektiereInListe(mAktuellerEintrag.Aufzählungstyp);
				}
				else
				{
					SelektiereInListe(Eintrag.Keiner);
				}

				return;
			}

			string lText = mAufbau.First(g => g.Item1 == pGruppe).Item3.First(e => e.Item1 == pEintrag).Item2;
			mAktuellerEintrag = new NavigationsEintrag(pGruppe, pEintrag, lText);
			SelektiereInListe(pEintrag);
		}

		/// <summary>
		/// Die Zugriffsrechte des angemeldeten Benutzers auf eine Gruppe (null = frei zugänglich).
		/// </summary>
		private IZugriffsController LiefereZugriffsController(Gruppe pGruppe)
		{
			IBenutzer lBenutzer = Kontext?.AngemeldeterBenutzer;
			if (lBenutzer == null)
			{
				return null;
			}

			switch (pGruppe)
			{
				case Gruppe.Projekte:
					return lBenutzer.ZugriffProjekte;
				case Gruppe.Adressen:
					return lBenutzer.ZugriffAdressen;
				case Gruppe.Verbindungen:
					return lBenutzer.ZugriffVerbindungen;
				case Gruppe.Mitarbeiter:
					return lBenutzer.ZugriffMitarbeiter;
				case Gruppe.Aktivitäten:
					return lBenutzer.ZugriffAktivitäten;
				case Gruppe.Rechnungswesen:
					return lBenutzer.ZugriffRechnungswesen;
				case Gruppe.Stammdaten:
					return lBenutzer.ZugriffStammdaten;
				default:
					return null;
			}
		}

		/// <summary>
		/// Die Schaltflächen der Gruppen sind so breit wie die Navigation.
		/// </summary>
		private void PasseKnopfBreiteAn()
		{
			foreach (Button lKnopf in mGruppenKnöpfe.Values)
			{
				lKnopf.Width = Math.Max(0, ClientSize.Width);
			}
		}

		/// <summary>
		/// Passt die Breite der Schaltflächen an.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (mGruppenKnöpfe != null)
			{
				PasseKnopfBreiteAn();
			}
		}
		#endregion Private Methoden

		#region Ereignishandler
		private void GruppenKnopf_Click(object sender, EventArgs e)
		{
			if (sender is Button lKnopf && lKnopf.Tag is Gruppe lGruppe)
			{
				SelektiereGruppe(lGruppe, false);
			}
		}

		private void ListeEinträge_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mSelektionLäuft || !(mListeEinträge.SelectedItem is NavigationsEintrag lEintrag))
			{
				return;
			}

			WähleEintrag(lEintrag.Gruppe, lEintrag.Aufzählungstyp, false);
		}

		private void ListeEinträge_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < mListeEinträge.Items.Count)
			{
				TextRenderer.DrawText(e.Graphics, mListeEinträge.Items[e.Index].ToString(), e.Font,
					new Rectangle(e.Bounds.X + 8, e.Bounds.Y, e.Bounds.Width - 8, e.Bounds.Height),
					e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			}
			e.DrawFocusRectangle();
		}
		#endregion Ereignishandler
	}
}
