using System;
using System.Threading;
using KontextDatenT = Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.WinUI.KontextDatenT;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Der Abgleich der Aufgaben und Termine des angemeldeten Mitarbeiters mit Outlook.
/// </summary>
public static class OutlookAbgleich
{
	private static volatile bool mAbgleichAktiv;

	/// <summary>
	/// Ist der Abgleich eingeschaltet?
	/// </summary>
	public static bool IstAbgleichAktiv => mAbgleichAktiv;

	/// <summary>
	/// Schaltet den Abgleich ein oder aus; ein laufender Abgleich endet nach dem aktuellen Schritt.
	/// </summary>
	public static void SetzeOutlookAbgleich(bool pAktiv)
	{
		mAbgleichAktiv = pAktiv;
	}

	/// <summary>
	/// Startet den Abgleich nach der Verzögerung in einem eigenen Thread (Issue 8: Outlook).
	/// </summary>
	public static Thread StarteAsynchron(KontextDatenT pKontextDaten, int pStartVerzögerungInMs, SynchronizationContext pSynchronisationsKontext)
	{
		throw new NotImplementedException();
	}
}
