using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using KontextDatenT = Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.WinUI.KontextDatenT;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Erzeugt Arbeitskontexte (<see cref="IKontext"/>) auf die Datenbank eines Mandanten.
/// Ein Kontext verbindet sich erst beim ersten Zugriff und schliesst die Verbindung mit Dispose.
/// </summary>
public static class KontextFactory
{
	/// <summary>
	/// Erzeugt einen Kontext auf die Datenbank der Kontextdaten mit ihrem angemeldeten Benutzer.
	/// </summary>
	public static IKontext Neu(KontextDatenT pKontextDaten)
	{
		return Neu(pKontextDaten, false);
	}

	/// <summary>
	/// Erzeugt einen Kontext auf die Datenbank der Kontextdaten mit ihrem angemeldeten Benutzer.
	/// </summary>
	/// <param name="pKontextDaten">Verbindung und angemeldeter Benutzer.</param>
	/// <param name="pNurLesen">true: der Kontext wird nur zum Lesen verwendet (Speichern nicht möglich).</param>
	public static IKontext Neu(KontextDatenT pKontextDaten, bool pNurLesen)
	{
		return new Kontext(pKontextDaten.ConnectionString, pKontextDaten.AngemeldeterBenutzerID, pNurLesen);
	}

	/// <summary>
	/// Erzeugt einen Kontext ohne angemeldeten Benutzer auf die Datenbank des Connection-Strings.
	/// </summary>
	/// <param name="pConnectionString">Der Connection-String der Datenbank.</param>
	/// <param name="pNurLesen">true: der Kontext wird nur zum Lesen verwendet (Speichern nicht möglich).</param>
	public static IKontext Neu(string pConnectionString, bool pNurLesen)
	{
		return new Kontext(pConnectionString, null, pNurLesen);
	}
}
