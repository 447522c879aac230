// Stand-in für das Framework des Herstellers (Cytanex4): erzeugt die Logger der Klassen.

using System;

namespace Cytanex4.Common.Logging
{
	/// <summary>
	/// Erzeugt Logger. Alle Logger schreiben in dieselbe Protokolldatei (siehe <see cref="DateiLogger"/>).
	/// </summary>
	public static class LogFactory
	{
		/// <summary>
		/// Liefert einen Logger für die angegebene Klasse.
		/// </summary>
		/// <param name="pTyp">Die Klasse, deren Einträge der Logger schreibt.</param>
		/// <returns>Der Logger.</returns>
		public static ILogger Neu(Type pTyp)
		{
			return new DateiLogger(pTyp == null ? "" : pTyp.FullName);
		}
	}
}
