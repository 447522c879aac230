using System;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces
{
	/// <summary>
	/// Controller der Objekte eines Typs: kennt den Typ und zeigt ein Objekt im Detail-Dialog an.
	/// </summary>
	public interface IGuiController : IDisposable
	{
		/// <summary>
		/// Der Typ der Objekte, die dieser Controller verwaltet.
		/// </summary>
		Type TypVerwalteteObjekte { get; }

		/// <summary>
		/// Hat der Typ einen Detail-Dialog?
		/// </summary>
		bool HatDetailDialog { get; }

		/// <summary>
		/// Zeigt <paramref name="pDatenObjekt"/> im Detail-Dialog an und speichert es, wenn der Benutzer
		/// mit OK bestätigt.
		/// </summary>
		/// <param name="pDatenObjekt">Das anzuzeigende Objekt.</param>
		/// <param name="pView">Die Ansicht, die nach dem Speichern aktualisiert wird (oder null).</param>
		/// <param name="pInEigenemKontext">true, wenn der Controller der einer Ansicht ist und das Objekt
		/// in deren Kontext bearbeitet wird.</param>
		/// <param name="pIstNeu">true, wenn das Objekt neu ist (noch nicht in der Datenbank).</param>
		void ZeigeDetail(IDatenObjekt pDatenObjekt, IArbeitsbereichView pView, bool pInEigenemKontext, bool pIstNeu);
	}
}
