namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Welche verbundenen Daten mit einer Liste mitgeladen werden.
/// </summary>
public enum IncludeTabelle
{
	/// <summary>Keine verbundenen Daten.</summary>
	Keine = 0,
}
