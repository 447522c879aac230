// Stand-in für das Framework des Herstellers (Cytanex4): Logger, der in eine Textdatei und an Trace schreibt.

using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Cytanex4.Common.Logging
{
	/// <summary>
	/// Schreibt Protokolleinträge als Textzeilen an <see cref="Trace"/> und an die Datei
	/// &lt;lokale Anwendungsdaten&gt;/Cytanex/Logs/&lt;Programmname&gt;.log. Fehler beim Schreiben werden
	/// ignoriert: Protokollieren darf den Programmablauf nie stören.
	/// </summary>
	internal sealed class DateiLogger : ILogger
	{
		/// <summary>
		/// Sperre für den Dateizugriff aller Logger des Prozesses.
		/// </summary>
		private static readonly object mSperre = new object();

		/// <summary>
		/// Pfad der Protokolldatei; null, falls er nicht bestimmt werden konnte.
		/// </summary>
		private static readonly string mDateipfad = BildeDateipfad();

		/// <summary>
		/// Name der Klasse, deren Einträge dieser Logger schreibt.
		/// </summary>
		private readonly string mQuelle;

		internal DateiLogger(string pQuelle)
		{
			mQuelle = pQuelle;
		}

		public void Log(Level pLevel, string pMeldung, params object[] pArgumente)
		{
			try
			{
				string lZeile = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}",
					DateTime.Now, pLevel, mQuelle, BildeMeldung(pMeldung, pArgumente));
				Trace.WriteLine(lZeile);
				if (mDateipfad != null)
				{
					lock (mSperre)
					{
						File.AppendAllText(mDateipfad, lZeile + Environment.NewLine);
					}
				}
			}
			catch (Exception)
			{
				// Protokollieren darf nie eine Exception auslösen.
			}
		}

		/// <summary>
		/// Setzt die Meldung mit ihren Argumenten zusammen.
		/// </summary>
		internal static string BildeMeldung(string pMeldung, object[] pArgumente)
		{
			string lMeldung = pMeldung ?? "";
			if (pArgumente == null || pArgumente.Length == 0)
			{
				return lMeldung;
			}
			if (lMeldung.Contains("{0"))
			{
				try
				{
					return string.Format(lMeldung, pArgumente);
				}
				catch (FormatException)
				{
					// Platzhalter passen nicht zu den Argumenten: Argumente anhängen.
				}
			}
			return lMeldung + " " + string.Join(" ", pArgumente.Select(pArgument => pArgument == null ? "" : pArgument.ToString()));
		}

		private static string BildeDateipfad()
		{
			try
			{
				string lBasis = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
				if (string.IsNullOrEmpty(lBasis))
				{
					lBasis = Path.GetTempPath();
				}
				string lVerzeichnis = Path.Combine(lBasis, "Cytanex", "Logs");
				Directory.CreateDirectory(lVerzeichnis);
				Assembly lEinstieg = Assembly.GetEntryAssembly();
				string lName = lEinstieg != null ? lEinstieg.GetName().Name : Process.GetCurrentProcess().ProcessName;
				return Path.Combine(lVerzeichnis, lName + ".log");
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
