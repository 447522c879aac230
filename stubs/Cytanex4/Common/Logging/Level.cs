// Stand-in für das Framework des Herstellers (Cytanex4): Protokollstufen des Loggings.

namespace Cytanex4.Common.Logging
{
	/// <summary>
	/// Stufe eines Protokolleintrags.
	/// </summary>
	public enum Level
	{
		/// <summary>
		/// Grundlegende Ereignisse des Programmablaufs (Start, Ende).
		/// </summary>
		Basic,

		/// <summary>
		/// Informationen zum Ablauf (z.B. verwendete Dateien).
		/// </summary>
		Info
	}
}
