using System;
using System.Windows.Forms;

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
		/// Startet die Berichte und Plugins mit automatischem Start.
		/// </summary>
		public void Starte(IWin32Window pBesitzer)
		{
			// Folgt mit den Plugins (issue 8).
			throw new NotImplementedException();
		}

		/// <summary>
		/// Räumt die gestarteten Berichte und Plugins auf.
		/// </summary>
		public void RäumeAuf()
		{
			throw new NotImplementedException();
		}
	}
}
