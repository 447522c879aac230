using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Entität: Spesen eines Mitarbeiters.
/// </summary>
public class Spesen : IDatenObjekt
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
	/// Der Mitarbeiter.
	/// </summary>
	public int? MitarbeiterID { get; set; }

	/// <summary>
	/// Das Datum.
	/// </summary>
	public System.DateTime? Datum { get; set; }

	/// <summary>
	/// Der Betrag.
	/// </summary>
	public decimal Betrag { get; set; }
}
