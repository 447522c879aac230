using System;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Entität: ein Verbindungstyp (Art einer Kommunikation, z.B. Telefonat oder E-Mail).
/// </summary>
public class Verbindungstyp : IDatenObjekt
{
	/// <summary>
	/// Die ID (Schlüssel).
	/// </summary>
	public Guid GuidID { get; set; }

	/// <summary>
	/// Die Bezeichnung.
	/// </summary>
	public string Bezeichnung { get; set; }

	/// <summary>
	/// Die Reihenfolge in Auswahllisten.
	/// </summary>
	public int Sortierung { get; set; }

	/// <summary>
	/// Ist der Verbindungstyp nicht mehr aktuell (wird nicht mehr angeboten)?
	/// </summary>
	public bool Inaktiv { get; set; }
}
