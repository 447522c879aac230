//------------------------------------------------------------------------------
// Ressourcenklasse zu Globale.resx (ohne Einträge).
//------------------------------------------------------------------------------

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Resources
{
	/// <summary>
	/// Globale Ressourcen der Oberfläche (Globale.resx, derzeit ohne Einträge); Ziel des Alias ResourcesGlobale.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Runtime.CompilerServices.CompilerGenerated()]
	internal class Globale
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Globale()
		{
		}

		/// <summary>
		/// Der ResourceManager dieser Klasse (Manifest-Ressource Cytanex.TimeSafeLeistungserfassung.Client.UI.Resources.Globale.resources).
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("Cytanex.TimeSafeLeistungserfassung.Client.UI.Resources.Globale", typeof(Globale).Assembly);
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// Überschreibt die CurrentUICulture des Threads für alle Abfragen über diese Klasse.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}
	}
}
