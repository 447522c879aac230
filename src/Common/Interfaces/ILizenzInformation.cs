using System;

namespace Cytanex.TimeSafeLeistungserfassung.Common.Interfaces
{
	/// <summary>
	/// Informationen über die Lizenz einer Datenbank (eines Mandanten).
	/// </summary>
	public interface ILizenzInformation
	{
		/// <summary>Ist das Modul Aktivitäten lizenziert?</summary>
		bool ModulAktivitäten { get; }

		/// <summary>Ist das Modul Rechnungswesen lizenziert?</summary>
		bool ModulRechnungswesen { get; }

		/// <summary>Ergebnis der Lizenzprüfung.</summary>
		TLizenzStatus LizenzStatus { get; }

		/// <summary>Anzahl lizenzierter Benutzer.</summary>
		int AnzahlUser { get; }

		/// <summary>Kaufvariante der Lizenz.</summary>
		TKaufVariante KaufVariante { get; }

		/// <summary>Datum, bis zu dem die Lizenz gilt.</summary>
		DateTime GültigBis { get; }

		/// <summary>Höchstzahl erfassbarer Leistungen (nur Demoversion), sonst null.</summary>
		int? MaximaleAnzahlLeistungen { get; }

		/// <summary>Name des Lizenznehmers.</summary>
		string KundenName { get; }

		/// <summary>Der Lizenzschlüssel.</summary>
		string Key { get; }
	}
}
