using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Ein Arbeitskontext auf eine Datenbank: Speicher, Systemeinstellungen, Lizenz und angemeldeter Benutzer.
/// Systemeinstellungen, Lizenz und Benutzer werden beim ersten Zugriff gelesen.
/// </summary>
internal class Kontext : IKontext
{
	private readonly Speicher mSpeicher;
	private int? mAngemeldeterBenutzerID;
	private IBenutzer mAngemeldeterBenutzer;
	private bool mBenutzerGelesen;
	private SystemEinstellungen mSystemEinstellungen;
	private ILizenzInformation mLizenz;

	/// <summary>
	/// Erzeugt den Kontext.
	/// </summary>
	/// <param name="pConnectionString">Der Connection-String der Datenbank.</param>
	/// <param name="pAngemeldeterBenutzerID">Die ID des angemeldeten Mitarbeiters oder null.</param>
	/// <param name="pNurLesen">true: der Kontext wird nur zum Lesen verwendet (Speichern nicht möglich).</param>
	public Kontext(string pConnectionString, int? pAngemeldeterBenutzerID, bool pNurLesen)
	{
		ConnectionString = pConnectionString;
		mAngemeldeterBenutzerID = pAngemeldeterBenutzerID;
		mSpeicher = new Speicher(pConnectionString, pNurLesen);
	}

	/// <summary>
	/// Der Connection-String der Datenbank.
	/// </summary>
	public string ConnectionString { get; }

	/// <summary>
	/// Der Speicher mit seinen internen Zugriffen.
	/// </summary>
	internal Speicher GenerischerSpeicher => mSpeicher;

	/// <inheritdoc/>
	public ISpeicher Speicher => mSpeicher;

	/// <inheritdoc/>
	public ILizenzInformation Lizenz => mLizenz ??= LizenzDerTests ?? BcLizenzKey.LiefereLizenzInformation(this, true);

	/// <summary>Nur für Tests (InternalsVisibleTo "Tests"): die Lizenz aller Kontexte, solange gesetzt.</summary>
	internal static ILizenzInformation LizenzDerTests { get; set; }

	/// <inheritdoc/>
	public IBenutzer AngemeldeterBenutzer
	{
		get
		{
			if (!mBenutzerGelesen)
			{
				mBenutzerGelesen = true;
				if (mAngemeldeterBenutzerID.HasValue)
				{
					var lMitarbeiter = mSpeicher.Liefere<Mitarbeiter>(mAngemeldeterBenutzerID.Value);
					mAngemeldeterBenutzer = lMitarbeiter == null ? null : new Benutzer(this, lMitarbeiter);
				}
			}
			return mAngemeldeterBenutzer;
		}
		set
		{
			mBenutzerGelesen = true;
			mAngemeldeterBenutzer = value;
		}
	}

	/// <inheritdoc/>
	public SystemEinstellungen SystemEinstellungen => mSystemEinstellungen ??= LiesSystemEinstellungen();

	/// <inheritdoc/>
	public void Aktualisiere()
	{
		mSystemEinstellungen = null;
		mLizenz = null;
		mSpeicher.Vergiss();
		// Der angemeldete Benutzer wird beim nächsten Zugriff neu gelesen.
		if (mBenutzerGelesen)
			mAngemeldeterBenutzerID = mAngemeldeterBenutzer?.ID;
		mAngemeldeterBenutzer = null;
		mBenutzerGelesen = false;
	}

	/// <summary>
	/// Liefert den Wert einer Systemeinstellung (null = nicht gesetzt).
	/// </summary>
	internal string LiefereEinstellung(string pSchlüssel)
	{
		return mSpeicher.LiefereSystemeinstellung(pSchlüssel)?.Wert;
	}

	/// <summary>
	/// Setzt den Wert einer Systemeinstellung (geschrieben mit dem nächsten Speichern).
	/// </summary>
	internal void SetzeEinstellung(string pSchlüssel, string pWert)
	{
		var lEinstellung = mSpeicher.LiefereSystemeinstellung(pSchlüssel);
		if (lEinstellung == null)
		{
			lEinstellung = new Systemeinstellung { Schlüssel = pSchlüssel };
			mSpeicher.Merke(lEinstellung);
		}
		lEinstellung.Wert = pWert;
		mSystemEinstellungen = null;
	}

	/// <summary>
	/// Schliesst die Verbindung zur Datenbank.
	/// </summary>
	public void Dispose()
	{
		mSpeicher.Dispose();
	}

	private SystemEinstellungen LiesSystemEinstellungen()
	{
		var lWerte = mSpeicher.LiefereAlle<Systemeinstellung>()
			.Where(e => e.Schlüssel != null)
			.GroupBy(e => e.Schlüssel)
			.ToDictionary(g => g.Key, g => g.First().Wert);
		int? Zahl(string pSchlüssel) =>
			lWerte.TryGetValue(pSchlüssel, out var lWert) && int.TryParse(lWert, NumberStyles.Integer, CultureInfo.InvariantCulture, out var lZahl) ? lZahl : (int?)null;
		string Text(string pSchlüssel) => lWerte.TryGetValue(pSchlüssel, out var lWert) ? lWert : null;

		return new SystemEinstellungen
		{
			AktuelleDbVersion = (DbVersionv38Kompatibel)(Zahl(Systemeinstellungsschlüssel.DbVersion) ?? BcDBUpdates.AktuelleDbVersion),
			AktuelleDbVersionAb2012 = Zahl(Systemeinstellungsschlüssel.DbVersionAb2012),
			PendenzenprüfungIntervallInMinuten = Zahl(Systemeinstellungsschlüssel.PendenzenprüfungIntervallInMinuten) ?? 5,
			ErinnereAnDatenbankSicherung = string.Equals(Text(Systemeinstellungsschlüssel.ErinnereAnDatenbankSicherung), bool.TrueString, StringComparison.OrdinalIgnoreCase),
			AnzahlTageFürDatenbanksicherungsIntervall = Zahl(Systemeinstellungsschlüssel.AnzahlTageFürDatenbanksicherungsIntervall),
			AuthProviderMicrosoftEntraAnwendungsID = Text(Systemeinstellungsschlüssel.AuthProviderMicrosoftEntraAnwendungsID),
			AuthProvider = Text(Systemeinstellungsschlüssel.Authentifizierung),
		};
	}
}
