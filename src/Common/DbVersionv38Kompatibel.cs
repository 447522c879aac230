namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Versionsnummer einer Datenbank als Zahl. Versionen bis 3.80 sind Hundertstel
	/// (380 = 3.80); neuere Versionen werden als Major * 10000 + Minor * 100 + Build
	/// gespeichert (240103 = 24.1.3), siehe <see cref="VersionsErweiterungen.LiefereVersion"/>.
	/// </summary>
	public enum DbVersionv38Kompatibel
	{
		/// <summary>Version 3.80: die Version, mit der eine neue Datenbank erzeugt wird.</summary>
		Version380 = 380,
	}
}
