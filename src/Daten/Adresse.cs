using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Entität: eine Adresse.
/// </summary>
public class Adresse : IDatenObjekt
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
	/// Strasse und Hausnummer.
	/// </summary>
	public string Strasse { get; set; }

	/// <summary>
	/// Die Postleitzahl.
	/// </summary>
	public string PLZ { get; set; }

	/// <summary>
	/// Der Ort.
	/// </summary>
	public string Ort { get; set; }
}
