namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Die Art der Berichte und Plugins, deren Werkzeuge ein Ribbon-Tab zeigt.
	/// </summary>
	public class BerichtTyp
	{
		/// <summary>
		/// Die Arten der Berichte und Plugins.
		/// </summary>
		public enum Konstanten
		{
			/// <summary>Eingebauter Bericht (Tab "Berichte").</summary>
			BuildInBericht,
			/// <summary>Arbeitsrapport-Plugin (Tab "Plugins").</summary>
			Arbeitsrapport
		}

		/// <summary>
		/// Erzeugt den Berichtstyp <paramref name="pWert"/>.
		/// </summary>
		public BerichtTyp(Konstanten pWert)
		{
			Wert = pWert;
		}

		/// <summary>
		/// Die Art der Berichte.
		/// </summary>
		public Konstanten Wert { get; }
	}
}
