namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Daten, die während der ganzen Laufzeit des Programms gelten.
	/// </summary>
	public static class GlobaleDaten
	{
		/// <summary>
		/// Die Argumente, mit denen das Programm gestartet wurde (nie null).
		/// </summary>
		public static string[] Startparameter { get; set; } = new string[0];
	}
}
