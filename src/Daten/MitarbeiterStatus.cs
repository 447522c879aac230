namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Status eines Mitarbeiters (aktiv oder ausgetreten), abgeleitet aus seinem Austrittsdatum.
/// </summary>
public class MitarbeiterStatus
{
	/// <summary>
	/// Die Auswahl der Mitarbeiter nach Status.
	/// </summary>
	public enum Konstanten
	{
		/// <summary>Mitarbeiter ohne Austrittsdatum oder mit einem Austrittsdatum in der Zukunft.</summary>
		Aktiv,
		/// <summary>Mitarbeiter mit einem Austrittsdatum in der Vergangenheit.</summary>
		Ausgetreten,
		/// <summary>Alle Mitarbeiter.</summary>
		Alle
	}
}
