namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Formate für <see cref="System.DateTime.ToString(string)"/>.
	/// </summary>
	public static class DatumsFormat
	{
		/// <summary>
		/// z.B. "Montag, 03.06.2024 14:05:09".
		/// </summary>
		public static string VollesFormatMitWochenTagMitStundenMinutenSekunden => "dddd, dd.MM.yyyy HH:mm:ss";
	}
}
