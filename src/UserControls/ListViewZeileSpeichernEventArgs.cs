using System;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Ereignisdaten, wenn der Benutzer eine Zeile einer Liste geändert hat und sie gespeichert werden soll.
	/// Der Behandler speichert und meldet mit <see cref="DatenSindOK"/>, ob das gelungen ist.
	/// </summary>
	public class ListViewZeileSpeichernEventArgs : EventArgs
	{
		/// <summary>
		/// Erzeugt die Ereignisdaten für den geänderten Eintrag <paramref name="pSelektierterEintrag"/>.
		/// </summary>
		public ListViewZeileSpeichernEventArgs(object pSelektierterEintrag)
		{
			SelektierterEintrag = pSelektierterEintrag;
		}

		/// <summary>
		/// Der geänderte Eintrag (das Objekt der Zeile).
		/// </summary>
		public object SelektierterEintrag { get; }

		/// <summary>
		/// Setzt der Behandler auf true, wenn die Zeile gespeichert wurde.
		/// </summary>
		public bool DatenSindOK { get; set; }

		/// <summary>
		/// Der Fehler, wenn die Zeile nicht gespeichert werden konnte.
		/// </summary>
		public Exception FehlerFallsDatenNichtOK { get; set; }
	}
}
