namespace Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

/// <summary>
/// Ein Eintrag einer Auswahlliste (Combobox): Wert, angezeigter Text und das Objekt selbst.
/// </summary>
public interface IListenObjekt
{
	/// <summary>
	/// Der Wert des Eintrags (z.B. die ID).
	/// </summary>
	object ValueMember { get; }

	/// <summary>
	/// Der angezeigte Text des Eintrags.
	/// </summary>
	string DisplayMember { get; }

	/// <summary>
	/// Das Objekt, für das der Eintrag steht.
	/// </summary>
	object Instanz { get; }
}
