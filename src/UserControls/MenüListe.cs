using System.ComponentModel;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Gemeinsame Basis der Listen im Menü des Hauptfensters (Favoriten, zuletzt verwendete Tätigkeiten): ihr
	/// Kontextmenü als Ansicht und der Container, dessen Kontext sie verwendet.
	/// </summary>
	public abstract class MenüListe : UserControl, IView
	{
		private protected readonly KontextMenüView mMenuZuView;
		private IView mContainer;

		protected MenüListe()
		{
			mMenuZuView = new KontextMenüView(this);
		}

		public event AktionAngefordertEventHandler FordertAktionAn;

		/// <summary>
		/// Das Kontextmenü der Liste als Ansicht; der Dialog meldet es mit FügeObservableHinzu an.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IView MenuZuView => mMenuZuView;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IKontext Kontext => mContainer?.Kontext;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Cursor Mauszeiger
		{
			get => Cursor;
			set => Cursor = value;
		}

		/// <summary>
		/// Verbindet die Liste mit dem Container, dessen Kontext sie verwendet.
		/// </summary>
		public void Aktivieren(IView pContainer)
		{
			mContainer = pContainer;
		}

		public abstract T LiefereSelektiertenEintrag<T>();
	}
}
