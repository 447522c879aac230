using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Entität: eine Verbindung (Kommunikation: Telefonat, E-Mail, Brief …).
/// </summary>
public class Verbindung : IDatenObjekt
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
	/// Der Verbindungstyp.
	/// </summary>
	public System.Guid VerbindungstypGuidID { get; set; }

	/// <summary>
	/// Das Datum der Verbindung.
	/// </summary>
	public System.DateTime? Datum { get; set; }
}
