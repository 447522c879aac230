using System.Collections.Generic;
using System.Drawing;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Die Klassifizierung eines Aktivitätstyps (Aufgabe, Termin, …) mit ihren Bildern.
/// Die Bilder setzt das Programm (DatenObjektBilder), da diese Assembly keine Bilder enthält.
/// </summary>
public class AktivitätstypKlassifizierung
{
	private static readonly Dictionary<int, AktivitätstypKlassifizierung> mKlassifizierungen = new Dictionary<int, AktivitätstypKlassifizierung>
	{
		{ 1, new AktivitätstypKlassifizierung(1, "Aufgabe") },
		{ 2, new AktivitätstypKlassifizierung(2, "Termin") },
	};

	private AktivitätstypKlassifizierung(int pNummer, string pBezeichnung)
	{
		Nummer = pNummer;
		Bezeichnung = pBezeichnung;
	}

	/// <summary>
	/// Alle Klassifizierungen.
	/// </summary>
	public static IEnumerable<AktivitätstypKlassifizierung> Alle => mKlassifizierungen.Values;

	/// <summary>
	/// Liefert die Klassifizierung mit der Nummer (unbekannte Nummern: die Aufgabe).
	/// </summary>
	public static AktivitätstypKlassifizierung Liefere(int pNummer)
	{
		return mKlassifizierungen.TryGetValue(pNummer, out var lKlassifizierung) ? lKlassifizierung : mKlassifizierungen[1];
	}

	/// <summary>
	/// Die Nummer der Klassifizierung (so in der Datenbank gespeichert).
	/// </summary>
	public int Nummer { get; }

	/// <summary>
	/// Die Bezeichnung.
	/// </summary>
	public string Bezeichnung { get; }

	/// <summary>
	/// Das kleine Bild (16x16).
	/// </summary>
	public Image BildKlein { get; set; }

	/// <summary>
	/// Das grosse Bild (32x32).
	/// </summary>
	public Image BildGross { get; set; }
}
