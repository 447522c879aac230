using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Die Berichte und Plugins, die beim Öffnen des Hauptfensters automatisch gestartet werden
	/// (Singleton). Meldungen über Plugins, die nicht gestartet werden konnten, stehen in
	/// <see cref="InfoMeldung"/>.
	/// </summary>
	public class AutoStartObjekte
	{
		private static AutoStartObjekte mInstanz;
		private readonly List<IPlugin> mGestartete = new List<IPlugin>();

		private AutoStartObjekte()
		{
		}

		/// <summary>
		/// Die Instanz (wird bei Bedarf erzeugt).
		/// </summary>
		public static AutoStartObjekte Instanz => mInstanz ?? (mInstanz = new AutoStartObjekte());

		/// <summary>
		/// Verwirft die Instanz; die nächste Abfrage von <see cref="Instanz"/> erzeugt eine neue.
		/// </summary>
		public static void LöscheInstanz()
		{
			mInstanz = null;
		}

		/// <summary>
		/// Meldung für den Benutzer nach <see cref="Starte"/> (z.B. nicht ladbare Plugins), sonst leer.
		/// </summary>
		public string InfoMeldung { get; private set; } = string.Empty;

		/// <summary>
		/// Startet die Berichte und Plugins mit automatischem Start; nicht ladbare stehen danach in <see cref="InfoMeldung"/>.
		/// </summary>
		public void Starte(IWin32Window pBesitzer)
		{
			var lFehler = new List<string>();
			using (IKontext lKontext = KontextFactory.Neu(WinUI.KontextDaten))
				foreach (Plugin lPlugin in lKontext.Speicher.LiefereAlle<Plugin>().Where(p => p.AutoStart).OrderBy(p => p.Bezeichnung))
				{
					string lFehlerText = Starte(lPlugin, pBesitzer);
					if (lFehlerText != null) lFehler.Add(lFehlerText);
				}
			InfoMeldung = string.Join(Environment.NewLine, lFehler);
		}

		/// <summary>
		/// Lädt und startet ein Plugin; liefert die Meldung, wenn es nicht geladen werden kann, sonst null.
		/// </summary>
		internal string Starte(Plugin pPlugin, IWin32Window pBesitzer)
		{
			IPlugin lPlugin;
			try
			{
				string lDatei = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, pPlugin.Assemblydatei ?? "");
				if (!File.Exists(lDatei)) throw new FileNotFoundException("Die Datei \"" + lDatei + "\" gibt es nicht.");
				Type lTyp = Assembly.LoadFrom(lDatei).GetExportedTypes().FirstOrDefault(t => typeof(IPlugin).IsAssignableFrom(t) && !t.IsAbstract)
					?? throw new TypeLoadException("Keine Klasse implementiert " + nameof(IPlugin) + ".");
				lPlugin = (IPlugin)Activator.CreateInstance(lTyp);
			}
			catch (Exception ex)
			{
				return string.Format("Das Plugin \"{0}\" konnte nicht geladen werden: {1}", pPlugin.Bezeichnung, ex.Message);
			}
			mGestartete.Add(lPlugin);
			lPlugin.Starte(pBesitzer);
			return null;
		}

		/// <summary>
		/// Beendet die gestarteten Berichte und Plugins.
		/// </summary>
		public void RäumeAuf()
		{
			foreach (IPlugin lPlugin in mGestartete) lPlugin.Beende();
			mGestartete.Clear();
		}
	}
}
