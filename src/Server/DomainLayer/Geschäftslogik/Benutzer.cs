using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Ein Benutzer: ein Mitarbeiter mit seinen Berechtigungen und Einstellungen. Änderungen, die der Benutzer
/// selbst vornimmt (Anmelden, Favoriten), schreibt er sofort über einen eigenen Kontext.
/// </summary>
internal class Benutzer : IBenutzer
{
	/// <summary>
	/// Zugriff auf einen Bereich; zurzeit darf jeder Benutzer jeden Bereich lesen.
	/// </summary>
	private class Zugriff : IZugriffsController
	{
		public bool Lesen => true;
	}

	private static readonly IZugriffsController mLesezugriff = new Zugriff();
	private readonly string mConnectionString;
	private BerechtigungsAdapter mBerechtigungen;

	/// <summary>
	/// Erzeugt den Benutzer zu den Daten eines Mitarbeiters, die im Kontext geladen wurden.
	/// </summary>
	public Benutzer(Kontext pKontext, Mitarbeiter pMitarbeiter)
	{
		mConnectionString = pKontext.ConnectionString;
		MitarbeiterDaten = pMitarbeiter ?? throw new ArgumentNullException(nameof(pMitarbeiter));
	}

	/// <summary>
	/// Liefert den Hashwert (SHA-256, hexadezimal) eines Passworts.
	/// </summary>
	internal static string BildeHash(string pPasswort)
	{
		using (var lSha = SHA256.Create())
			return string.Concat(lSha.ComputeHash(Encoding.UTF8.GetBytes(pPasswort ?? string.Empty)).Select(b => b.ToString("x2")));
	}

	/// <summary>
	/// Passt ein Passwort zum gespeicherten Hashwert? Ohne Hashwert muss das Passwort leer sein, sonst
	/// muss sein Hashwert (ohne Beachtung der Gross-/Kleinschreibung) gleich sein.
	/// </summary>
	internal static bool PasstPasswort(string pPasswortHash, string pPasswort)
	{
		if (string.IsNullOrEmpty(pPasswortHash))
			return string.IsNullOrEmpty(pPasswort);
		return string.Equals(pPasswortHash, BildeHash(pPasswort), StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// Ist ein Mitarbeiter ausgetreten (Austrittsdatum vor heute)?
	/// </summary>
	internal static bool IstMitarbeiterAusgetreten(Mitarbeiter pMitarbeiter)
	{
		return pMitarbeiter.DtExitDate.HasValue && pMitarbeiter.DtExitDate.Value.Date < DateTime.Today;
	}

	/// <inheritdoc/>
	public IZugriffsController ZugriffProjekte => mLesezugriff;
	/// <inheritdoc/>
	public IZugriffsController ZugriffAdressen => mLesezugriff;
	/// <inheritdoc/>
	public IZugriffsController ZugriffVerbindungen => mLesezugriff;
	/// <inheritdoc/>
	public IZugriffsController ZugriffMitarbeiter => mLesezugriff;
	/// <inheritdoc/>
	public IZugriffsController ZugriffAktivitäten => mLesezugriff;
	/// <inheritdoc/>
	public IZugriffsController ZugriffRechnungswesen => mLesezugriff;
	/// <inheritdoc/>
	public IZugriffsController ZugriffStammdaten => mLesezugriff;

	/// <inheritdoc/>
	public string LoginName => MitarbeiterDaten.LoginName;
	/// <inheritdoc/>
	public bool IstAusgetreten => IstMitarbeiterAusgetreten(MitarbeiterDaten);
	/// <inheritdoc/>
	public bool AutoLoginAktiviert => MitarbeiterDaten.AutoLoginAktiviert;
	/// <inheritdoc/>
	public int ID => MitarbeiterDaten.ID;
	/// <inheritdoc/>
	public int OutlookAbgleichIntervallInMinuten => MitarbeiterDaten.OutlookAbgleichIntervallInMinuten;
	/// <inheritdoc/>
	public bool OutlookAufgabenAbgleichen => MitarbeiterDaten.OutlookAufgabenAbgleichen;
	/// <inheritdoc/>
	public bool OutlookTermineAbgleichen => MitarbeiterDaten.OutlookTermineAbgleichen;
	/// <inheritdoc/>
	public string OutlookAufgabenAbweichenderOrdner => MitarbeiterDaten.OutlookAufgabenAbweichenderOrdner;
	/// <inheritdoc/>
	public string OutlookTermineAbweichenderOrdner => MitarbeiterDaten.OutlookTermineAbweichenderOrdner;
	/// <inheritdoc/>
	public string KulturSprache => MitarbeiterDaten.KulturSprache;
	/// <inheritdoc/>
	public Mitarbeiter MitarbeiterDaten { get; }

	/// <inheritdoc/>
	public bool IstAnWindowsAngemeldeterBenutzer =>
		string.Equals(MitarbeiterDaten.WindowsBenutzer, Environment.UserName, StringComparison.OrdinalIgnoreCase);

	/// <inheritdoc/>
	public string GanzerName
	{
		get
		{
			string lName = ((MitarbeiterDaten.Vorname ?? "") + " " + (MitarbeiterDaten.Nachname ?? "")).Trim();
			return lName.Length > 0 ? lName : LoginName;
		}
	}

	/// <inheritdoc/>
	public BerechtigungsAdapter Berechtigungen => mBerechtigungen ??= new BerechtigungsAdapter(MitarbeiterDaten.Flags);

	/// <inheritdoc/>
	public bool PrüfePasswort(string pPasswort) => PasstPasswort(MitarbeiterDaten.PasswortHash, pPasswort);

	/// <inheritdoc/>
	public void Anmelden() => SetzeAngemeldet(true);

	/// <inheritdoc/>
	public void Abmelden() => SetzeAngemeldet(false);

	/// <inheritdoc/>
	public void LöscheFavorit(TFavorite pFavorit)
	{
		if (pFavorit == null) return;
		using (var lSpeicher = new Speicher(mConnectionString, false))
		{
			var lFavorit = lSpeicher.Liefere<TFavorite>(pFavorit.ID);
			if (lFavorit == null || lFavorit.MitarbeiterID != ID) return;
			lSpeicher.Lösche(lFavorit);
			lSpeicher.Speichere(true);
		}
	}

	/// <inheritdoc/>
	public void FügeFavoritHinzu(TActivity pTätigkeit)
	{
		if (pTätigkeit == null) return;
		using (var lSpeicher = new Speicher(mConnectionString, false))
		{
			var lFavoriten = lSpeicher.LiefereWo<TFavorite>(nameof(TFavorite.MitarbeiterID), ID);
			if (lFavoriten.Any(f => f.TätigkeitID == pTätigkeit.ID)) return;
			lSpeicher.Merke(new TFavorite
			{
				MitarbeiterID = ID,
				TätigkeitID = pTätigkeit.ID,
				StrDesignation = pTätigkeit.StrDesignation,
				LSortOrder = lFavoriten.Count == 0 ? 1 : lFavoriten.Max(f => f.LSortOrder) + 1
			});
			lSpeicher.Speichere(true);
		}
	}

	private void SetzeAngemeldet(bool pAngemeldet)
	{
		MitarbeiterDaten.IstAngemeldet = pAngemeldet;
		using (var lSpeicher = new Speicher(mConnectionString, false))
		{
			var lMitarbeiter = lSpeicher.Liefere<Mitarbeiter>(ID);
			if (lMitarbeiter == null) return;
			lMitarbeiter.IstAngemeldet = pAngemeldet;
			lSpeicher.Speichere(true);
		}
	}
}
