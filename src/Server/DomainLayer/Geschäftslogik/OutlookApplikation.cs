using System;
using System.IO;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Zugang zu Outlook. Hier steht ein Ablageort im Anwendungsdatenordner des Benutzers für Outlook:
/// je Ordner ein Verzeichnis, das Aufgaben und Termine als Dateien enthält.
/// </summary>
public static class OutlookApplikation
{
	/// <summary>
	/// Das Verzeichnis der Outlook-Ablage.
	/// </summary>
	public static string Ablageverzeichnis =>
		Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Cytanex", "Outlook");

	/// <summary>
	/// Ist Outlook verfügbar? Die Ablage ist immer verfügbar.
	/// </summary>
	public static bool IstInstalliert => true;

	/// <summary>
	/// Öffnet Outlook (die Ablage).
	/// </summary>
	public static OutlookVerbindung Neu => new OutlookVerbindung(Ablageverzeichnis);
}
