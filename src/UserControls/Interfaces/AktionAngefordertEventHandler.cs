namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces
{
	/// <summary>
	/// Behandelt die Anforderung einer Aktion durch eine Ansicht.
	/// </summary>
	/// <param name="pQuelle">Die Ansicht, die die Aktion anfordert.</param>
	/// <param name="pParameter">Die angeforderte Aktion; Behandler können sie abbrechen.</param>
	public delegate void AktionAngefordertEventHandler(IView pQuelle, ViewAktionAngefordertEventArgs pParameter);
}
