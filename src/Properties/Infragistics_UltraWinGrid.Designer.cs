//------------------------------------------------------------------------------
// Ressourcenklasse zu Infragistics_UltraWinGrid.resx: nur Zeichenfolgen (Schlüssel → deutscher Text).
//------------------------------------------------------------------------------

namespace Cytanex.TimeSafeLeistungserfassung.Properties
{
	/// <summary>
	/// Deutsche Texte für die Tabelle (UltraWinGrid); HauptFenster.SetzeKulturEinstellungen übergibt jeden Eintrag (Schlüssel → Text) dem Customizer der Steuerelement-Bibliothek.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Runtime.CompilerServices.CompilerGenerated()]
	internal class Infragistics_UltraWinGrid
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Infragistics_UltraWinGrid()
		{
		}

		/// <summary>
		/// Der ResourceManager dieser Klasse (Manifest-Ressource Cytanex.TimeSafeLeistungserfassung.Properties.Infragistics_UltraWinGrid.resources).
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("Cytanex.TimeSafeLeistungserfassung.Properties.Infragistics_UltraWinGrid", typeof(Infragistics_UltraWinGrid).Assembly);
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
