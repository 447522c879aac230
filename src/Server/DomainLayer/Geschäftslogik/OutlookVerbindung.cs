using System.IO;
using System.Linq;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Eine geöffnete Outlook-Ablage (<see cref="OutlookApplikation.Neu"/>).
/// </summary>
public class OutlookVerbindung
{
	private readonly string mVerzeichnis;

	/// <summary>
	/// Öffnet die Ablage im Verzeichnis.
	/// </summary>
	public OutlookVerbindung(string pVerzeichnis)
	{
		mVerzeichnis = pVerzeichnis;
	}

	/// <summary>
	/// Existiert der Ordner? Unterordner werden mit "/" oder "\" getrennt.
	/// </summary>
	public bool ExistiertOrdner(string pOrdner)
	{
		if (string.IsNullOrWhiteSpace(pOrdner)) return false;
		var lTeile = pOrdner.Split('/', '\\').Where(t => t.Length > 0).ToArray();
		if (lTeile.Any(t => t == "." || t == ".." || t.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)) return false;
		return Directory.Exists(Path.Combine(new[] { mVerzeichnis }.Concat(lTeile).ToArray()));
	}
}
