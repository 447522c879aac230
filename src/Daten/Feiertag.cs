using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Entität: ein Feiertag eines Feiertagskalenders.
/// </summary>
public class Feiertag : IDatenObjekt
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
	/// Der Feiertagskalender, zu dem der Feiertag gehört.
	/// </summary>
	public int FeiertagskalenderID { get; set; }

	/// <summary>
	/// Das Datum des Feiertags.
	/// </summary>
	public System.DateTime Datum { get; set; }
}
