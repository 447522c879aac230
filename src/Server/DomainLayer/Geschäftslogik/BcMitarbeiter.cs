using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Npgsql;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Die Mitarbeiter und ihre Anmeldung.
/// </summary>
public static class BcMitarbeiter
{
	/// <summary>
	/// Liefert den Benutzer mit dem Anmeldenamen (ohne Beachtung der Gross-/Kleinschreibung) oder null.
	/// </summary>
	/// <param name="pKontext">Der Kontext.</param>
	/// <param name="pLoginName">Der Anmeldename.</param>
	/// <param name="pMussAktivSein">true: ein ausgetretener Mitarbeiter wird nicht geliefert (null).</param>
	public static IBenutzer Liefere(IKontext pKontext, string pLoginName, bool pMussAktivSein)
	{
		if (string.IsNullOrEmpty(pLoginName)) return null;
		var lKontext = (Kontext)pKontext;
		var lMitarbeiter = lKontext.GenerischerSpeicher.LiefereWo<Mitarbeiter>(nameof(Mitarbeiter.LoginName), pLoginName).FirstOrDefault();
		if (lMitarbeiter == null || (pMussAktivSein && Benutzer.IstMitarbeiterAusgetreten(lMitarbeiter)))
			return null;
		return new Benutzer(lKontext, lMitarbeiter);
	}

	/// <summary>
	/// Liefert die Daten des Mitarbeiters mit der ID oder null (Änderungen werden mit dem Speicher des Kontexts geschrieben).
	/// </summary>
	public static Mitarbeiter Liefere(IKontext pKontext, int pID)
	{
		return pKontext.Speicher.Liefere<Mitarbeiter>(pID);
	}

	/// <summary>
	/// Liefert die Benutzer mit dem Status.
	/// </summary>
	public static List<IBenutzer> Liefere(IKontext pKontext, MitarbeiterStatus.Konstanten pStatus)
	{
		var lKontext = (Kontext)pKontext;
		return lKontext.GenerischerSpeicher.LiefereAlle<Mitarbeiter>()
			.Where(m => pStatus == MitarbeiterStatus.Konstanten.Alle || (pStatus == MitarbeiterStatus.Konstanten.Aktiv) != Benutzer.IstMitarbeiterAusgetreten(m))
			.Select(m => (IBenutzer)new Benutzer(lKontext, m))
			.ToList();
	}

	/// <summary>
	/// Liefert die Anzahl der aktiven (nicht ausgetretenen) Mitarbeiter.
	/// </summary>
	public static int LiefereAnzahlAktiveMitarbeiter(IKontext pKontext)
	{
		return pKontext.Speicher.LiefereAlle<Mitarbeiter>().Count(m => !Benutzer.IstMitarbeiterAusgetreten(m));
	}

	/// <summary>
	/// Liefert den Benutzer einer Notfallanmeldung (Lizenzschlüssel als Passwort): zuerst einen aktiven Administrator.
	/// </summary>
	public static IBenutzer LiefereNotfallBenutzer(IKontext pKontext, string pLoginName)
	{
		var lAktive = Liefere(pKontext, MitarbeiterStatus.Konstanten.Aktiv);
		return Liefere(pKontext, pLoginName, true) ?? lAktive.FirstOrDefault(b => b.Berechtigungen.Administrator) ?? lAktive.FirstOrDefault();
	}

	/// <summary>
	/// Prüft eine Anmeldung direkt in der Tabelle der Mitarbeiter (ohne Entitäten, z.B. vor einem Update der Datenbank).
	/// </summary>
	/// <param name="pLoginName">Der Anmeldename.</param>
	/// <param name="pPasswort">Das Passwort.</param>
	/// <param name="pPasswortPrüfen">true: das Passwort wird geprüft; false: der Benutzer ist schon anders authentifiziert,
	/// es genügt, dass es ihn gibt.</param>
	/// <param name="pConnectionString">Der Connection-String der Datenbank.</param>
	public static bool PrüfeLoginOhneORMZugriff(string pLoginName, string pPasswort, bool pPasswortPrüfen, string pConnectionString)
	{
		using (var lVerbindung = Speicher.ÖffneVerbindung(pConnectionString))
		using (var lBefehl = new NpgsqlCommand(
			"SELECT " + DatenbankSchema.Bezeichner(nameof(Mitarbeiter.PasswortHash)) + " FROM " + DatenbankSchema.Tabelle(typeof(Mitarbeiter))
			+ " WHERE lower(" + DatenbankSchema.Bezeichner(nameof(Mitarbeiter.LoginName)) + ") = lower(@p0)", lVerbindung))
		{
			lBefehl.Parameters.AddWithValue("p0", pLoginName ?? string.Empty);
			using (var lLeser = lBefehl.ExecuteReader())
			{
				if (!lLeser.Read()) return false;
				if (!pPasswortPrüfen) return true;
				return Benutzer.PasstPasswort(lLeser.IsDBNull(0) ? null : lLeser.GetString(0), pPasswort);
			}
		}
	}
}
