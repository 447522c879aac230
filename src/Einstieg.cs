/*
 * Passes the command-line arguments to Programm.Starte, then returns Programm.RückgabeWert as the
 * exit code.
 */
using System;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows
{
	/// <summary>
	/// Einstiegspunkt des Programms.
	/// </summary>
	internal static class Einstieg
	{
		[STAThread]
		private static int Main(string[] pArgumente)
		{
			Programm.Starte(pArgumente);
			return Programm.RückgabeWert;
		}
	}
}
