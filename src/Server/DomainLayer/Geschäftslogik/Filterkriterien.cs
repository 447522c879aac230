using System;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Kriterien, nach denen Aktivitäten ausgewählt werden (null = keine Einschränkung).
/// </summary>
public class Filterkriterien
{
	/// <summary>
	/// Nur Aktivitäten dieses Mitarbeiters.
	/// </summary>
	public int? MitarbeiterID { get; set; }

	/// <summary>
	/// Nur Aktivitäten dieses Aktivitätstyps.
	/// </summary>
	public int? AktivitaetstypID { get; set; }

	/// <summary>
	/// Nur unerledigte Aktivitäten.
	/// </summary>
	public bool NurUnerledigte { get; set; }

	/// <summary>
	/// Nur Aktivitäten, die spätestens zu diesem Zeitpunkt beginnen bzw. fällig sind.
	/// </summary>
	public DateTime? BeginnBis { get; set; }

	/// <summary>Nur Aktivitäten mit einer Erinnerung spätestens zu diesem Zeitpunkt.</summary>
	public DateTime? ErinnerungBis { get; set; }

	/// <summary>Nur Aktivitäten, deren Typ diese Klassifizierung hat (1 = Aufgabe, 2 = Termin).</summary>
	public int? Klassifizierung { get; set; }
}
