namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Gemeinsame Einstellungen des Cockpits (Startseite).
	/// </summary>
	public static class CockpitContainer
	{
		/// <summary>
		/// True, solange die Baumansicht des Cockpits beim Aktualisieren neu aufgebaut werden soll (z.B. nach
		/// einem Benutzerwechsel); sonst wird sie nur bei Bedarf aktualisiert.
		/// </summary>
		public static bool AktualisiereBaum { get; set; }
	}
}
