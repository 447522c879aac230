using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Die Tätigkeiten (<see cref="TActivity"/>).
/// </summary>
public static class BcTätigkeit
{
	/// <summary>
	/// Liefert die Tätigkeit mit der ID oder null.
	/// </summary>
	public static TActivity Liefere(IKontext pKontext, int pID)
	{
		return pKontext.Speicher.Liefere<TActivity>(pID);
	}
}
