namespace Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

/// <summary>
/// Kennzeichnet eine Entität der Datenbank. Jede Entität hat eine öffentliche ID-Eigenschaft
/// (int oder Guid), die der generische Speicher als Schlüssel verwendet.
/// </summary>
public interface IDatenObjekt
{
}
