// Stand-in für das Framework des Herstellers (Cytanex4): Angaben zum laufenden Programm.

using System;
using System.Reflection;

namespace Cytanex4.Common.Utilities
{
	/// <summary>
	/// Hilfsfunktionen zu den Assemblies des laufenden Programms.
	/// </summary>
	public static class AssemblyHilfsKlasse
	{
		/// <summary>
		/// Version des gestarteten Programms (Assembly-Version der Einstiegs-Assembly). Ohne
		/// Einstiegs-Assembly (z.B. aus nicht verwaltetem Code geladen) die Version der aufrufenden Assembly.
		/// </summary>
		public static Version SoftwareVersion
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				Assembly lAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
				return lAssembly.GetName().Version;
			}
		}
	}
}
