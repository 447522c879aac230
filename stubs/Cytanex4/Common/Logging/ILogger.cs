// Stand-in für das Framework des Herstellers (Cytanex4): Schnittstelle eines Loggers.

namespace Cytanex4.Common.Logging
{
	/// <summary>
	/// Ein Logger, der Einträge einer Klasse protokolliert.
	/// </summary>
	public interface ILogger
	{
		/// <summary>
		/// Protokolliert eine Meldung. Enthält die Meldung Platzhalter ({0}, …), wird sie mit den
		/// Argumenten formatiert, sonst werden die Argumente durch Leerzeichen getrennt angehängt.
		/// </summary>
		/// <param name="pLevel">Stufe des Eintrags.</param>
		/// <param name="pMeldung">Die Meldung.</param>
		/// <param name="pArgumente">Argumente der Meldung.</param>
		void Log(Level pLevel, string pMeldung, params object[] pArgumente);
	}
}
