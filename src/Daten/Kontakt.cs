using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Entität: eine Kontaktperson, wahlweise mit einer Adresse.
/// </summary>
public class Kontakt : IDatenObjekt
{
	/// <summary>
	/// Die ID (Schlüssel).
	/// </summary>
	public int ID { get; set; }

	/// <summary>
	/// Der Vorname.
	/// </summary>
	public string Vorname { get; set; }

	/// <summary>
	/// Der Nachname.
	/// </summary>
	public string Nachname { get; set; }

	/// <summary>
	/// Die Adresse des Kontakts.
	/// </summary>
	public int? AdresseID { get; set; }
}
