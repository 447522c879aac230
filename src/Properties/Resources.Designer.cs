//------------------------------------------------------------------------------
// Stark typisierte Ressourcenklasse zu Resources.resx: Bilder (leere Platzhalter in der Grösse,
// die ihr Name nennt), Stilbibliotheken (Stile/*.isl) und ein SQL-Skript (Skripte/*.sql).
//------------------------------------------------------------------------------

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

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/aktivitätstyp_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap aktivitätstyp_16
		{
			get
			{
				object obj = ResourceManager.GetObject("aktivitätstyp_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/aktivitätstyp_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap aktivitätstyp_32
		{
			get
			{
				object obj = ResourceManager.GetObject("aktivitätstyp_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/berichtsdefinition_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap berichtsdefinition_16
		{
			get
			{
				object obj = ResourceManager.GetObject("berichtsdefinition_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/berichtsdefinition_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap berichtsdefinition_32
		{
			get
			{
				object obj = ResourceManager.GetObject("berichtsdefinition_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine lokalisierte Zeichenfolge: das SQL-Skript Skripte/Datenbank_3_80_nach_4_00_1.sql (wird nur angezeigt).
		/// </summary>
		internal static string Datenbank_3_80_nach_4_00_1
		{
			get { return ResourceManager.GetString("Datenbank_3_80_nach_4_00_1", resourceCulture); }
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/datenbanksichern_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap datenbanksichern_16
		{
			get
			{
				object obj = ResourceManager.GetObject("datenbanksichern_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/datenbanksichern_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap datenbanksichern_32
		{
			get
			{
				object obj = ResourceManager.GetObject("datenbanksichern_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/drucken_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap drucken_16
		{
			get
			{
				object obj = ResourceManager.GetObject("drucken_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/drucken_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap drucken_32
		{
			get
			{
				object obj = ResourceManager.GetObject("drucken_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/e_rechnungsdefinition_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap e_rechnungsdefinition_16
		{
			get
			{
				object obj = ResourceManager.GetObject("e_rechnungsdefinition_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/e_rechnungsdefinition_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap e_rechnungsdefinition_32
		{
			get
			{
				object obj = ResourceManager.GetObject("e_rechnungsdefinition_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/esr_definition_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap esr_definition_16
		{
			get
			{
				object obj = ResourceManager.GetObject("esr_definition_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/esr_definition_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap esr_definition_32
		{
			get
			{
				object obj = ResourceManager.GetObject("esr_definition_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/feiertage_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap feiertage_16
		{
			get
			{
				object obj = ResourceManager.GetObject("feiertage_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/feiertage_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap feiertage_32
		{
			get
			{
				object obj = ResourceManager.GetObject("feiertage_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/feiertagskalender_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap feiertagskalender_16
		{
			get
			{
				object obj = ResourceManager.GetObject("feiertagskalender_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/feiertagskalender_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap feiertagskalender_32
		{
			get
			{
				object obj = ResourceManager.GetObject("feiertagskalender_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/fibu_schnittstelle_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap fibu_schnittstelle_16
		{
			get
			{
				object obj = ResourceManager.GetObject("fibu_schnittstelle_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/fibu_schnittstelle_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap fibu_schnittstelle_32
		{
			get
			{
				object obj = ResourceManager.GetObject("fibu_schnittstelle_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/frei_def_feld_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap frei_def_feld_16
		{
			get
			{
				object obj = ResourceManager.GetObject("frei_def_feld_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/frei_def_feld_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap frei_def_feld_32
		{
			get
			{
				object obj = ResourceManager.GetObject("frei_def_feld_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/hilfe_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap hilfe_16
		{
			get
			{
				object obj = ResourceManager.GetObject("hilfe_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/info_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap info_16
		{
			get
			{
				object obj = ResourceManager.GetObject("info_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/knowledgebase_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap knowledgebase_16
		{
			get
			{
				object obj = ResourceManager.GetObject("knowledgebase_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/kontoplan_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap kontoplan_16
		{
			get
			{
				object obj = ResourceManager.GetObject("kontoplan_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/kontoplan_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap kontoplan_32
		{
			get
			{
				object obj = ResourceManager.GetObject("kontoplan_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/kostenträger_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap kostenträger_16
		{
			get
			{
				object obj = ResourceManager.GetObject("kostenträger_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/kostenträger_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap kostenträger_32
		{
			get
			{
				object obj = ResourceManager.GetObject("kostenträger_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/lock_48.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap lock_48
		{
			get
			{
				object obj = ResourceManager.GetObject("lock_48", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/logo_timesafe_ohne_claim.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap logo_timesafe_ohne_claim
		{
			get
			{
				object obj = ResourceManager.GetObject("logo_timesafe_ohne_claim", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/material_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap material_16
		{
			get
			{
				object obj = ResourceManager.GetObject("material_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/material_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap material_32
		{
			get
			{
				object obj = ResourceManager.GetObject("material_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/mehrwertsteuer_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap mehrwertsteuer_16
		{
			get
			{
				object obj = ResourceManager.GetObject("mehrwertsteuer_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/mehrwertsteuer_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap mehrwertsteuer_32
		{
			get
			{
				object obj = ResourceManager.GetObject("mehrwertsteuer_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/microsoft_icon_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap microsoft_icon_16
		{
			get
			{
				object obj = ResourceManager.GetObject("microsoft_icon_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/mitarbeiter_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap mitarbeiter_16
		{
			get
			{
				object obj = ResourceManager.GetObject("mitarbeiter_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/mitarbeiter_anstellung_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap mitarbeiter_anstellung_16
		{
			get
			{
				object obj = ResourceManager.GetObject("mitarbeiter_anstellung_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/mitarbeiter_anstellung_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap mitarbeiter_anstellung_32
		{
			get
			{
				object obj = ResourceManager.GetObject("mitarbeiter_anstellung_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Byte[]: die Stilbibliothek Stile/Office2007Blue.isl für StyleManager.Load.
		/// </summary>
		internal static byte[] Office2007Blue
		{
			get
			{
				object obj = ResourceManager.GetObject("Office2007Blue", resourceCulture);
				return ((byte[])(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Byte[]: die Stilbibliothek Stile/Office2007Silver.isl für StyleManager.Load.
		/// </summary>
		internal static byte[] Office2007Silver
		{
			get
			{
				object obj = ResourceManager.GetObject("Office2007Silver", resourceCulture);
				return ((byte[])(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Byte[]: die Stilbibliothek Stile/Office2010Blue.isl für StyleManager.Load.
		/// </summary>
		internal static byte[] Office2010Blue
		{
			get
			{
				object obj = ResourceManager.GetObject("Office2010Blue", resourceCulture);
				return ((byte[])(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Byte[]: die Stilbibliothek Stile/Office2010BlueTS.isl für StyleManager.Load.
		/// </summary>
		internal static byte[] Office2010BlueTS
		{
			get
			{
				object obj = ResourceManager.GetObject("Office2010BlueTS", resourceCulture);
				return ((byte[])(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/outlook2013_icon_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap outlook2013_icon_16
		{
			get
			{
				object obj = ResourceManager.GetObject("outlook2013_icon_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/plugins_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap plugins_16
		{
			get
			{
				object obj = ResourceManager.GetObject("plugins_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/plugins_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap plugins_32
		{
			get
			{
				object obj = ResourceManager.GetObject("plugins_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/projekttyp_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap projekttyp_16
		{
			get
			{
				object obj = ResourceManager.GetObject("projekttyp_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/projekttyp_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap projekttyp_32
		{
			get
			{
				object obj = ResourceManager.GetObject("projekttyp_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/rechnungsdruckdefinition_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap rechnungsdruckdefinition_16
		{
			get
			{
				object obj = ResourceManager.GetObject("rechnungsdruckdefinition_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/rechnungsdruckdefinition_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap rechnungsdruckdefinition_32
		{
			get
			{
				object obj = ResourceManager.GetObject("rechnungsdruckdefinition_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/rechnungsstatus_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap rechnungsstatus_16
		{
			get
			{
				object obj = ResourceManager.GetObject("rechnungsstatus_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/rechnungsstatus_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap rechnungsstatus_32
		{
			get
			{
				object obj = ResourceManager.GetObject("rechnungsstatus_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/spesen_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap spesen_16
		{
			get
			{
				object obj = ResourceManager.GetObject("spesen_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/spesen_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap spesen_32
		{
			get
			{
				object obj = ResourceManager.GetObject("spesen_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/stammtätigkeit_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap stammtätigkeit_16
		{
			get
			{
				object obj = ResourceManager.GetObject("stammtätigkeit_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/stammtätigkeit_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap stammtätigkeit_32
		{
			get
			{
				object obj = ResourceManager.GetObject("stammtätigkeit_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/tarifstufe_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap tarifstufe_16
		{
			get
			{
				object obj = ResourceManager.GetObject("tarifstufe_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/tarifstufe_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap tarifstufe_32
		{
			get
			{
				object obj = ResourceManager.GetObject("tarifstufe_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/textvorlage_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap textvorlage_16
		{
			get
			{
				object obj = ResourceManager.GetObject("textvorlage_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/textvorlage_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap textvorlage_32
		{
			get
			{
				object obj = ResourceManager.GetObject("textvorlage_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/TimeSafe_Splash.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap TimeSafe_Splash
		{
			get
			{
				object obj = ResourceManager.GetObject("TimeSafe_Splash", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/verbindungstyp_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap verbindungstyp_16
		{
			get
			{
				object obj = ResourceManager.GetObject("verbindungstyp_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/verbindungstyp_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap verbindungstyp_32
		{
			get
			{
				object obj = ResourceManager.GetObject("verbindungstyp_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/wait_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap wait_16
		{
			get
			{
				object obj = ResourceManager.GetObject("wait_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/währung_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap währung_16
		{
			get
			{
				object obj = ResourceManager.GetObject("währung_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/währung_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap währung_32
		{
			get
			{
				object obj = ResourceManager.GetObject("währung_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/zahlungskondition_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap zahlungskondition_16
		{
			get
			{
				object obj = ResourceManager.GetObject("zahlungskondition_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/zahlungskondition_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap zahlungskondition_32
		{
			get
			{
				object obj = ResourceManager.GetObject("zahlungskondition_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/zu_abschlag_16.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap zu_abschlag_16
		{
			get
			{
				object obj = ResourceManager.GetObject("zu_abschlag_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Sucht eine Ressource vom Typ System.Drawing.Bitmap (Bilder/zu_abschlag_32.png).
		/// </summary>
		internal static global::System.Drawing.Bitmap zu_abschlag_32
		{
			get
			{
				object obj = ResourceManager.GetObject("zu_abschlag_32", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
	}
}
