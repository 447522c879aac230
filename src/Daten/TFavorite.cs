using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Entität: eine Tätigkeit, die ein Mitarbeiter zu seinen Favoriten hinzugefügt hat.
/// </summary>
public class TFavorite : IDatenObjekt
{
	/// <summary>
	/// Die ID (Schlüssel).
	/// </summary>
	public int ID { get; set; }

	/// <summary>
	/// Der Mitarbeiter, dem der Favorit gehört.
	/// </summary>
	public int MitarbeiterID { get; set; }

	/// <summary>
	/// Die Tätigkeit (<see cref="TActivity"/>).
	/// </summary>
	public int TätigkeitID { get; set; }

	/// <summary>
	/// Die Bezeichnung des Favoriten (zu Beginn die der Tätigkeit).
	/// </summary>
	public string StrDesignation { get; set; }

	/// <summary>
	/// Die Reihenfolge in der Favoritenliste.
	/// </summary>
	public int LSortOrder { get; set; }
}
