/*
 * Holds one login-method object per enum value, created once when the static Instanz is
 * initialized; the indexer returns these same objects on every lookup, so callers can compare them
 * by reference.
 */
using System.Collections.Generic;

namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Die Anmeldearten am Datenbankserver, je eine Instanz pro <see cref="SqlServerAuthentifizierung.Methode"/>.
	/// </summary>
	public class SqlServerAuthentifizierungen
	{
		/// <summary>
		/// Filled only in the constructor; looking up a method value that was not added here makes
		/// the indexer throw KeyNotFoundException.
		/// </summary>
		private readonly Dictionary<SqlServerAuthentifizierung.Methode, SqlServerAuthentifizierung> mAuthentifizierungen =
			new Dictionary<SqlServerAuthentifizierung.Methode, SqlServerAuthentifizierung>();

		private SqlServerAuthentifizierungen()
		{
			FügeHinzu(SqlServerAuthentifizierung.Methode.IntegrierteSicherheit, "Vertraute Verbindung (Benutzer des Betriebssystems)");
			FügeHinzu(SqlServerAuthentifizierung.Methode.SqlServerAuthentifizierung, "Anmeldung mit Benutzername und Passwort");
		}

		/// <summary>
		/// Die einzige Instanz.
		/// </summary>
		public static SqlServerAuthentifizierungen Instanz { get; } = new SqlServerAuthentifizierungen();

		/// <summary>
		/// Liefert die Anmeldeart zur Methode.
		/// </summary>
		public SqlServerAuthentifizierung this[SqlServerAuthentifizierung.Methode pMethode] => mAuthentifizierungen[pMethode];

		/// <summary>
		/// Dictionary.Add throws on a second entry for the same method, so each method keeps
		/// exactly one instance.
		/// </summary>
		private void FügeHinzu(SqlServerAuthentifizierung.Methode pMethode, string pBezeichnung)
		{
			mAuthentifizierungen.Add(pMethode, new SqlServerAuthentifizierung(pMethode, pBezeichnung));
		}
	}
}
