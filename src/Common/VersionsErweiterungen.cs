using System;

namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Umwandlung zwischen Programmversion und Datenbankversion.
	/// </summary>
	public static class VersionsErweiterungen
	{
		/// <summary>
		/// Ab dieser Zahl ist eine Datenbankversion eine Programmversion (Major * 10000 + ...).
		/// </summary>
		private const int ErsteVersionsnummerAb2012 = 10000;

		/// <summary>
		/// Liefert die Datenbankversion, die zu dieser Programmversion gehört
		/// (Major * 10000 + Minor * 100 + Build; Revision zählt nicht).
		/// </summary>
		public static DbVersionv38Kompatibel LiefereVersion(this Version pVersion)
		{
			int lBuild = Math.Max(pVersion.Build, 0);
			return (DbVersionv38Kompatibel)(pVersion.Major * 10000 + pVersion.Minor * 100 + lBuild);
		}

		/// <summary>
		/// Formatiert eine Datenbankversion: "3.80" bei alten Versionen, sonst "24.1.3".
		/// </summary>
		public static string LiefereFormatierteVersionsnummer(this DbVersionv38Kompatibel pVersion)
		{
			int lWert = (int)pVersion;
			if (lWert < ErsteVersionsnummerAb2012)
			{
				return string.Format("{0}.{1:00}", lWert / 100, lWert % 100);
			}

			return string.Format("{0}.{1}.{2}", lWert / 10000, lWert / 100 % 100, lWert % 100);
		}
	}
}
