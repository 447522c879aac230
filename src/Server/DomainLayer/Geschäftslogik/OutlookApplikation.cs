namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Zugang zu Outlook (hier der Stand-in stubs/Outlook: Ordner mit Aufgaben und Terminen als Dateien).
/// </summary>
public static class OutlookApplikation
{
	/// <summary>
	/// Ist Outlook verfügbar? Die Ablage ist immer verfügbar.
	/// </summary>
	public static bool IstInstalliert => true;

	/// <summary>
	/// Öffnet Outlook (die Ablage des Benutzers).
	/// </summary>
	public static Outlook.Ablage Neu => new Outlook.Ablage();
}
