namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Antwort auf eine Ja/Nein-Meldung (<see cref="Meldungen.ZeigeJaNeinMeldung"/>).
	/// </summary>
	public enum MsgBoxJaNeinAntwort
	{
		/// <summary>Der Benutzer hat "Ja" gewählt.</summary>
		Ja,

		/// <summary>Der Benutzer hat "Nein" gewählt oder die Meldung geschlossen.</summary>
		Nein
	}
}
