namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Behandelt das Speichern einer geänderten Zeile einer Liste.
	/// </summary>
	public delegate void ListViewZeileSpeichernEventHandler(object sender, ListViewZeileSpeichernEventArgs pArgumente);
}
