using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Das Kontextmenü einer Liste als eigene Ansicht (<c>MenuZuView</c>): ein Klick auf einen Eintrag fordert
	/// dessen Aktion im Namen der Liste an, so dass der Dialog die Liste als Quelle sieht.
	/// </summary>
	internal class KontextMenüView : IView
	{
		private readonly Control mBesitzer;
		private readonly IView mBesitzerView;

		/// <summary>
		/// Erzeugt das Kontextmenü der Liste <paramref name="pBesitzer"/>.
		/// </summary>
		public KontextMenüView(Control pBesitzer)
		{
			mBesitzer = pBesitzer;
			mBesitzerView = pBesitzer as IView;
			Menü = new ContextMenuStrip();
		}

		public event AktionAngefordertEventHandler FordertAktionAn;

		/// <summary>
		/// Das Menü, das der Liste als Kontextmenü zugewiesen wird.
		/// </summary>
		public ContextMenuStrip Menü { get; }

		public System.IntPtr Handle => mBesitzer.Handle;

		public IKontext Kontext => mBesitzerView?.Kontext;

		public Cursor Mauszeiger
		{
			get => mBesitzer.Cursor;
			set => mBesitzer.Cursor = value;
		}

		public T LiefereSelektiertenEintrag<T>()
		{
			return mBesitzerView != null ? mBesitzerView.LiefereSelektiertenEintrag<T>() : default(T);
		}

		/// <summary>
		/// Fügt einen Menüeintrag hinzu, der die Aktion <paramref name="pAktion"/> anfordert.
		/// </summary>
		public void FügeEintragHinzu(string pText, ViewAktionAngefordertEventArgs.AktionWert pAktion)
		{
			Menü.Items.Add(pText, null, (sender, e) =>
				FordertAktionAn?.Invoke(mBesitzerView, new ViewAktionAngefordertEventArgs(pAktion)));
		}
	}
}
