using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Entität: eine Tätigkeit (Stammdaten), auf die Leistungen erfasst werden und die ein Mitarbeiter
/// zu seinen Favoriten hinzufügen kann.
/// </summary>
public class TActivity : IDatenObjekt
{
	/// <summary>
	/// Die ID (Schlüssel).
	/// </summary>
	public int ID { get; set; }

	/// <summary>
	/// Die Bezeichnung der Tätigkeit.
	/// </summary>
	public string StrDesignation { get; set; }
}
