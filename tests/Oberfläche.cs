using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge;

namespace Cytanex.TimeSafeLeistungserfassung.Tests
{
	/// <summary>
	/// Führt Code der Oberfläche auf einem eigenen STA-Thread aus und beantwortet Dialoge wie ein Benutzer.
	/// </summary>
	internal static class Oberfläche
	{
		public const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		/// <summary>Das Steuerelement mit dem Namen im Formular (auch verschachtelt).</summary>
		public static T C<T>(Form pForm, string pName) where T : Control => (T)pForm.Controls.Find(pName, true)[0];

		/// <summary>Alle Steuerelemente unter pControl (Tiefensuche, jedes vor seinen eigenen).</summary>
		public static IEnumerable<Control> Alle(Control pControl) => pControl.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Alle(c)));

		/// <summary>Der Text einer Meldung (MessageBox), null bei jedem anderen Fenster.</summary>
		public static string Meldung(Form pForm) => pForm.GetType().GetField("msgbox_text", Privat)?.GetValue(pForm) as string;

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

		/// <summary>Application.Restart meldet in der AppDomain der Tests (ohne Einstiegs-Assembly) NotSupportedException.</summary>
		private static bool IstNeustart(Exception pFehler) => pFehler is NotSupportedException && pFehler.TargetSite?.Name == nameof(Application.Restart);

		/// <summary>
		/// Führt pAktion wie ein Benutzer aus (mit eigenem Splash-Fenster): pAntwort bedient jedes neue Fenster einmal (nach dessen
		/// Anzeige); Meldungen werden gesammelt und mit OK geschlossen. Mit pNeustart ebenso eine Fehleranzeige, als "FehlerAnzeige",
		/// und ein Neustart (Application.Restart) als "Neustart". Liefert die Meldungen.
		/// </summary>
		public static List<string> Bediene(Action pAktion, Action<Form> pAntwort, bool pNeustart = false)
		{
			var lMeldungen = new List<string>();
			var lGesehen = new HashSet<Form>();
			// Gäbe es doch eine Einstiegs-Assembly, startete Application.Restart unter Mono "mono Testrunner …" neu: /bin/true statt mono.
			FieldInfo lMono = typeof(Application).Assembly.GetType("System.MonoToolsLocator").GetField("Mono");
			object lVorher = lMono.GetValue(null);
			FieldInfo lSplash = typeof(Splash).GetField("mSplash", Privat);
			lSplash.SetValue(null, null);
			try
			{
				if (pNeustart)
					lMono.SetValue(null, "/bin/true");
				Führe(pAktion, pFenster =>
				{
					foreach (Form lFenster in pFenster.Where(lGesehen.Add))
					{
						if (pNeustart && lFenster is FehlerAnzeige)
							lMeldungen.Add(IstNeustart(((Exception)typeof(FehlerAnzeige).GetField("mException", Privat).GetValue(lFenster)).InnerException) ? "Neustart" : nameof(FehlerAnzeige));
						else if (Meldung(lFenster) is string lText)
							lMeldungen.Add(lText);
						else
						{
							lFenster.BeginInvoke((Action)(() => pAntwort(lFenster)));
							continue;
						}
						lFenster.DialogResult = DialogResult.OK;
					}
				});
			}
			catch (Exception ex) when (pNeustart && IstNeustart(ex.InnerException))
			{
				lMeldungen.Add("Neustart");
			}
			finally
			{
				lMono.SetValue(null, lVorher);
				lSplash.SetValue(null, null);
			}
			return lMeldungen;
		}
	}
}
