using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces
{
	/// <summary>
	/// Eine Ansicht des Arbeitsbereichs des Hauptfensters (z.B. eine Liste von Projekten), erzeugt von der
	/// ArbeitsbereichViewFactory. Die Ansicht beobachtet den Dialog, der sie enthält
	/// (<see cref="FügeObservableHinzu"/>), und führt die von ihm angeforderten Aktionen aus, solange sie
	/// aktiv ist.
	/// </summary>
	public interface IArbeitsbereichView : IView
	{
		/// <summary>
		/// Der Controller der Objekte, die die Ansicht verwaltet (Typ und Detail-Dialog).
		/// </summary>
		IGuiController GuiController { get; }

		/// <summary>
		/// Ist die Ansicht die aktive Ansicht des Arbeitsbereichs? Eine aktive Ansicht meldet dem Dialog
		/// ihre gültigen Aktionen und führt angeforderte Aktionen aus.
		/// </summary>
		bool IstAktiv { get; set; }

		/// <summary>
		/// Sind die Daten der Ansicht gültig, so dass zu einer anderen Ansicht gewechselt werden darf?
		/// </summary>
		bool SindDatenGültig { get; }

		/// <summary>
		/// Das Control der Ansicht, das in den Arbeitsbereich eingefügt wird.
		/// </summary>
		Control Control { get; }

		/// <summary>
		/// Setzt den Fokus auf die Ansicht.
		/// </summary>
		void SetzeFokus();

		/// <summary>
		/// Lädt die Daten der Ansicht neu.
		/// </summary>
		void Aktualisiere();

		/// <summary>
		/// Die Ansicht beobachtet <paramref name="pObservable"/>: von ihm angeforderte Aktionen führt sie aus.
		/// </summary>
		void FügeObservableHinzu(IView pObservable);

		/// <summary>
		/// Aktiviert die Ansicht im Container <paramref name="pContainer"/>; der Kontext ist der des Containers.
		/// </summary>
		void Aktivieren(IView pContainer);

		/// <summary>
		/// Aktiviert die Ansicht mit dem Kontext <paramref name="pKontext"/> im Container <paramref name="pContainer"/>.
		/// </summary>
		void Aktivieren(IKontext pKontext, IView pContainer);

		/// <summary>
		/// Deaktiviert die Ansicht: sie beobachtet nichts mehr und gibt ihre Daten frei.
		/// </summary>
		void DeAktivieren();
	}
}
