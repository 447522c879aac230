using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Entität: ein Plugin.
/// </summary>
public class Plugin : IDatenObjekt
{
	/// <summary>
	/// Die ID (Schlüssel).
	/// </summary>
	public int ID { get; set; }

	/// <summary>
	/// Die Bezeichnung.
	/// </summary>
	public string Bezeichnung { get; set; }

	/// <summary>Die Assembly-Datei (absolut oder relativ zum Programmverzeichnis).</summary>
	public string Assemblydatei { get; set; }

	/// <summary>Die Art (BerichtTyp.Konstanten: 0 = eingebauter Bericht, 1 = Arbeitsrapport).</summary>
	public int BerichtTyp { get; set; }

	/// <summary>Wird beim Öffnen des Hauptfensters gestartet.</summary>
	public bool AutoStart { get; set; }
}
