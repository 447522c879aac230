using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Win32;

namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Ein Link auf einen Datensatz einer Datenbank, der das Programm startet bzw. den Datensatz
	/// in einer laufenden Instanz anzeigt. Form:
	/// <c>timesafe://&lt;Typ&gt;/&lt;ID&gt;?server=&lt;Server&gt;&amp;db=&lt;Datenbank&gt;</c>,
	/// die ID als Zahl oder Guid.
	/// </summary>
	public class TSLLink
	{
		/// <summary>
		/// Name des Protokolls der Links.
		/// </summary>
		public const string Protokoll = "timesafe";

		private TSLLink()
		{
		}

		/// <summary>Name der Klasse des Datensatzes (im Namespace TSL.Daten).</summary>
		public string Typ { get; private set; }

		/// <summary>Datenbankserver, wie in <see cref="DatenbankverbindungParameter.ServerName"/>.</summary>
		public string DbServerName { get; private set; }

		/// <summary>Name der Datenbank.</summary>
		public string DbName { get; private set; }

		/// <summary>ID des Datensatzes, wenn sie eine Zahl ist.</summary>
		public int? IDInt { get; private set; }

		/// <summary>ID des Datensatzes, wenn sie eine Guid ist.</summary>
		public Guid? IDGuid { get; private set; }

		/// <summary>ID des Datensatzes, wie sie im Link steht.</summary>
		public string IDalsText { get; private set; }

		/// <summary>
		/// Liest einen Link; liefert null, wenn der Text kein Link dieses Protokolls ist.
		/// </summary>
		public static TSLLink ErzeugeAusURI(string pURI)
		{
			string lPräfix = Protokoll + "://";
			string lText = pURI?.Trim() ?? string.Empty;
			if (!lText.StartsWith(lPräfix, StringComparison.OrdinalIgnoreCase))
			{
				return null;
			}

			// Typ und ID werden selbst gelesen, denn Uri schreibt den Host (= Typ) klein.
			lText = lText.Substring(lPräfix.Length);
			int lAbfrageBeginn = lText.IndexOf('?');
			string lAbfrageText = lAbfrageBeginn < 0 ? string.Empty : lText.Substring(lAbfrageBeginn + 1);
			string[] lPfad = (lAbfrageBeginn < 0 ? lText : lText.Substring(0, lAbfrageBeginn)).Split('/');

			string lID = lPfad.Length > 1 ? Uri.UnescapeDataString(lPfad[1]) : string.Empty;
			Dictionary<string, string> lAbfrage = LeseAbfrage(lAbfrageText);
			TSLLink lLink = new TSLLink
			{
				Typ = lPfad.Length > 0 ? Uri.UnescapeDataString(lPfad[0]) : string.Empty,
				IDalsText = lID,
				DbServerName = lAbfrage.TryGetValue("server", out string lServer) ? lServer : string.Empty,
				DbName = lAbfrage.TryGetValue("db", out string lDb) ? lDb : string.Empty,
			};

			if (int.TryParse(lID, NumberStyles.Integer, CultureInfo.InvariantCulture, out int lIDInt))
			{
				lLink.IDInt = lIDInt;
			}
			else if (Guid.TryParse(lID, out Guid lIDGuid))
			{
				lLink.IDGuid = lIDGuid;
			}

			return lLink;
		}

		/// <summary>
		/// Liefert den Befehl, mit dem das Betriebssystem einen Link an das Programm übergibt.
		/// </summary>
		/// <param name="pPfadDesProgramms">vollständiger Pfad des Programms</param>
		public static string LiefereBefehlsString(string pPfadDesProgramms)
		{
			return string.Format("\"{0}\" \"%1\"", pPfadDesProgramms);
		}

		/// <summary>
		/// Trägt das Protokoll der Links für den Benutzer in die Registry ein.
		/// </summary>
		public static void RegistriereTSLProtokoll(string pBefehlsString, string pPfadDesProgramms)
		{
			using (RegistryKey lProtokoll = Registry.CurrentUser.CreateSubKey(@"Software\Classes\" + Protokoll))
			{
				lProtokoll.SetValue(string.Empty, "URL:" + Konstanten.ProduktName);
				lProtokoll.SetValue("URL Protocol", string.Empty);
				using (RegistryKey lSymbol = lProtokoll.CreateSubKey("DefaultIcon"))
				{
					lSymbol.SetValue(string.Empty, "\"" + pPfadDesProgramms + "\",0");
				}

				using (RegistryKey lBefehl = lProtokoll.CreateSubKey(@"shell\open\command"))
				{
					lBefehl.SetValue(string.Empty, pBefehlsString);
				}
			}
		}

		private static Dictionary<string, string> LeseAbfrage(string pAbfrage)
		{
			Dictionary<string, string> lWerte = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string lTeil in (pAbfrage ?? string.Empty).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int lGleich = lTeil.IndexOf('=');
				string lName = Uri.UnescapeDataString(lGleich < 0 ? lTeil : lTeil.Substring(0, lGleich));
				string lWert = lGleich < 0 ? string.Empty : Uri.UnescapeDataString(lTeil.Substring(lGleich + 1).Replace('+', ' '));
				lWerte[lName] = lWert;
			}

			return lWerte;
		}
	}
}
