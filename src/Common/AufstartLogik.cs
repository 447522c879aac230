using System;
using System.Linq;

namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Logik beim Start: Instanzen des Programms auf derselben Datenbank finden sich und reichen
	/// einander Links (<see cref="TSLLink"/>) über einen lokalen Kanal weiter.
	/// </summary>
	public static class AufstartLogik
	{
		private static string mDbServerName = string.Empty;
		private static string mDbName = string.Empty;

		/// <summary>
		/// Legt die Datenbank fest, auf der diese Instanz arbeitet (null = keine bestimmte).
		/// </summary>
		public static void Initialisiere(string pDbServerName, string pDbName)
		{
			mDbServerName = pDbServerName ?? string.Empty;
			mDbName = pDbName ?? string.Empty;
		}

		/// <summary>
		/// Läuft schon eine Instanz auf derselben Datenbank?
		/// </summary>
		public static bool IstEineAndereInstanzVorhanden()
		{
			// Issue 9 (Links und Verständigung der Instanzen).
			throw new NotImplementedException();
		}

		/// <summary>
		/// Übergibt einen Link an die andere Instanz; liefert true, wenn sie ihn angenommen hat.
		/// </summary>
		public static bool BenachrichtigeAndereInstanz(string pURI)
		{
			// Issue 9 (Links und Verständigung der Instanzen).
			throw new NotImplementedException();
		}

		/// <summary>
		/// Öffnet den Kanal, über den andere Instanzen dieser Instanz Links übergeben.
		/// </summary>
		public static void ErzeugeIpcChannel()
		{
			// Issue 9 (Links und Verständigung der Instanzen).
			throw new NotImplementedException();
		}

		/// <summary>
		/// Liefert true, wenn der erste Startparameter kein Link ist oder ein Link auf die
		/// Datenbank dieser Verbindung (gleicher Server, gleiche Datenbank).
		/// </summary>
		public static bool IstMandantIdentisch(Datenbankverbindung pDatenbankverbindung, string[] pStartparameter)
		{
			TSLLink lLink = TSLLink.ErzeugeAusURI(pStartparameter?.FirstOrDefault());
			if (lLink == null)
			{
				return true;
			}

			DatenbankverbindungParameter lVerbindung = new DatenbankverbindungParameter(pDatenbankverbindung?.ConnectionString);
			return string.Equals(lVerbindung.ServerName, lLink.DbServerName, StringComparison.OrdinalIgnoreCase) &&
				   string.Equals(lVerbindung.DatenbankName, lLink.DbName, StringComparison.Ordinal);
		}
	}
}
