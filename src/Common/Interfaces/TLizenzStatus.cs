namespace Cytanex.TimeSafeLeistungserfassung.Common.Interfaces
{
	/// <summary>
	/// Ergebnis der Lizenzprüfung.
	/// </summary>
	public enum TLizenzStatus
	{
		/// <summary>Der Lizenzschlüssel fehlt oder ist ungültig.</summary>
		LizenzFehlerhaft = 0,
		/// <summary>Die Lizenz ist abgelaufen.</summary>
		LizenzZeitÜberschritten = 1,
		/// <summary>Die Lizenz ist gültig.</summary>
		Gültig = 2,
	}
}
