// Stand-in für Microsoft Outlook: die Ablage des Benutzers ist ein Verzeichnis in seinem Anwendungsdatenordner
// (Outlook/), je Outlook-Ordner ein Unterverzeichnis, je Aufgabe bzw. Termin eine iCalendar-Datei (<ID>.ics).

using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Outlook
{
	/// <summary>
	/// Die Ordner mit Aufgaben und Terminen des Benutzers; die Standardordner gibt es immer.
	/// </summary>
	public class Ablage
	{
		/// <summary>Die Standardordner.</summary>
		public const string Aufgaben = "Aufgaben", Kalender = "Kalender";

		/// <summary>Öffnet die Ablage des Benutzers.</summary>
		public Ablage()
		{
			Verzeichnis = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Outlook");
			Directory.CreateDirectory(Path.Combine(Verzeichnis, Aufgaben));
			Directory.CreateDirectory(Path.Combine(Verzeichnis, Kalender));
		}

		/// <summary>Das Verzeichnis der Ablage.</summary>
		public string Verzeichnis { get; }

		/// <summary>Existiert der Ordner? Unterordner werden mit "/" oder "\" getrennt.</summary>
		public bool ExistiertOrdner(string pOrdner) => Pfad(pOrdner) is string lPfad && Directory.Exists(lPfad);

		/// <summary>Die IDs der Elemente im Ordner.</summary>
		public string[] LiefereIDs(string pOrdner) =>
			Directory.GetFiles(Pfad(pOrdner), "*.ics").Select(Path.GetFileNameWithoutExtension).ToArray();

		/// <summary>Löscht das Element mit der ID aus dem Ordner.</summary>
		public void Lösche(string pOrdner, string pID) => File.Delete(Path.Combine(Pfad(pOrdner), pID + ".ics"));

		/// <summary>Schreibt (ersetzt) eine Aufgabe (Fälligkeit = Beginn) oder einen Termin im Ordner.</summary>
		public void Schreibe(string pOrdner, string pID, bool pIstTermin, string pBetreff, DateTime? pBeginn, DateTime? pEnde)
		{
			string lArt = pIstTermin ? "VEVENT" : "VTODO";
			string Zeit(string pName, DateTime? pZeit) => pZeit.HasValue ? pName + ":" + pZeit.Value.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture) + "\r\n" : "";
			File.WriteAllText(Path.Combine(Pfad(pOrdner), pID + ".ics"),
				"BEGIN:VCALENDAR\r\nVERSION:2.0\r\nBEGIN:" + lArt + "\r\nUID:" + pID + "\r\nSUMMARY:" + pBetreff + "\r\n"
				+ (pIstTermin ? Zeit("DTSTART", pBeginn) + Zeit("DTEND", pEnde) : Zeit("DUE", pBeginn))
				+ "END:" + lArt + "\r\nEND:VCALENDAR\r\n");
		}

		private string Pfad(string pOrdner)
		{
			var lTeile = (pOrdner ?? "").Split('/', '\\').Where(t => t.Length > 0).ToArray();
			if (lTeile.Length == 0 || lTeile.Any(t => t == "." || t == ".." || t.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)) return null;
			return Path.Combine(new[] { Verzeichnis }.Concat(lTeile).ToArray());
		}
	}
}
