/*
 * Filters all stored activities by the optional criteria and returns them sorted by start, boxed
 * as objects. Each criterion applies only when it is set. Activity types are read once into a
 * lookup from type ID to classification, so the classification filter needs no query per activity.
 */
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Die Aktivitäten (Aufgaben und Termine).
/// </summary>
public static class BcAktivität
{
	/// <summary>
	/// Liefert die Aktivitäten, die den Filterkriterien entsprechen, nach Beginn sortiert.
	/// </summary>
	public static List<object> Liefere(IKontext pKontext, Filterkriterien pFilterkriterien, IncludeTabelle pIncludeTabelle)
	{
		// A null filter is replaced by a fresh criteria object, so the predicates below can read
		// it without null checks.
		var lFilter = pFilterkriterien ?? new Filterkriterien();
		var lKlassifizierung = pKontext.Speicher.LiefereAlle<Aktivitaetstyp>().ToDictionary(t => t.AktivitaetstypID, t => t.Klassifizierung);
		// All activities are loaded and then filtered in memory. When a classification is set, an
		// activity whose type ID is missing from the lookup is dropped. When a reminder or start
		// limit is set, activities without that date are dropped. Ordering on the nullable start
		// puts activities without a start first.
		return pKontext.Speicher.LiefereAlle<Aktivität>()
			.Where(a => !lFilter.ErinnerungBis.HasValue || (a.Erinnerung.HasValue && a.Erinnerung.Value <= lFilter.ErinnerungBis.Value))
			.Where(a => !lFilter.Klassifizierung.HasValue || (lKlassifizierung.TryGetValue(a.AktivitaetstypID, out int k) && k == lFilter.Klassifizierung))
			.Where(a => !lFilter.MitarbeiterID.HasValue || a.MitarbeiterID == lFilter.MitarbeiterID)
			.Where(a => !lFilter.AktivitaetstypID.HasValue || a.AktivitaetstypID == lFilter.AktivitaetstypID)
			.Where(a => !lFilter.NurUnerledigte || !a.Erledigt)
			.Where(a => !lFilter.BeginnBis.HasValue || (a.Beginn.HasValue && a.Beginn.Value <= lFilter.BeginnBis.Value))
			.OrderBy(a => a.Beginn)
			.Cast<object>()
			.ToList();
	}
}
