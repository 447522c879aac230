namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Resources
{
	/// <summary>
	/// Leere Klasse; sie besteht nur als Ziel des Alias ResourcesGlobale.
	/// </summary>
	internal class Globale
	{
	}
}
