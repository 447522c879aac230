namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Eine Art, sich am Datenbankserver anzumelden. Die Instanzen liefert
	/// <see cref="SqlServerAuthentifizierungen.Instanz"/>, daher sind sie mit == vergleichbar.
	/// </summary>
	public class SqlServerAuthentifizierung
	{
		/// <summary>
		/// Die Anmeldearten.
		/// </summary>
		public enum Methode
		{
			/// <summary>Vertraute Verbindung: als Benutzer des Betriebssystems, ohne Passwort.</summary>
			IntegrierteSicherheit,
			/// <summary>Mit Benutzername und Passwort des Datenbankservers.</summary>
			SqlServerAuthentifizierung,
		}

		internal SqlServerAuthentifizierung(Methode pMethode, string pBezeichnung)
		{
			Art = pMethode;
			Bezeichnung = pBezeichnung;
		}

		/// <summary>
		/// Die Anmeldeart.
		/// </summary>
		public Methode Art { get; }

		/// <summary>
		/// Angezeigte Bezeichnung der Anmeldeart.
		/// </summary>
		public string Bezeichnung { get; }

		/// <inheritdoc/>
		public override string ToString()
		{
			return Bezeichnung;
		}
	}
}
