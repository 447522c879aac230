using System;
using System.IO;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using Npgsql;

namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Liest und bildet die Verbindungszeichenfolge (Npgsql/PostgreSQL) einer Datenbankverbindung.
	/// Der Servername hat die Form "Host[:Port]". Eingaben in der Schreibweise des SQL Servers
	/// werden umgesetzt: "Rechner\Instanz" und "Rechner,Port" meinen den Rechner (und Port),
	/// der eigene Rechnername, "." und "(local)" den lokalen Server "localhost", der Benutzer "sa"
	/// den Administrator "postgres". Eine vertraute Verbindung meldet sich ohne Passwort als
	/// Benutzer des Betriebssystems an.
	/// </summary>
	public class DatenbankverbindungParameter
	{
		/// <summary>
		/// Standard-Port von PostgreSQL.
		/// </summary>
		private const int StandardPort = 5432;

		/// <summary>
		/// Verzeichnis des Unix-Sockets des lokalen PostgreSQL-Servers.
		/// </summary>
		private const string SocketVerzeichnis = "/var/run/postgresql";

		private string mHost = string.Empty;
		private int? mPort;
		private string mBenutzername = string.Empty;

		/// <summary>
		/// Die übrigen Angaben der gelesenen Verbindungszeichenfolge (z.B. Timeout), unverändert.
		/// </summary>
		private readonly List<KeyValuePair<string, object>> mWeitereAngaben = new List<KeyValuePair<string, object>>();

		/// <summary>
		/// Liest eine Verbindungszeichenfolge; null oder leer ergibt leere Parameter.
		/// Schlüsselwörter von Npgsql und des SQL Servers werden verstanden.
		/// </summary>
		public DatenbankverbindungParameter(string pConnectionString)
		{
			DatenbankName = string.Empty;
			Passwort = string.Empty;

			if (string.IsNullOrWhiteSpace(pConnectionString))
			{
				return;
			}

			DbConnectionStringBuilder lLeser = new DbConnectionStringBuilder { ConnectionString = pConnectionString };
			bool lIntegrierteSicherheit = false;
			int? lPortAngabe = null;
			foreach (string lSchlüssel in lLeser.Keys)
			{
				object lWert = lLeser[lSchlüssel];
				string lText = Convert.ToString(lWert, CultureInfo.InvariantCulture) ?? string.Empty;
				switch (lSchlüssel.ToLowerInvariant())
				{
					case "host":
					case "server":
					case "data source":
					case "address":
					case "addr":
					case "network address":
						ServerName = lText;
						break;
					case "port":
						if (int.TryParse(lText, NumberStyles.Integer, CultureInfo.InvariantCulture, out int lPort))
						{
							lPortAngabe = lPort;
						}
						break;
					case "database":
					case "db":
					case "initial catalog":
						DatenbankName = lText;
						break;
					case "username":
					case "user name":
					case "user id":
					case "userid":
					case "uid":
					case "user":
						Benutzername = lText;
						break;
					case "password":
					case "pwd":
					case "psw":
						Passwort = lText;
						break;
					case "integrated security":
					case "trusted_connection":
						lIntegrierteSicherheit = lText.Equals("true", StringComparison.OrdinalIgnoreCase) ||
												 lText.Equals("sspi", StringComparison.OrdinalIgnoreCase) ||
												 lText.Equals("yes", StringComparison.OrdinalIgnoreCase);
						break;
					default:
						mWeitereAngaben.Add(new KeyValuePair<string, object>(lSchlüssel, lWert));
						break;
				}
			}

			// Erst nach dem Server setzen, der den Port sonst zurücksetzt.
			if (lPortAngabe.HasValue)
			{
				mPort = lPortAngabe;
			}

			VertrauteVerbindung = lIntegrierteSicherheit ||
								  (string.IsNullOrEmpty(Passwort) &&
								   (string.IsNullOrEmpty(Benutzername) || Benutzername == Environment.UserName));
		}

		/// <summary>
		/// Der Datenbankserver als "Host[:Port]" (ohne Port beim Standard-Port 5432).
		/// </summary>
		public string ServerName
		{
			get
			{
				if (string.IsNullOrEmpty(mHost))
				{
					return string.Empty;
				}

				return mPort.HasValue && mPort.Value != StandardPort
					? mHost + ":" + mPort.Value.ToString(CultureInfo.InvariantCulture)
					: mHost;
			}
			set
			{
				SetzeServer(value);
			}
		}

		/// <summary>
		/// Name der Datenbank.
		/// </summary>
		public string DatenbankName { get; set; }

		/// <summary>
		/// true: ohne Passwort als Benutzer des Betriebssystems anmelden;
		/// false: mit <see cref="Benutzername"/> und <see cref="Passwort"/>.
		/// </summary>
		public bool VertrauteVerbindung { get; set; }

		/// <summary>
		/// Benutzer des Datenbankservers ("sa" wird zum Administrator "postgres").
		/// </summary>
		public string Benutzername
		{
			get
			{
				return mBenutzername;
			}
			set
			{
				string lName = (value ?? string.Empty).Trim();
				mBenutzername = lName.Equals("sa", StringComparison.OrdinalIgnoreCase) ? "postgres" : lName;
			}
		}

		/// <summary>
		/// Passwort des Benutzers.
		/// </summary>
		public string Passwort { get; set; }

		/// <summary>
		/// Die Anmeldeart (vertraute Verbindung oder Benutzername/Passwort).
		/// </summary>
		public SqlServerAuthentifizierung Authentifizierung =>
			SqlServerAuthentifizierungen.Instanz[VertrauteVerbindung
				? SqlServerAuthentifizierung.Methode.IntegrierteSicherheit
				: SqlServerAuthentifizierung.Methode.SqlServerAuthentifizierung];

		/// <summary>
		/// Die Verbindungszeichenfolge für Npgsql; leer, solange weder Server, Datenbank noch
		/// Anmeldung angegeben sind.
		/// </summary>
		public string ConnectionString
		{
			get
			{
				if (string.IsNullOrEmpty(mHost) && string.IsNullOrEmpty(DatenbankName) && string.IsNullOrEmpty(Benutzername) &&
					string.IsNullOrEmpty(Passwort) && mWeitereAngaben.Count == 0)
				{
					return string.Empty;
				}

				NpgsqlConnectionStringBuilder lBuilder = new NpgsqlConnectionStringBuilder();
				foreach (KeyValuePair<string, object> lAngabe in mWeitereAngaben)
				{
					try
					{
						lBuilder[lAngabe.Key] = lAngabe.Value;
					}
					catch (ArgumentException)
					{
						// Angaben, die Npgsql nicht kennt (z.B. des SQL Servers), entfallen.
					}
				}

				if (!string.IsNullOrEmpty(mHost))
				{
					// Die vertraute Verbindung zum eigenen Rechner meldet sich über den Unix-Socket des Servers
					// als Benutzer des Betriebssystems an (peer); über TCP verlangt der Server ein Passwort.
					lBuilder.Host = VertrauteVerbindung && mHost == "localhost" && Directory.Exists(SocketVerzeichnis) ? SocketVerzeichnis : mHost;
				}

				if (mPort.HasValue)
				{
					lBuilder.Port = mPort.Value;
				}

				if (!string.IsNullOrEmpty(DatenbankName))
				{
					lBuilder.Database = DatenbankName;
				}

				if (VertrauteVerbindung)
				{
					lBuilder.Username = Environment.UserName;
				}
				else
				{
					if (!string.IsNullOrEmpty(Benutzername))
					{
						lBuilder.Username = Benutzername;
					}

					if (!string.IsNullOrEmpty(Passwort))
					{
						lBuilder.Password = Passwort;
					}
				}

				return lBuilder.ConnectionString;
			}
		}

		/// <summary>
		/// Meint die Verbindung diesen Server (ohne Beachtung der Gross-/Kleinschreibung) und diese Datenbank?
		/// </summary>
		public bool IstGleicheDatenbank(string pServerName, string pDatenbankName)
		{
			return string.Equals(ServerName, pServerName, StringComparison.OrdinalIgnoreCase) &&
				   string.Equals(DatenbankName, pDatenbankName, StringComparison.Ordinal);
		}

		/// <summary>
		/// Setzt Host und Port aus "Host[:Port]" oder der Schreibweise des SQL Servers.
		/// </summary>
		private void SetzeServer(string pServerName)
		{
			string lServer = (pServerName ?? string.Empty).Trim();
			if (lServer.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase))
			{
				lServer = lServer.Substring(4);
			}

			mPort = null;

			// "Rechner,Port" (SQL Server) oder "Rechner:Port" (nicht bei IPv6-Adressen mit mehreren ':')
			int lPortTrenner = lServer.LastIndexOf(',');
			if (lPortTrenner < 0 && lServer.IndexOf(':') == lServer.LastIndexOf(':'))
			{
				lPortTrenner = lServer.IndexOf(':');
			}

			if (lPortTrenner >= 0)
			{
				if (int.TryParse(lServer.Substring(lPortTrenner + 1).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int lPort))
				{
					mPort = lPort;
				}

				lServer = lServer.Substring(0, lPortTrenner).Trim();
			}

			// "Rechner\Instanz": PostgreSQL kennt keine benannten Instanzen, es zählt der Rechner.
			int lInstanzTrenner = lServer.IndexOf('\\');
			if (lInstanzTrenner >= 0)
			{
				lServer = lServer.Substring(0, lInstanzTrenner).Trim();
			}

			if (lServer == "." || lServer == SocketVerzeichnis || lServer.Equals("(local)", StringComparison.OrdinalIgnoreCase) ||
				lServer.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
			{
				lServer = "localhost";
			}

			mHost = lServer;
		}
	}
}
