using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Cytanex.TimeSafeLeistungserfassung.Tests
{
	/// <summary>
	/// Führt Code der Oberfläche auf einem eigenen STA-Thread aus und beantwortet Dialoge wie ein Benutzer.
	/// </summary>
	internal static class Oberfläche
	{
		/// <summary>
		/// Führt pAktion auf einem STA-Thread aus; pAntwort wird alle 100 ms mit den offenen Fenstern
		/// aufgerufen, bis pAktion zurückkehrt (höchstens 60 s).
		/// </summary>
		public static void Führe(Action pAktion, Action<Form[]> pAntwort)
		{
			Exception lFehler = null;
			var lThread = new Thread(() =>
			{
				// Mono schickt await-Fortsetzungen an ein Control des ersten Oberflächen-Threads im Prozess; hier an diesen.
				var lSteuerung = new Control();
				lSteuerung.CreateControl();
				typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, lSteuerung);
				var lTimer = new System.Windows.Forms.Timer { Interval = 100 };
				lTimer.Tick += (s, e) => pAntwort(Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray());
				lTimer.Start();
				try { pAktion(); }
				catch (Exception ex) { lFehler = ex; }
				finally { lTimer.Dispose(); }
			});
			lThread.SetApartmentState(ApartmentState.STA);
			lThread.Start();
			if (!lThread.Join(TimeSpan.FromSeconds(60)))
				throw new TimeoutException("Die Oberfläche hat nicht geantwortet.");
			if (lFehler != null)
				throw new Exception("Fehler in der Oberfläche", lFehler);
		}
	}
}
