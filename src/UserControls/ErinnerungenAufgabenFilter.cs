using System;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Der Filter der Aufgaben, an die erinnert werden muss: offene Aufgaben des angemeldeten Benutzers,
	/// deren Erinnerungszeit gekommen ist.
	/// </summary>
	public class ErinnerungenAufgabenFilter : IDisposable
	{
		private IKontext mKontext;

		/// <summary>
		/// Verbindet den Filter mit dem Kontext (dessen angemeldeter Benutzer gilt); die Elternansicht
		/// <paramref name="pElternView"/> braucht der Filter nicht.
		/// </summary>
		public void Aktivieren(IKontext pKontext, IView pElternView)
		{
			mKontext = pKontext;
		}

		/// <summary>
		/// Liefert die Filterkriterien der fälligen Aufgaben.
		/// </summary>
		public Filterkriterien LiefereFilterKriterien()
		{
			return new Filterkriterien { MitarbeiterID = mKontext.AngemeldeterBenutzer.ID, NurUnerledigte = true, Klassifizierung = 1, ErinnerungBis = DateTime.Now };
		}

		/// <summary>
		/// Löst den Filter vom Kontext (der Kontext gehört dem Aufrufer).
		/// </summary>
		public void Dispose()
		{
			mKontext = null;
		}
	}
}
