using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces
{
	/// <summary>
	/// Eine Ansicht (Dialog, Arbeitsbereich, Menü, Liste) des View-Frameworks. Ansichten fordern Aktionen
	/// über <see cref="FordertAktionAn"/> an; der übergeordnete Dialog führt sie aus oder reicht sie weiter.
	/// Eine Ansicht ist zugleich Besitzerfenster von Meldungen (<see cref="IWin32Window"/>).
	/// </summary>
	public interface IView : IWin32Window
	{
		/// <summary>
		/// Der Kontext (Datenbankzugriff, angemeldeter Benutzer, Lizenz), mit dem die Ansicht arbeitet.
		/// </summary>
		IKontext Kontext { get; }

		/// <summary>
		/// Mauszeiger der Ansicht (z.B. Sanduhr während längerer Arbeiten).
		/// </summary>
		Cursor Mauszeiger { get; set; }

		/// <summary>
		/// Liefert den in der Ansicht selektierten Eintrag als <typeparamref name="T"/> oder den
		/// Standardwert, wenn nichts oder ein Eintrag anderen Typs selektiert ist.
		/// </summary>
		T LiefereSelektiertenEintrag<T>();

		/// <summary>
		/// Wird ausgelöst, wenn die Ansicht die Ausführung einer Aktion anfordert.
		/// </summary>
		event AktionAngefordertEventHandler FordertAktionAn;
	}
}
