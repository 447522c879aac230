using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Entität: eine Materialart.
/// </summary>
public class MaterialArt : IDatenObjekt
{
	/// <summary>
	/// Die ID (Schlüssel).
	/// </summary>
	public int ID { get; set; }

	/// <summary>
	/// Die Bezeichnung.
	/// </summary>
	public string Bezeichnung { get; set; }
}
