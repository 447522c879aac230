using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;
using AktionWert = Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces.ViewAktionAngefordertEventArgs.AktionWert;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Die generische Liste des Arbeitsbereichs: zeigt die Zeilen der Entität <typeparamref name="TEntität"/>
	/// aus dem Kontext in einem Grid, lädt sie bei <see cref="Aktualisiere"/> neu, filtert sie auf den Text
	/// des Suchfelds und führt die allgemeinen Aktionen aus (Aktualisieren, Eigenschaften im generischen
	/// Detail-Dialog, Löschen, Alles markieren und die "Neu"-Aktion, die ihre Entität nennt).
	/// </summary>
	public class ListenView<TEntität> : UserControl, IArbeitsbereichView
		where TEntität : class, IDatenObjekt, new()
	{
		private readonly DataGridView mGrid;
		private readonly AktionWert? mNeuAktion;
		private readonly AktionWert? mNeuMitTypAktion;
		private readonly Action<TEntität, object> mSetzeTyp;
		private readonly List<IView> mObservables = new List<IView>();

		/// <summary>
		/// Weitere "Neu"-Aktionen der Liste, die einen Datensatz einer anderen Entität erfassen (Aktion und Entität).
		/// </summary>
		protected readonly Dictionary<AktionWert, Type> mWeitereNeuAktionen = new Dictionary<AktionWert, Type>();

		private IKontext mKontext;
		private IView mContainer;
		private List<TEntität> mAlleZeilen = new List<TEntität>();
		private string mSuchText = string.Empty;
		private bool mIstAktiv;

		/// <summary>
		/// Erzeugt die Liste; <paramref name="pNeuAktion"/> ist die Aktion, die einen neuen Datensatz der
		/// Entität erfasst (null: keine); <paramref name="pNeuMitTypAktion"/> erfasst einen mit dem gewählten Typ
		/// (dem Wert der Aktion), den <paramref name="pSetzeTyp"/> in den neuen Datensatz überträgt.
		/// </summary>
		protected ListenView(AktionWert? pNeuAktion, AktionWert? pNeuMitTypAktion = null, Action<TEntität, object> pSetzeTyp = null)
		{
			mNeuAktion = pNeuAktion;
			mNeuMitTypAktion = pNeuMitTypAktion;
			mSetzeTyp = pSetzeTyp;

			mGrid = new DataGridView
			{
				Dock = DockStyle.Fill,
				ReadOnly = true,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				AutoGenerateColumns = true,
				MultiSelect = true,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells,
				RowHeadersVisible = false,
				BackgroundColor = System.Drawing.SystemColors.Window,
			};
			mGrid.CellDoubleClick += mGrid_CellDoubleClick;
			mGrid.DataError += (sender, e) => e.ThrowException = false;
			// Nur die gespeicherten Werte (keine Bilder oder Objekte) erhalten eine sichtbare Spalte.
			mGrid.ColumnAdded += (sender, e) => e.Column.Visible = Daten.EntitätsInfo.LiefereSpalten(typeof(TEntität)).Any(p => p.Name == e.Column.DataPropertyName);
			Controls.Add(mGrid);
			Name = GetType().Name;
		}

		#region IView

		public event AktionAngefordertEventHandler FordertAktionAn;

		public IKontext Kontext => mKontext ?? mContainer?.Kontext;

		public Cursor Mauszeiger
		{
			get => Cursor;
			set => Cursor = value;
		}

		public T LiefereSelektiertenEintrag<T>()
		{
			TEntität lEintrag = LiefereSelektierteEinträge().FirstOrDefault();
			return lEintrag is T lTreffer ? lTreffer : default(T);
		}

		#endregion

		#region IArbeitsbereichView

		/// <summary>
		/// Ein Controller für den aktuellen Kontext (null ohne Kontext); er hält nur Kontext und Typ und wird
		/// daher bei jedem Zugriff neu erzeugt.
		/// </summary>
		public IGuiController GuiController
		{
			get
			{
				IKontext lKontext = Kontext;
				return lKontext == null ? null : new GuiController(lKontext, typeof(TEntität));
			}
		}

		public bool IstAktiv
		{
			get => mIstAktiv;
			set
			{
				mIstAktiv = value;
				if (mIstAktiv)
				{
					(mContainer as BasisDialog)?.SetzeGültigeAktionen(this, LiefereGültigeAktionen());
				}
			}
		}

		/// <summary>
		/// Die Liste bearbeitet keine Daten selbst, ihre Daten sind immer gültig.
		/// </summary>
		public bool SindDatenGültig => true;

		public Control Control => this;

		public void SetzeFokus()
		{
			mGrid.Focus();
		}

		public void Aktualisiere()
		{
			LadeDaten();
		}

		public void FügeObservableHinzu(IView pObservable)
		{
			if (pObservable == null || mObservables.Contains(pObservable))
			{
				return;
			}

			pObservable.FordertAktionAn += ObservableHatAktionAngefordert;
			mObservables.Add(pObservable);
		}

		public void Aktivieren(IView pContainer)
		{
			Aktivieren(null, pContainer);
		}

		public void Aktivieren(IKontext pKontext, IView pContainer)
		{
			mKontext = pKontext;
			mContainer = pContainer;
			LadeDaten();
		}

		public void DeAktivieren()
		{
			foreach (IView lObservable in mObservables)
			{
				lObservable.FordertAktionAn -= ObservableHatAktionAngefordert;
			}

			mObservables.Clear();
			mIstAktiv = false;
			mGrid.DataSource = null;
			mAlleZeilen = new List<TEntität>();
			mKontext = null;
			mContainer = null;
		}

		#endregion

		/// <summary>
		/// Die Aktionen, die diese Liste ausführt.
		/// </summary>
		protected virtual List<AktionWert> LiefereGültigeAktionen()
		{
			var lAktionen = new List<AktionWert>
			{
				AktionWert.Aktualisieren,
				AktionWert.Eigenschaften,
				AktionWert.Löschen,
				AktionWert.AllesMarkieren,
			};
			if (mNeuAktion.HasValue)
			{
				lAktionen.Add(mNeuAktion.Value);
			}
			if (mNeuMitTypAktion.HasValue)
			{
				lAktionen.Add(mNeuMitTypAktion.Value);
			}
			lAktionen.AddRange(mWeitereNeuAktionen.Keys);

			return lAktionen;
		}

		/// <summary>
		/// Führt eine vom Dialog (Menü, Suchfeld) angeforderte Aktion aus, wenn die Liste aktiv ist.
		/// </summary>
		private void ObservableHatAktionAngefordert(IView pQuelle, ViewAktionAngefordertEventArgs pParameter)
		{
			if (!mIstAktiv || pParameter.AktionAbbrechen)
			{
				return;
			}

			switch (pParameter.Aktion)
			{
				case AktionWert.Aktualisieren:
					if (pQuelle is SucheTimeSafeSearchCH)
					{
						mSuchText = pQuelle.LiefereSelektiertenEintrag<string>() ?? string.Empty;
						ZeigeZeilen();
					}
					else
					{
						LadeDaten();
					}

					break;
				case AktionWert.Eigenschaften:
					ZeigeEigenschaften();
					break;
				case AktionWert.Löschen:
					LöscheSelektierteZeilen();
					break;
				case AktionWert.AllesMarkieren:
					mGrid.SelectAll();
					break;
				default:
					bool lMitTyp = pParameter.Aktion == mNeuMitTypAktion && pParameter.Parameter != null;
					if (lMitTyp || pParameter.Aktion == mNeuAktion)
					{
						var lNeu = new TEntität();
						if (lMitTyp)
						{
							mSetzeTyp(lNeu, pParameter.Parameter);
						}
						GuiController?.ZeigeDetail(lNeu, this, true, true);
					}
					else if (mWeitereNeuAktionen.TryGetValue(pParameter.Aktion, out Type lTyp) && Kontext != null)
					{
						new GuiController(Kontext, lTyp).ZeigeDetail((IDatenObjekt)Activator.CreateInstance(lTyp), this, true, true);
					}

					break;
			}
		}

		/// <summary>
		/// Lädt alle Zeilen der Entität aus dem Kontext und zeigt die zum Suchtext passenden an.
		/// </summary>
		private void LadeDaten()
		{
			IKontext lKontext = Kontext;
			if (lKontext == null)
			{
				return;
			}

			mAlleZeilen = lKontext.Speicher.LiefereAlle<TEntität>();
			ZeigeZeilen();
		}

		/// <summary>
		/// Zeigt die Zeilen, die den Suchtext (ohne Beachtung der Gross-/Kleinschreibung) in einer ihrer
		/// angezeigten Spalten enthalten; ein leerer Suchtext zeigt alle Zeilen. Der Suchtext ist schon getrimmt
		/// (<see cref="SucheTimeSafeSearchCH.Suchbegriff"/>).
		/// </summary>
		private void ZeigeZeilen()
		{
			List<TEntität> lZeilen = mAlleZeilen;
			if (!string.IsNullOrWhiteSpace(mSuchText))
			{
				PropertyInfo[] lEigenschaften = Daten.EntitätsInfo.LiefereSpalten(typeof(TEntität)).ToArray();
				lZeilen = mAlleZeilen.Where(lZeile => EnthältText(lZeile, lEigenschaften, mSuchText)).ToList();
			}

			mGrid.DataSource = null;
			mGrid.DataSource = lZeilen;
		}

		/// <summary>
		/// True, wenn der Wert einer der (nicht indizierten) Eigenschaften <paramref name="pEigenschaften"/>
		/// der Zeile den Text enthält; Listen werden übergangen.
		/// </summary>
		private static bool EnthältText(TEntität pZeile, PropertyInfo[] pEigenschaften, string pText)
		{
			foreach (PropertyInfo lEigenschaft in pEigenschaften)
			{
				object lWert = lEigenschaft.GetValue(pZeile);
				if (lWert != null && !(lWert is IEnumerable && !(lWert is string))
					&& Convert.ToString(lWert).IndexOf(pText, StringComparison.CurrentCultureIgnoreCase) >= 0)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Die selektierten Zeilen (bei keiner Selektion die aktuelle Zeile).
		/// </summary>
		private List<TEntität> LiefereSelektierteEinträge()
		{
			List<TEntität> lEinträge = mGrid.SelectedRows.Cast<DataGridViewRow>()
				.OrderBy(lZeile => lZeile.Index)
				.Select(lZeile => lZeile.DataBoundItem as TEntität)
				.Where(lEintrag => lEintrag != null)
				.ToList();
			if (lEinträge.Count == 0 && mGrid.CurrentRow?.DataBoundItem is TEntität lAktuelle)
			{
				lEinträge.Add(lAktuelle);
			}

			return lEinträge;
		}

		private void ZeigeEigenschaften()
		{
			TEntität lEintrag = LiefereSelektierteEinträge().FirstOrDefault();
			if (lEintrag != null)
			{
				GuiController?.ZeigeDetail(lEintrag, this, true, false);
			}
		}

		private void LöscheSelektierteZeilen()
		{
			List<TEntität> lEinträge = LiefereSelektierteEinträge();
			IKontext lKontext = Kontext;
			if (lEinträge.Count == 0 || lKontext == null)
			{
				return;
			}

			string lFrage = lEinträge.Count == 1
				? "Soll der selektierte Datensatz gelöscht werden?"
				: string.Format("Sollen die {0} selektierten Datensätze gelöscht werden?", lEinträge.Count);
			if (Meldungen.ZeigeJaNeinMeldung(this, lFrage) != MsgBoxJaNeinAntwort.Ja)
			{
				return;
			}

			foreach (TEntität lEintrag in lEinträge)
			{
				lKontext.Speicher.Lösche(lEintrag);
			}

			lKontext.Speicher.Speichere(true);
			LadeDaten();
		}

		private void mGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				ZeigeEigenschaften();
			}
		}
	}
}
