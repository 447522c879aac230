using System;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Die Lizenz einer Datenbank, wie sie <see cref="BcLizenzKey"/> ermittelt.
/// </summary>
internal class LizenzInformation : ILizenzInformation
{
	/// <inheritdoc/>
	public bool ModulAktivitäten { get; set; }
	/// <inheritdoc/>
	public bool ModulRechnungswesen { get; set; }
	/// <inheritdoc/>
	public TLizenzStatus LizenzStatus { get; set; }
	/// <inheritdoc/>
	public int AnzahlUser { get; set; }
	/// <inheritdoc/>
	public TKaufVariante KaufVariante { get; set; }
	/// <inheritdoc/>
	public DateTime GültigBis { get; set; }
	/// <inheritdoc/>
	public int? MaximaleAnzahlLeistungen { get; set; }
	/// <inheritdoc/>
	public string KundenName { get; set; }
	/// <inheritdoc/>
	public string Key { get; set; }
}
