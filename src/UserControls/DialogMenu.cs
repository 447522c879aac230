using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Infragistics.Win.UltraWinToolbars;
using AktionWert = Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces.ViewAktionAngefordertEventArgs.AktionWert;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Das Menü (Ribbon) eines Dialoges: bindet Aktionen an Werkzeuge des Toolbars-Managers, aktiviert nur die
	/// Werkzeuge der Aktionen, die die aktive Ansicht unterstützt und die lizenziert sind, und fordert beim
	/// Klick auf ein Werkzeug dessen Aktion im Namen von <see cref="QuelleFürAktionen"/> an.
	/// Der Dialog meldet das Menü mit <see cref="BasisDialog.FügeObservableHinzu"/> an.
	/// </summary>
	public class DialogMenu : IView
	{
		#region Member
		private readonly BasisDialog mDialog;
		private readonly UltraToolbarsManager mToolbarsManager;

		/// <summary>Die an eine Aktion gebundenen Werkzeuge.</summary>
		private readonly Dictionary<AktionWert, List<ToolBase>> mToolsJeAktion = new Dictionary<AktionWert, List<ToolBase>>();

		/// <summary>Die Aktion eines Werkzeugschlüssels (der Klick liefert die Instanz des Werkzeugs, der Schlüssel ist derselbe).</summary>
		private readonly Dictionary<string, AktionWert> mAktionJeToolKey = new Dictionary<string, AktionWert>();

		/// <summary>Die zuletzt erzeugte Werkzeugliste je Aktion (z.B. die Aktivitätstypen eines Popup-Menüs).</summary>
		private readonly Dictionary<AktionWert, AktionMitTools> mAktionenMitTools = new Dictionary<AktionWert, AktionMitTools>();

		/// <summary>Die Aktionen, die die aktive Ansicht unterstützt.</summary>
		private readonly HashSet<AktionWert> mGültigeAktionen = new HashSet<AktionWert>();

		/// <summary>Die Aktionen, die die Lizenz nicht erlaubt.</summary>
		private readonly HashSet<AktionWert> mUngültigeAktionen = new HashSet<AktionWert>();

		/// <summary>Aktionen des Moduls "Aktivitäten".</summary>
		private static readonly AktionWert[] mAktionenModulAktivitäten =
		{
			AktionWert.AktivitätenZuAdresse,
			AktionWert.AktivitätenZuProjekt,
			AktionWert.NeueAktivität,
			AktionWert.NeueAktivitätMitTyp,
		};

		/// <summary>Aktionen des Moduls "Rechnungswesen".</summary>
		private static readonly AktionWert[] mAktionenModulRechnungswesen =
		{
			AktionWert.RechnungsvorschlagErstellen,
			AktionWert.RechnungsvorschlagDrucken,
			AktionWert.RechnungErstellen,
			AktionWert.RechnungErstellenUndDrucken,
			AktionWert.RechnungErstellenKeinBetrag,
			AktionWert.RechnungspositionenBearbeiten,
			AktionWert.RechnungLöschen,
			AktionWert.RechnungDruckvorschau,
			AktionWert.RechnungDrucken,
			AktionWert.RechnungsberichtDefinitionAuswählen,
			AktionWert.AbrArchivdateienExport,
			AktionWert.InternAbrechnen,
			AktionWert.InternAbrechnenZurücksetzen,
			AktionWert.ZahlungseingangVerbuchen,
			AktionWert.EsrDatenEinlesen,
			AktionWert.VerbuchungenInFIBU,
			AktionWert.ERechnungErzeugen,
			AktionWert.MahnungAuslösen,
			AktionWert.MahnungDrucken,
			AktionWert.MahnungVersenden,
			AktionWert.MahnstatusZurücksetzen,
		};
		#endregion Member

		#region Ereignisse
		/// <summary>
		/// Wird ausgelöst, wenn ein Werkzeug mit gebundener Aktion angeklickt wurde. Quelle ist
		/// <see cref="QuelleFürAktionen"/> (oder das Menü selbst, solange keine Ansicht aktiv ist).
		/// </summary>
		public event AktionAngefordertEventHandler FordertAktionAn;
		#endregion Ereignisse

		#region Ctor
		/// <summary>
		/// Erzeugt das Menü des Dialoges <paramref name="pDialog"/> über den Werkzeugen von
		/// <paramref name="pToolbarsManager"/>.
		/// </summary>
		public DialogMenu(BasisDialog pDialog, UltraToolbarsManager pToolbarsManager)
		{
			mDialog = pDialog ?? throw new ArgumentNullException(nameof(pDialog));
			mToolbarsManager = pToolbarsManager ?? throw new ArgumentNullException(nameof(pToolbarsManager));
			mToolbarsManager.ToolClick += ToolbarsManager_ToolClick;
		}
		#endregion Ctor

		#region Eigenschaften
		/// <summary>
		/// Die Ansicht, für die die Aktionen der Werkzeuge angefordert werden (die Ansicht, die zuletzt ihre
		/// gültigen Aktionen gesetzt hat).
		/// </summary>
		public IView QuelleFürAktionen { get; set; }

		/// <summary>
		/// Der Kontext des Dialoges.
		/// </summary>
		public IKontext Kontext => mDialog.Kontext;

		/// <summary>
		/// Der Mauszeiger des Dialoges.
		/// </summary>
		public Cursor Mauszeiger
		{
			get { return mDialog.Cursor; }
			set { mDialog.Cursor = value; }
		}

		/// <summary>
		/// Das Fenster des Dialoges (Besitzer von Meldungen).
		/// </summary>
		public IntPtr Handle => mDialog.Handle;
		#endregion Eigenschaften

		#region Öffentliche Methoden
		/// <summary>
		/// Bindet die Aktion <paramref name="pAktion"/> an das Werkzeug <paramref name="pTool"/>. Ein fehlendes
		/// Werkzeug wird übergangen.
		/// </summary>
		public void FügeAktionEin(AktionWert pAktion, ToolBase pTool)
		{
			if (pTool == null)
			{
				return;
			}

			if (!mToolsJeAktion.TryGetValue(pAktion, out List<ToolBase> lTools))
			{
				lTools = new List<ToolBase>();
				mToolsJeAktion[pAktion] = lTools;
			}

			if (!lTools.Contains(pTool))
			{
				lTools.Add(pTool);
			}

			mAktionJeToolKey[pTool.Key] = pAktion;
			pTool.SharedProps.Enabled = IstAktionAktiv(pAktion);
		}

		/// <summary>
		/// Legt eine neue Werkzeugliste für die Aktion an (z.B. die Einträge eines Popup-Menüs, das bei
		/// jedem Öffnen neu aufgebaut wird). Die Werkzeuge der vorherigen Liste dieser Aktion werden gelöst.
		/// </summary>
		public AktionMitTools ErzeugeAktionMitTools(AktionWert pAktion)
		{
			if (mAktionenMitTools.TryGetValue(pAktion, out AktionMitTools lAlteListe))
			{
				foreach (ToolBase lTool in lAlteListe.Tools)
				{
					EntferneTool(pAktion, lTool);
				}
			}

			var lNeueListe = new AktionMitTools(this, pAktion);
			mAktionenMitTools[pAktion] = lNeueListe;
			return lNeueListe;
		}

		/// <summary>
		/// Merkt sich die Aktionen, die die Lizenz nicht erlaubt; ihre Werkzeuge bleiben deaktiviert.
		/// </summary>
		public void SetzeUngültigeAktionen(ILizenzInformation pLizenzInformation)
		{
			mUngültigeAktionen.Clear();
			if (pLizenzInformation != null)
			{
				if (!pLizenzInformation.ModulAktivitäten)
				{
					mUngültigeAktionen.UnionWith(mAktionenModulAktivitäten);
				}

				if (!pLizenzInformation.ModulRechnungswesen)
				{
					mUngültigeAktionen.UnionWith(mAktionenModulRechnungswesen);
				}
			}

			AktualisiereTools();
		}

		/// <summary>
		/// Setzt die Aktionen, die die aktive Ansicht unterstützt; alle anderen Werkzeuge werden deaktiviert.
		/// </summary>
		public void SetzeGültigeAktionen(IEnumerable<AktionWert> pGültigeAktionen)
		{
			mGültigeAktionen.Clear();
			if (pGültigeAktionen != null)
			{
				mGültigeAktionen.UnionWith(pGültigeAktionen);
			}

			AktualisiereTools();
		}

		/// <summary>
		/// Deaktiviert alle gebundenen Werkzeuge (keine Ansicht ist aktiv).
		/// </summary>
		public void DeaktiviereAktionen()
		{
			mGültigeAktionen.Clear();
			QuelleFürAktionen = null;
			AktualisiereTools();
		}

		/// <summary>
		/// Das Menü hat keine Liste; es liefert den selektierten Eintrag der Ansicht, für die es Aktionen
		/// anfordert.
		/// </summary>
		public T LiefereSelektiertenEintrag<T>()
		{
			return QuelleFürAktionen != null ? QuelleFürAktionen.LiefereSelektiertenEintrag<T>() : default(T);
		}
		#endregion Öffentliche Methoden

		#region Private Methoden
		/// <summary>
		/// True, wenn die aktive Ansicht oder der Dialog die Aktion unterstützt und die Lizenz sie erlaubt.
		/// </summary>
		private bool IstAktionAktiv(AktionWert pAktion)
		{
			return (mGültigeAktionen.Contains(pAktion) || Array.IndexOf(BasisDialog.DialogAktionen, pAktion) >= 0) && !mUngültigeAktionen.Contains(pAktion);
		}

		/// <summary>
		/// Setzt den Zustand aller gebundenen Werkzeuge.
		/// </summary>
		private void AktualisiereTools()
		{
			foreach (KeyValuePair<AktionWert, List<ToolBase>> lEintrag in mToolsJeAktion)
			{
				bool lAktiv = IstAktionAktiv(lEintrag.Key);
				foreach (ToolBase lTool in lEintrag.Value)
				{
					lTool.SharedProps.Enabled = lAktiv;
				}
			}
		}

		/// <summary>
		/// Löst ein Werkzeug von seiner Aktion.
		/// </summary>
		private void EntferneTool(AktionWert pAktion, ToolBase pTool)
		{
			if (mToolsJeAktion.TryGetValue(pAktion, out List<ToolBase> lTools))
			{
				lTools.Remove(pTool);
			}

			if (pTool.Key != null && mAktionJeToolKey.TryGetValue(pTool.Key, out AktionWert lAktion) && lAktion == pAktion)
			{
				mAktionJeToolKey.Remove(pTool.Key);
			}
		}

		/// <summary>
		/// Fordert die Aktion des angeklickten Werkzeuges an, sofern es gebunden und aktiv ist.
		/// </summary>
		private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			if (e?.Tool?.Key == null || !mAktionJeToolKey.TryGetValue(e.Tool.Key, out AktionWert lAktion))
			{
				return;
			}

			if (!IstAktionAktiv(lAktion))
			{
				return;
			}

			FordertAktionAn?.Invoke(QuelleFürAktionen ?? this, new ViewAktionAngefordertEventArgs(lAktion) { Parameter = e.Tool.SharedProps.Tag });
		}
		#endregion Private Methoden

		#region AktionMitTools
		/// <summary>
		/// Eine Aktion mit einer veränderlichen Liste von Werkzeugen (z.B. je Aktivitätstyp ein Eintrag in
		/// einem Popup-Menü). Jedes hinzugefügte Werkzeug fordert beim Klick die Aktion an.
		/// </summary>
		public class AktionMitTools
		{
			private readonly DialogMenu mMenu;
			private readonly List<ToolBase> mTools = new List<ToolBase>();

			internal AktionMitTools(DialogMenu pMenu, AktionWert pAktion)
			{
				mMenu = pMenu;
				Aktion = pAktion;
			}

			/// <summary>
			/// Die Aktion der Werkzeuge.
			/// </summary>
			public AktionWert Aktion { get; }

			/// <summary>
			/// Die Werkzeuge dieser Liste.
			/// </summary>
			internal IEnumerable<ToolBase> Tools => mTools;

			/// <summary>
			/// Bindet das Werkzeug an die Aktion.
			/// </summary>
			public void FügeToolHinzu(ToolBase pTool)
			{
				if (pTool == null || mTools.Contains(pTool))
				{
					return;
				}

				mTools.Add(pTool);
				mMenu.FügeAktionEin(Aktion, pTool);
			}
		}
		#endregion AktionMitTools
	}
}
