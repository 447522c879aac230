using System.Drawing;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Entität: ein Aktivitätstyp (Stammdaten), z.B. "Rückruf" als Aufgabe oder "Besprechung" als Termin.
/// </summary>
public class Aktivitaetstyp : IDatenObjekt
{
	/// <summary>
	/// Die ID (Schlüssel).
	/// </summary>
	public int AktivitaetstypID { get; set; }

	/// <summary>
	/// Die Bezeichnung.
	/// </summary>
	public string Bezeichnung { get; set; }

	/// <summary>
	/// Die Nummer der Klassifizierung (<see cref="AktivitätstypKlassifizierung"/>).
	/// </summary>
	public int Klassifizierung { get; set; }

	/// <summary>
	/// Die Reihenfolge in Auswahllisten.
	/// </summary>
	public int Sortierung { get; set; }

	/// <summary>
	/// Ist der Aktivitätstyp nicht mehr aktuell (wird nicht mehr angeboten)?
	/// </summary>
	public bool Inaktiv { get; set; }

	/// <summary>
	/// Die Klassifizierung des Aktivitätstyps.
	/// </summary>
	public AktivitätstypKlassifizierung AktivitätstypKlassifizierung => AktivitätstypKlassifizierung.Liefere(Klassifizierung);

	/// <summary>
	/// Das kleine Bild der Klassifizierung.
	/// </summary>
	public Image AktivitätstypKlassifizierungBildKlein => AktivitätstypKlassifizierung.BildKlein;
}
