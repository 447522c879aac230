// Stand-in für SQL Server Management Objects (Microsoft.SqlServer.Management.Smo.SmoApplication):
// statt der SQL Server im Netzwerk listet er die PostgreSQL-Server, die auf diesem Rechner laufen.

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Microsoft.SqlServer.Management.Smo
{
	/// <summary>
	/// Ermittelt die verfügbaren Datenbankserver.
	/// </summary>
	public static class SmoApplication
	{
		/// <summary>
		/// Standardport von PostgreSQL.
		/// </summary>
		private const int StandardPort = 5432;

		/// <summary>
		/// Wartezeit je Verbindungsversuch in Millisekunden.
		/// </summary>
		private const int WartezeitMs = 500;

		/// <summary>
		/// Verzeichnisse, in denen PostgreSQL seine Unix-Sockets (.s.PGSQL.&lt;Port&gt;) anlegt.
		/// </summary>
		private static readonly string[] mSocketVerzeichnisse = { "/var/run/postgresql", "/run/postgresql", "/tmp" };

		/// <summary>
		/// Verzeichnis der Clusterkonfigurationen von Debian (/etc/postgresql/&lt;Version&gt;/&lt;Cluster&gt;/postgresql.conf).
		/// </summary>
		private const string KonfigurationsVerzeichnis = "/etc/postgresql";

		/// <summary>
		/// Liefert die PostgreSQL-Server dieses Rechners, die Verbindungen über TCP auf localhost
		/// annehmen. Kandidaten sind der Standardport 5432, der Port aus PGPORT, die Ports der
		/// Unix-Sockets laufender Server und die Ports der Cluster in /etc/postgresql. Die Spalte
		/// "Name" enthält "localhost" (Port 5432) oder "localhost:&lt;Port&gt;".
		/// </summary>
		/// <param name="pNurLokale">Nur lokale Server; der Stand-in liefert immer nur lokale.</param>
		/// <returns>Tabelle mit einer Zeile je Server.</returns>
		public static DataTable EnumAvailableSqlServers(bool pNurLokale)
		{
			DataTable lTabelle = new DataTable("SqlServers");
			lTabelle.Locale = CultureInfo.InvariantCulture;
			lTabelle.Columns.Add("Name", typeof(string));

			foreach (int lPort in LiefereKandidatenPorts())
			{
				if (NimmtVerbindungenAn(lPort))
				{
					lTabelle.Rows.Add(lPort == StandardPort ? "localhost" : "localhost:" + lPort.ToString(CultureInfo.InvariantCulture));
				}
			}
			return lTabelle;
		}

		/// <summary>
		/// Liefert die zu prüfenden Ports, den Standardport zuerst, danach aufsteigend.
		/// </summary>
		private static IEnumerable<int> LiefereKandidatenPorts()
		{
			SortedSet<int> lPorts = new SortedSet<int>();

			int lPort;
			if (int.TryParse(Environment.GetEnvironmentVariable("PGPORT"), NumberStyles.None, CultureInfo.InvariantCulture, out lPort))
			{
				lPorts.Add(lPort);
			}

			Regex lSocketName = new Regex(@"^\.s\.PGSQL\.(\d+)$");
			foreach (string lVerzeichnis in mSocketVerzeichnisse)
			{
				foreach (string lDatei in LiefereDateien(lVerzeichnis, ".s.PGSQL.*", SearchOption.TopDirectoryOnly))
				{
					FügePortHinzu(lPorts, lSocketName, Path.GetFileName(lDatei));
				}
			}

			Regex lPortZeile = new Regex(@"^\s*port\s*=\s*(\d+)");
			foreach (string lDatei in LiefereDateien(KonfigurationsVerzeichnis, "postgresql.conf", SearchOption.AllDirectories))
			{
				try
				{
					foreach (string lZeile in File.ReadAllLines(lDatei))
					{
						FügePortHinzu(lPorts, lPortZeile, lZeile);
					}
				}
				catch (Exception)
				{
					// Nicht lesbare Konfiguration: Cluster wird nur über seinen Socket oder den Standardport gefunden.
				}
			}

			lPorts.Remove(StandardPort);
			return new[] { StandardPort }.Concat(lPorts.Where(pPort => pPort > 0 && pPort <= IPEndPoint.MaxPort));
		}

		/// <summary>
		/// Fügt den Port hinzu, den die erste Gruppe des Musters im Text findet (falls das Muster passt).
		/// </summary>
		private static void FügePortHinzu(SortedSet<int> pPorts, Regex pMuster, string pText)
		{
			Match lTreffer = pMuster.Match(pText);
			int lPort;
			if (lTreffer.Success && int.TryParse(lTreffer.Groups[1].Value, NumberStyles.None, CultureInfo.InvariantCulture, out lPort))
			{
				pPorts.Add(lPort);
			}
		}

		private static string[] LiefereDateien(string pVerzeichnis, string pMuster, SearchOption pOption)
		{
			try
			{
				return Directory.Exists(pVerzeichnis) ? Directory.GetFiles(pVerzeichnis, pMuster, pOption) : new string[0];
			}
			catch (Exception)
			{
				return new string[0];
			}
		}

		/// <summary>
		/// Prüft, ob auf localhost (IPv4 oder IPv6) am Port ein Server Verbindungen annimmt.
		/// </summary>
		private static bool NimmtVerbindungenAn(int pPort)
		{
			foreach (IPAddress lAdresse in new[] { IPAddress.Loopback, IPAddress.IPv6Loopback })
			{
				try
				{
					using (Socket lSocket = new Socket(lAdresse.AddressFamily, SocketType.Stream, ProtocolType.Tcp))
					{
						IAsyncResult lVersuch = lSocket.BeginConnect(lAdresse, pPort, null, null);
						if (lVersuch.AsyncWaitHandle.WaitOne(WartezeitMs) && lSocket.Connected)
						{
							lSocket.EndConnect(lVersuch);
							return true;
						}
					}
				}
				catch (Exception)
				{
					// Verbindung abgelehnt oder Adressfamilie nicht verfügbar: nächste Adresse.
				}
			}
			return false;
		}
	}
}
