using System;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Entität: eine erfasste Leistung (Arbeitszeit eines Mitarbeiters auf ein Projekt und eine Tätigkeit).
/// </summary>
public class Leistung : IDatenObjekt
{
	/// <summary>
	/// Die ID (Schlüssel).
	/// </summary>
	public int ID { get; set; }

	/// <summary>
	/// Das Datum der Leistung.
	/// </summary>
	public DateTime Datum { get; set; }

	/// <summary>
	/// Der Mitarbeiter, der die Leistung erbracht hat.
	/// </summary>
	public int? MitarbeiterID { get; set; }

	/// <summary>
	/// Das Projekt.
	/// </summary>
	public int? ProjektID { get; set; }

	/// <summary>
	/// Die Tätigkeit (<see cref="TActivity"/>).
	/// </summary>
	public int? TätigkeitID { get; set; }

	/// <summary>
	/// Die erfassten Stunden.
	/// </summary>
	public decimal Stunden { get; set; }

	/// <summary>
	/// Eine Bemerkung zur Leistung.
	/// </summary>
	public string Bemerkung { get; set; }
}
