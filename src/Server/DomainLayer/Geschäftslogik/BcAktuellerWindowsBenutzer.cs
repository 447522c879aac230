using System;
using System.Linq;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Der am Betriebssystem angemeldete Benutzer und der Mitarbeiter, der zu ihm gehört.
/// </summary>
public static class BcAktuellerWindowsBenutzer
{
	/// <summary>
	/// Schlägt einen Anmeldenamen vor: den des Mitarbeiters des Betriebssystem-Benutzers, sonst dessen Namen.
	/// </summary>
	public static string LiefereVorschlagLoginName(IKontext pKontext)
	{
		return LiefereTimeSafeBenutzer(pKontext)?.LoginName ?? Environment.UserName;
	}

	/// <summary>
	/// Liefert den Mitarbeiter, dessen Betriebssystem-Benutzer (oder Anmeldename) der angemeldete
	/// Betriebssystem-Benutzer ist, oder null.
	/// </summary>
	public static IBenutzer LiefereTimeSafeBenutzer(IKontext pKontext)
	{
		var lKontext = (Kontext)pKontext;
		string lName = Environment.UserName;
		var lMitarbeiter = lKontext.GenerischerSpeicher.LiefereWo<Mitarbeiter>(nameof(Mitarbeiter.WindowsBenutzer), lName).FirstOrDefault()
			?? lKontext.GenerischerSpeicher.LiefereWo<Mitarbeiter>(nameof(Mitarbeiter.LoginName), lName).FirstOrDefault();
		return lMitarbeiter == null ? null : new Benutzer(lKontext, lMitarbeiter);
	}
}
