using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Entität: eine Aktivität (Aufgabe oder Termin).
/// </summary>
public class Aktivität : IDatenObjekt
{
	/// <summary>
	/// Die ID (Schlüssel).
	/// </summary>
	public int ID { get; set; }

	/// <summary>
	/// Die Bezeichnung.
	/// </summary>
	public string Bezeichnung { get; set; }

	/// <summary>
	/// Der Aktivitätstyp.
	/// </summary>
	public int AktivitaetstypID { get; set; }

	/// <summary>
	/// Der zuständige Mitarbeiter.
	/// </summary>
	public int? MitarbeiterID { get; set; }

	/// <summary>
	/// Beginn (Termin) bzw. Fälligkeit (Aufgabe).
	/// </summary>
	public System.DateTime? Beginn { get; set; }

	/// <summary>
	/// Ende eines Termins.
	/// </summary>
	public System.DateTime? Ende { get; set; }

	/// <summary>
	/// Ist die Aktivität erledigt?
	/// </summary>
	public bool Erledigt { get; set; }

	/// <summary>Zeitpunkt der Erinnerung (null = keine).</summary>
	public System.DateTime? Erinnerung { get; set; }
}
