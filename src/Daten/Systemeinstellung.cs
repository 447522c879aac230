using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Entität: eine Einstellung der Datenbank (Schlüssel und Wert als Text), z.B. die Datenbankversion
/// oder der Lizenzschlüssel.
/// </summary>
public class Systemeinstellung : IDatenObjekt
{
	/// <summary>
	/// Die ID (Schlüssel).
	/// </summary>
	public int ID { get; set; }

	/// <summary>
	/// Der Name der Einstellung.
	/// </summary>
	public string Schlüssel { get; set; }

	/// <summary>
	/// Der Wert der Einstellung als Text (null = nicht gesetzt).
	/// </summary>
	public string Wert { get; set; }
}
