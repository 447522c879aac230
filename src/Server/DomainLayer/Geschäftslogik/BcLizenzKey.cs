using System;
using Cytanex.Lizenzserver;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Npgsql;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Der Lizenzschlüssel einer Datenbank: er ist in ihren Systemeinstellungen gespeichert; geprüft wird er
/// vom Lizenzserver. Ohne gültigen Schlüssel ist die Lizenz fehlerhaft.
/// </summary>
public static class BcLizenzKey
{
	/// <summary>
	/// Liefert die Lizenz der Datenbank des Connection-Strings.
	/// </summary>
	/// <param name="pConnectionString">Der Connection-String der Datenbank.</param>
	/// <param name="pBeimLizenzserverPrüfen">true: der Schlüssel wird beim Lizenzserver geprüft.</param>
	public static ILizenzInformation LiefereLizenzInformation(string pConnectionString, bool pBeimLizenzserverPrüfen)
	{
		using (var lKontext = new Kontext(pConnectionString, null, true))
			return LiefereLizenzInformation(lKontext, pBeimLizenzserverPrüfen);
	}

	/// <summary>
	/// Liefert die Lizenz der Datenbank des Kontexts.
	/// </summary>
	/// <param name="pKontext">Der Kontext.</param>
	/// <param name="pBeimLizenzserverPrüfen">true: der Schlüssel wird beim Lizenzserver geprüft.</param>
	public static ILizenzInformation LiefereLizenzInformation(IKontext pKontext, bool pBeimLizenzserverPrüfen)
	{
		var lKontext = (Kontext)pKontext;
		string lKey = lKontext.LiefereEinstellung(Systemeinstellungsschlüssel.Lizenzschlüssel);
		string lKundenName = lKontext.LiefereEinstellung(Systemeinstellungsschlüssel.Kundenname);
		if (string.IsNullOrEmpty(lKundenName))
			lKundenName = new NpgsqlConnectionStringBuilder(lKontext.ConnectionString).Database;

		var lLizenz = new LizenzInformation
		{
			Key = lKey,
			KundenName = lKundenName,
			LizenzStatus = TLizenzStatus.LizenzFehlerhaft,
			KaufVariante = TKaufVariante.Normal,
			GültigBis = DateTime.MinValue,
		};

		// Gültig ist nur ein Schlüssel, den der Lizenzserver bestätigt; ohne Prüfung beim Server bleibt die
		// Lizenz fehlerhaft, da sich ein Schlüssel hier nicht selbst ausweist.
		if (!string.IsNullOrEmpty(lKey) && pBeimLizenzserverPrüfen && LizenzserverDienst.Prüfe(lKey, lKundenName).Gültig)
			lLizenz.LizenzStatus = TLizenzStatus.Gültig;
		return lLizenz;
	}

	/// <summary>
	/// Aktiviert einen Schlüssel beim Lizenzserver und speichert ihn, wenn der Server ihn annimmt.
	/// </summary>
	public static LizenzserverAntwort Aktiviere(IKontext pKontext, string pKey)
	{
		var lKontext = (Kontext)pKontext;
		var lAntwort = LizenzserverDienst.Aktiviere(pKey, pKontext.Lizenz.KundenName);
		if (lAntwort.Gültig)
		{
			lKontext.SetzeEinstellung(Systemeinstellungsschlüssel.Lizenzschlüssel, pKey);
			lKontext.GenerischerSpeicher.Speichere(true);
		}
		return lAntwort;
	}
}
