using System;
using System.Collections.Generic;

namespace Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

/// <summary>
/// Der Speicher eines Kontexts: lädt, liefert und speichert Entitäten der Datenbank.
/// Eine Tabelle je Entitätsklasse, eine Spalte je öffentlicher einfacher Eigenschaft,
/// Schlüssel ist die ID-Eigenschaft (int oder Guid).
/// </summary>
public interface ISpeicher
{
	/// <summary>
	/// Liefert die Entität des Typs T mit der ganzzahligen ID, oder null.
	/// </summary>
	T Liefere<T>(int pID);

	/// <summary>
	/// Liefert die Entität des Typs T mit der Guid-ID, oder null.
	/// </summary>
	T Liefere<T>(Guid pID);

	/// <summary>
	/// Liefert alle Entitäten des Typs T.
	/// </summary>
	List<T> LiefereAlle<T>();

	/// <summary>
	/// Liefert alle Entitäten des angegebenen Typs.
	/// </summary>
	List<object> LiefereAlle(Type pTyp);

	/// <summary>
	/// Lädt die übergebene Entität neu aus der Datenbank und nimmt sie in den Speicher auf,
	/// damit ihre Änderungen mit <see cref="Speichere"/> geschrieben werden. Liefert die geladene Instanz.
	/// </summary>
	object Lade(object pObjekt);

	/// <summary>
	/// Nimmt eine neue oder geänderte Entität in den Speicher auf (geschrieben mit <see cref="Speichere"/>).
	/// </summary>
	void Merke(object pObjekt);

	/// <summary>
	/// Merkt eine Entität zum Löschen vor (gelöscht mit <see cref="Speichere"/>).
	/// </summary>
	void Lösche(object pObjekt);

	/// <summary>
	/// Schreibt alle aufgenommenen Entitäten in die Datenbank.
	/// </summary>
	void Speichere(bool pMitTransaktion);

	/// <summary>
	/// Liefert das Datum der letzten Sicherung der Datenbank, oder null.
	/// </summary>
	DateTime? LiefereDatumLetzteSicherung();

	/// <summary>
	/// Liefert die Uhrzeit des Datenbankservers.
	/// </summary>
	DateTime LiefereUhrzeit();
}
