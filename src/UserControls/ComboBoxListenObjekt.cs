using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Auswahlliste für Objekte (z.B. Mandanten). Die Daten werden mit <see cref="_Daten"/> als Liste
	/// übergeben; angezeigt wird <see cref="IListenObjekt.DisplayMember"/> (sonst ToString), geliefert wird
	/// <see cref="IListenObjekt.Instanz"/> (sonst das Objekt selbst). Wird <see cref="_Daten"/> ein Typ
	/// zugewiesen, merkt sich die Liste nur den Typ ihrer Einträge.
	/// </summary>
	public class ComboBoxListenObjekt : ComboBox, ISupportInitialize
	{
		#region Typen
		/// <summary>
		/// Ein Eintrag der Liste.
		/// </summary>
		private sealed class Element
		{
			public Element(object pObjekt)
			{
				Objekt = pObjekt;
			}

			public object Objekt { get; }

			public object Instanz => Objekt is IListenObjekt lListenObjekt && lListenObjekt.Instanz != null ? lListenObjekt.Instanz : Objekt;

			public override string ToString()
			{
				if (Objekt is IListenObjekt lListenObjekt)
				{
					return lListenObjekt.DisplayMember ?? string.Empty;
				}

				return Objekt?.ToString() ?? string.Empty;
			}
		}
		#endregion Typen

		#region Member
		private object mDaten;
		private bool mInitialisierungLäuft;
		private readonly UltraGridLayout mDisplayLayout = new UltraGridLayout();
		#endregion Member

		#region Ereignisse
		/// <summary>
		/// Wird vor dem Aufklappen der Liste ausgelöst (Cancel verhindert das Aufklappen); die Daten können
		/// hier nachgeladen werden.
		/// </summary>
		public event CancelEventHandler BeforeDropDown;
		#endregion Ereignisse

		#region Eigenschaften
		/// <summary>
		/// Die Daten der Liste: eine Liste von Objekten (wird sofort angezeigt) oder ein Typ (Typ der Einträge).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object _Daten
		{
			get { return mDaten; }
			set
			{
				mDaten = value;
				if (value is IEnumerable && !(value is string))
				{
					DataBind();
				}
			}
		}

		/// <summary>
		/// Die Instanz des gewählten Eintrags (null, wenn keiner gewählt ist). Beim Setzen wird der Eintrag mit
		/// dieser Instanz (oder diesem Objekt) gewählt.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object _SelektierteInstanz
		{
			get { return (base.SelectedItem as Element)?.Instanz; }
			set { WähleEintrag(lElement => Equals(lElement.Instanz, value) || Equals(lElement.Objekt, value)); }
		}

		/// <summary>
		/// False: sobald es Einträge gibt, ist immer einer gewählt.
		/// </summary>
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean AllowNull { get; set; } = DefaultableBoolean.Default;

		/// <summary>
		/// True: nur Einträge der Liste sind erlaubt (die Liste ist dann nicht frei editierbar).
		/// </summary>
		[DefaultValue(false)]
		public bool LimitToList { get; set; }

		/// <summary>
		/// Wie Vorschläge beim Tippen gefiltert werden.
		/// </summary>
		public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }

		/// <summary>
		/// Das Layout der Spalten der aufgeklappten Liste.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraGridLayout DisplayLayout => mDisplayLayout;

		/// <summary>
		/// Name der angezeigten Eigenschaft (die Liste zeigt immer <see cref="IListenObjekt.DisplayMember"/>).
		/// </summary>
		[DefaultValue("")]
		public new string DisplayMember { get; set; } = string.Empty;

		/// <summary>
		/// Name der gelieferten Eigenschaft (die Liste liefert immer <see cref="IListenObjekt.Instanz"/>).
		/// </summary>
		[DefaultValue("")]
		public new string ValueMember { get; set; } = string.Empty;

		/// <summary>
		/// Der gewählte Eintrag (das übergebene Objekt).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new object SelectedItem
		{
			get { return (base.SelectedItem as Element)?.Objekt; }
			set { WähleEintrag(lElement => Equals(lElement.Objekt, value)); }
		}

		/// <summary>
		/// Der Wert des gewählten Eintrags (seine Instanz).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new object SelectedValue
		{
			get { return _SelektierteInstanz; }
			set { _SelektierteInstanz = value; }
		}
		#endregion Eigenschaften

		#region Methoden
		/// <summary>
		/// Füllt die Liste aus <see cref="_Daten"/>. Die bisherige Auswahl bleibt erhalten, wenn ihr Objekt
		/// noch in der Liste ist; sonst wird (wenn <see cref="AllowNull"/> False ist) der erste Eintrag gewählt.
		/// </summary>
		public void DataBind()
		{
			object lBisherigeAuswahl = SelectedItem;

			BeginUpdate();
			try
			{
				Items.Clear();
				if (mDaten is IEnumerable lDaten && !(mDaten is string))
				{
					foreach (object lObjekt in lDaten)
					{
						if (lObjekt != null)
						{
							Items.Add(new Element(lObjekt));
						}
					}
				}
			}
			finally
			{
				EndUpdate();
			}

			if (lBisherigeAuswahl != null)
			{
				SelectedItem = lBisherigeAuswahl;
			}

			WähleErstenEintragFallsNötig();
		}

		/// <summary>
		/// Wählt den ersten Eintrag, auf den <paramref name="pPasst"/> zutrifft; trifft es auf keinen zu, wird
		/// keiner gewählt.
		/// </summary>
		private void WähleEintrag(Func<Element, bool> pPasst)
		{
			for (int i = 0; i < Items.Count; i++)
			{
				if (pPasst((Element)Items[i]))
				{
					SelectedIndex = i;
					return;
				}
			}

			SelectedIndex = -1;
		}

		/// <summary>
		/// Wählt den ersten Eintrag, wenn keiner gewählt ist und keine leere Auswahl erlaubt ist.
		/// </summary>
		private void WähleErstenEintragFallsNötig()
		{
			if (!mInitialisierungLäuft && AllowNull == DefaultableBoolean.False && SelectedIndex < 0 && Items.Count > 0)
			{
				SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Löst <see cref="BeforeDropDown"/> aus; wird das Aufklappen abgebrochen, bleibt die Liste zu.
		/// </summary>
		protected override void OnDropDown(EventArgs e)
		{
			var lArgumente = new CancelEventArgs();
			BeforeDropDown?.Invoke(this, lArgumente);
			if (lArgumente.Cancel)
			{
				BeginInvoke(new Action(() => DroppedDown = false));
				return;
			}

			base.OnDropDown(e);
		}

		/// <summary>
		/// Mit <see cref="LimitToList"/> wird ein getippter Text, der keinem Eintrag entspricht, beim
		/// Verlassen verworfen.
		/// </summary>
		protected override void OnValidating(CancelEventArgs e)
		{
			if (LimitToList && DropDownStyle != ComboBoxStyle.DropDownList && Text.Length > 0)
			{
				int lIndex = FindStringExact(Text);
				if (lIndex >= 0)
				{
					SelectedIndex = lIndex;
				}
				else if (SelectedIndex >= 0)
				{
					Text = Items[SelectedIndex].ToString();
				}
			}

			base.OnValidating(e);
		}

		void ISupportInitialize.BeginInit()
		{
			mInitialisierungLäuft = true;
		}

		void ISupportInitialize.EndInit()
		{
			mInitialisierungLäuft = false;
			WähleErstenEintragFallsNötig();
		}
		#endregion Methoden
	}
}
