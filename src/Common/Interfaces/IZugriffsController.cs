namespace Cytanex.TimeSafeLeistungserfassung.Common.Interfaces
{
	/// <summary>
	/// Zugriffsrechte eines Benutzers auf einen Bereich der Anwendung.
	/// </summary>
	public interface IZugriffsController
	{
		/// <summary>
		/// Liefert, ob der Benutzer den Bereich lesen (und damit sehen) darf.
		/// </summary>
		bool Lesen { get; }
	}
}
