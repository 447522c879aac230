using System;
using System.Linq;
using System.Threading;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex4.Common.Logging;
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
	/// Startet den Abgleich nach der Verzögerung in einem eigenen Thread (endet mit dem Abgleich).
	/// </summary>
	public static Thread StarteAsynchron(KontextDatenT pKontextDaten, int pStartVerzögerungInMs, SynchronizationContext pSynchronisationsKontext)
	{
		string lConnectionString = pKontextDaten.ConnectionString;
		int? lBenutzerID = pKontextDaten.AngemeldeterBenutzerID;
		var lThread = new Thread(() =>
		{
			Thread.Sleep(pStartVerzögerungInMs);
			if (!mAbgleichAktiv) return;
			try
			{
				using (IKontext lKontext = new Kontext(lConnectionString, lBenutzerID, true))
					GleicheAb(lKontext);
			}
			catch (Exception ex)
			{
				LogFactory.Neu(typeof(OutlookAbgleich)).Log(Level.Info, "Outlook-Abgleich fehlgeschlagen: {0}", ex);
			}
		}) { IsBackground = true, Name = "OutlookAbgleich" };
		lThread.Start();
		return lThread;
	}

	/// <summary>
	/// Schreibt die offenen Aufgaben und Termine des angemeldeten Mitarbeiters in seine Outlook-Ordner.
	/// </summary>
	internal static void GleicheAb(IKontext pKontext)
	{
		IBenutzer lBenutzer = pKontext.AngemeldeterBenutzer;
		var lAblage = OutlookApplikation.Neu;
		if (lBenutzer.OutlookAufgabenAbgleichen)
			Schreibe(pKontext, lAblage, lBenutzer.OutlookAufgabenAbweichenderOrdner, Outlook.Ablage.Aufgaben, 1);
		if (lBenutzer.OutlookTermineAbgleichen)
			Schreibe(pKontext, lAblage, lBenutzer.OutlookTermineAbweichenderOrdner, Outlook.Ablage.Kalender, 2);
	}

	/// <summary>
	/// Ersetzt die Elemente von TimeSafe im Ordner durch die offenen Aktivitäten der Klassifizierung.
	/// </summary>
	private static void Schreibe(IKontext pKontext, Outlook.Ablage pAblage, string pOrdner, string pStandardOrdner, int pKlassifizierung)
	{
		string lOrdner = string.IsNullOrWhiteSpace(pOrdner) ? pStandardOrdner : pOrdner;
		var lFilter = new Filterkriterien { MitarbeiterID = pKontext.AngemeldeterBenutzer.ID, NurUnerledigte = true, Klassifizierung = pKlassifizierung };
		var lAktivitäten = BcAktivität.Liefere(pKontext, lFilter, default(IncludeTabelle)).Cast<Aktivität>().ToList();
		foreach (string lID in pAblage.LiefereIDs(lOrdner).Where(i => i.StartsWith("TimeSafe-")).Except(lAktivitäten.Select(a => "TimeSafe-" + a.ID)))
			pAblage.Lösche(lOrdner, lID);
		foreach (Aktivität lAktivität in lAktivitäten)
			pAblage.Schreibe(lOrdner, "TimeSafe-" + lAktivität.ID, pKlassifizierung == 2, lAktivität.Bezeichnung, lAktivität.Beginn, lAktivität.Ende);
	}
}
