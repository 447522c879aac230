//------------------------------------------------------------------------------
// Stark typisierte Ressourcenklasse zu Resources.resx: Bilder (leere Platzhalter in der Grösse,
// die ihr Name nennt), Stilbibliotheken (Stile/*.isl) und ein SQL-Skript (Skripte/*.sql).
//------------------------------------------------------------------------------

using System.Drawing;

namespace Cytanex.TimeSafeLeistungserfassung.Properties
{
	/// <summary>
	/// Stark typisierter Zugriff auf die Bilder, Stile und Skripte in Resources.resx.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Runtime.CompilerServices.CompilerGenerated()]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources()
		{
		}

		/// <summary>
		/// Der ResourceManager dieser Klasse (Manifest-Ressource Cytanex.TimeSafeLeistungserfassung.Properties.Resources.resources).
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("Cytanex.TimeSafeLeistungserfassung.Properties.Resources", typeof(Resources).Assembly);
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

		internal static Bitmap aktivitätstyp_16 => (Bitmap)ResourceManager.GetObject("aktivitätstyp_16", resourceCulture);
		internal static Bitmap aktivitätstyp_32 => (Bitmap)ResourceManager.GetObject("aktivitätstyp_32", resourceCulture);
		internal static Bitmap berichtsdefinition_16 => (Bitmap)ResourceManager.GetObject("berichtsdefinition_16", resourceCulture);
		internal static Bitmap berichtsdefinition_32 => (Bitmap)ResourceManager.GetObject("berichtsdefinition_32", resourceCulture);
		internal static string Datenbank_3_80_nach_4_00_1 => ResourceManager.GetString("Datenbank_3_80_nach_4_00_1", resourceCulture);
		internal static Bitmap datenbanksichern_16 => (Bitmap)ResourceManager.GetObject("datenbanksichern_16", resourceCulture);
		internal static Bitmap datenbanksichern_32 => (Bitmap)ResourceManager.GetObject("datenbanksichern_32", resourceCulture);
		internal static Bitmap drucken_16 => (Bitmap)ResourceManager.GetObject("drucken_16", resourceCulture);
		internal static Bitmap drucken_32 => (Bitmap)ResourceManager.GetObject("drucken_32", resourceCulture);
		internal static Bitmap e_rechnungsdefinition_16 => (Bitmap)ResourceManager.GetObject("e_rechnungsdefinition_16", resourceCulture);
		internal static Bitmap e_rechnungsdefinition_32 => (Bitmap)ResourceManager.GetObject("e_rechnungsdefinition_32", resourceCulture);
		internal static Bitmap esr_definition_16 => (Bitmap)ResourceManager.GetObject("esr_definition_16", resourceCulture);
		internal static Bitmap esr_definition_32 => (Bitmap)ResourceManager.GetObject("esr_definition_32", resourceCulture);
		internal static Bitmap feiertage_16 => (Bitmap)ResourceManager.GetObject("feiertage_16", resourceCulture);
		internal static Bitmap feiertage_32 => (Bitmap)ResourceManager.GetObject("feiertage_32", resourceCulture);
		internal static Bitmap feiertagskalender_16 => (Bitmap)ResourceManager.GetObject("feiertagskalender_16", resourceCulture);
		internal static Bitmap feiertagskalender_32 => (Bitmap)ResourceManager.GetObject("feiertagskalender_32", resourceCulture);
		internal static Bitmap fibu_schnittstelle_16 => (Bitmap)ResourceManager.GetObject("fibu_schnittstelle_16", resourceCulture);
		internal static Bitmap fibu_schnittstelle_32 => (Bitmap)ResourceManager.GetObject("fibu_schnittstelle_32", resourceCulture);
		internal static Bitmap frei_def_feld_16 => (Bitmap)ResourceManager.GetObject("frei_def_feld_16", resourceCulture);
		internal static Bitmap frei_def_feld_32 => (Bitmap)ResourceManager.GetObject("frei_def_feld_32", resourceCulture);
		internal static Bitmap hilfe_16 => (Bitmap)ResourceManager.GetObject("hilfe_16", resourceCulture);
		internal static Bitmap info_16 => (Bitmap)ResourceManager.GetObject("info_16", resourceCulture);
		internal static Bitmap knowledgebase_16 => (Bitmap)ResourceManager.GetObject("knowledgebase_16", resourceCulture);
		internal static Bitmap kontoplan_16 => (Bitmap)ResourceManager.GetObject("kontoplan_16", resourceCulture);
		internal static Bitmap kontoplan_32 => (Bitmap)ResourceManager.GetObject("kontoplan_32", resourceCulture);
		internal static Bitmap kostenträger_16 => (Bitmap)ResourceManager.GetObject("kostenträger_16", resourceCulture);
		internal static Bitmap kostenträger_32 => (Bitmap)ResourceManager.GetObject("kostenträger_32", resourceCulture);
		internal static Bitmap lock_48 => (Bitmap)ResourceManager.GetObject("lock_48", resourceCulture);
		internal static Bitmap logo_timesafe_ohne_claim => (Bitmap)ResourceManager.GetObject("logo_timesafe_ohne_claim", resourceCulture);
		internal static Bitmap material_16 => (Bitmap)ResourceManager.GetObject("material_16", resourceCulture);
		internal static Bitmap material_32 => (Bitmap)ResourceManager.GetObject("material_32", resourceCulture);
		internal static Bitmap mehrwertsteuer_16 => (Bitmap)ResourceManager.GetObject("mehrwertsteuer_16", resourceCulture);
		internal static Bitmap mehrwertsteuer_32 => (Bitmap)ResourceManager.GetObject("mehrwertsteuer_32", resourceCulture);
		internal static Bitmap microsoft_icon_16 => (Bitmap)ResourceManager.GetObject("microsoft_icon_16", resourceCulture);
		internal static Bitmap mitarbeiter_16 => (Bitmap)ResourceManager.GetObject("mitarbeiter_16", resourceCulture);
		internal static Bitmap mitarbeiter_anstellung_16 => (Bitmap)ResourceManager.GetObject("mitarbeiter_anstellung_16", resourceCulture);
		internal static Bitmap mitarbeiter_anstellung_32 => (Bitmap)ResourceManager.GetObject("mitarbeiter_anstellung_32", resourceCulture);
		internal static byte[] Office2007Blue => (byte[])ResourceManager.GetObject("Office2007Blue", resourceCulture);
		internal static byte[] Office2007Silver => (byte[])ResourceManager.GetObject("Office2007Silver", resourceCulture);
		internal static byte[] Office2010Blue => (byte[])ResourceManager.GetObject("Office2010Blue", resourceCulture);
		internal static byte[] Office2010BlueTS => (byte[])ResourceManager.GetObject("Office2010BlueTS", resourceCulture);
		internal static Bitmap outlook2013_icon_16 => (Bitmap)ResourceManager.GetObject("outlook2013_icon_16", resourceCulture);
		internal static Bitmap plugins_16 => (Bitmap)ResourceManager.GetObject("plugins_16", resourceCulture);
		internal static Bitmap plugins_32 => (Bitmap)ResourceManager.GetObject("plugins_32", resourceCulture);
		internal static Bitmap projekttyp_16 => (Bitmap)ResourceManager.GetObject("projekttyp_16", resourceCulture);
		internal static Bitmap projekttyp_32 => (Bitmap)ResourceManager.GetObject("projekttyp_32", resourceCulture);
		internal static Bitmap rechnungsdruckdefinition_16 => (Bitmap)ResourceManager.GetObject("rechnungsdruckdefinition_16", resourceCulture);
		internal static Bitmap rechnungsdruckdefinition_32 => (Bitmap)ResourceManager.GetObject("rechnungsdruckdefinition_32", resourceCulture);
		internal static Bitmap rechnungsstatus_16 => (Bitmap)ResourceManager.GetObject("rechnungsstatus_16", resourceCulture);
		internal static Bitmap rechnungsstatus_32 => (Bitmap)ResourceManager.GetObject("rechnungsstatus_32", resourceCulture);
		internal static Bitmap spesen_16 => (Bitmap)ResourceManager.GetObject("spesen_16", resourceCulture);
		internal static Bitmap spesen_32 => (Bitmap)ResourceManager.GetObject("spesen_32", resourceCulture);
		internal static Bitmap stammtätigkeit_16 => (Bitmap)ResourceManager.GetObject("stammtätigkeit_16", resourceCulture);
		internal static Bitmap stammtätigkeit_32 => (Bitmap)ResourceManager.GetObject("stammtätigkeit_32", resourceCulture);
		internal static Bitmap tarifstufe_16 => (Bitmap)ResourceManager.GetObject("tarifstufe_16", resourceCulture);
		internal static Bitmap tarifstufe_32 => (Bitmap)ResourceManager.GetObject("tarifstufe_32", resourceCulture);
		internal static Bitmap textvorlage_16 => (Bitmap)ResourceManager.GetObject("textvorlage_16", resourceCulture);
		internal static Bitmap textvorlage_32 => (Bitmap)ResourceManager.GetObject("textvorlage_32", resourceCulture);
		internal static Bitmap TimeSafe_Splash => (Bitmap)ResourceManager.GetObject("TimeSafe_Splash", resourceCulture);
		internal static Bitmap verbindungstyp_16 => (Bitmap)ResourceManager.GetObject("verbindungstyp_16", resourceCulture);
		internal static Bitmap verbindungstyp_32 => (Bitmap)ResourceManager.GetObject("verbindungstyp_32", resourceCulture);
		internal static Bitmap wait_16 => (Bitmap)ResourceManager.GetObject("wait_16", resourceCulture);
		internal static Bitmap währung_16 => (Bitmap)ResourceManager.GetObject("währung_16", resourceCulture);
		internal static Bitmap währung_32 => (Bitmap)ResourceManager.GetObject("währung_32", resourceCulture);
		internal static Bitmap zahlungskondition_16 => (Bitmap)ResourceManager.GetObject("zahlungskondition_16", resourceCulture);
		internal static Bitmap zahlungskondition_32 => (Bitmap)ResourceManager.GetObject("zahlungskondition_32", resourceCulture);
		internal static Bitmap zu_abschlag_16 => (Bitmap)ResourceManager.GetObject("zu_abschlag_16", resourceCulture);
		internal static Bitmap zu_abschlag_32 => (Bitmap)ResourceManager.GetObject("zu_abschlag_32", resourceCulture);
	}
}
