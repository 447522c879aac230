using System;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Exceptions;
using Cytanex4.Common.Exceptions;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Zeigt dem Benutzer Meldungen (Information, Fehler, Ja/Nein-Fragen) als Meldungsfenster über einem
	/// Besitzerfenster. Der Besitzer darf null, ein Dialog, ein Control oder eine Ansicht sein.
	/// </summary>
	public static class Meldungen
	{
		#region Öffentliche Methoden
		/// <summary>
		/// Zeigt eine Informationsmeldung.
		/// </summary>
		/// <param name="pBesitzer">Das Besitzerfenster oder null.</param>
		/// <param name="pMeldung">Der Text der Meldung.</param>
		public static void ZeigeInfoMeldung(IWin32Window pBesitzer, string pMeldung)
		{
			Zeige(pBesitzer, pMeldung, Konstanten.ProduktName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Zeigt eine Fehlermeldung.
		/// </summary>
		/// <param name="pBesitzer">Das Besitzerfenster oder null.</param>
		/// <param name="pMeldung">Der Text der Meldung.</param>
		public static void ZeigeExceptionMeldung(IWin32Window pBesitzer, string pMeldung)
		{
			Zeige(pBesitzer, pMeldung, Konstanten.ProduktName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Zeigt die Meldung einer fachlichen Exception mit ihrem Titel.
		/// </summary>
		/// <param name="pBesitzer">Das Besitzerfenster oder null.</param>
		/// <param name="pException">Die Exception.</param>
		public static void ZeigeBusExceptionMeldung(IWin32Window pBesitzer, ExceptionBasis pException)
		{
			string lTitel = Konstanten.ProduktName;
			string lMeldung = pException?.Message ?? string.Empty;

			if (pException is IExceptionBasis lExceptionBasis)
			{
				if (!string.IsNullOrEmpty(lExceptionBasis.Titel))
				{
					lTitel = lExceptionBasis.Titel;
				}

				if (!string.IsNullOrEmpty(lExceptionBasis.Meldung))
				{
					lMeldung = lExceptionBasis.Meldung;
				}
			}

			Zeige(pBesitzer, lMeldung, lTitel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Stellt eine Ja/Nein-Frage.
		/// </summary>
		/// <param name="pBesitzer">Das Besitzerfenster oder null.</param>
		/// <param name="pMeldung">Die Frage.</param>
		/// <returns><see cref="MsgBoxJaNeinAntwort.Ja"/>, wenn der Benutzer "Ja" gewählt hat, sonst
		/// <see cref="MsgBoxJaNeinAntwort.Nein"/>.</returns>
		public static MsgBoxJaNeinAntwort ZeigeJaNeinMeldung(IWin32Window pBesitzer, string pMeldung)
		{
			DialogResult lErgebnis = Zeige(pBesitzer, pMeldung, Konstanten.ProduktName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			return lErgebnis == DialogResult.Yes ? MsgBoxJaNeinAntwort.Ja : MsgBoxJaNeinAntwort.Nein;
		}
		#endregion Öffentliche Methoden

		#region Private Methoden
		/// <summary>
		/// Zeigt das Meldungsfenster im Thread des Besitzers. Ein geschlossener oder freigegebener Besitzer
		/// wird durch "kein Besitzer" ersetzt.
		/// </summary>
		private static DialogResult Zeige(IWin32Window pBesitzer, string pMeldung, string pTitel,
			MessageBoxButtons pKnöpfe, MessageBoxIcon pSymbol)
		{
			IWin32Window lBesitzer = pBesitzer;
			Control lControl = pBesitzer as Control;

			if (lControl != null)
			{
				if (lControl.IsDisposed || lControl.Disposing)
				{
					lBesitzer = null;
					lControl = null;
				}
				else if (lControl.InvokeRequired)
				{
					return (DialogResult)lControl.Invoke(
						new Func<DialogResult>(() => Zeige(pBesitzer, pMeldung, pTitel, pKnöpfe, pSymbol)));
				}
			}

			// Das Meldungsfenster soll ohne Sanduhr bedient werden.
			Form lForm = lControl?.FindForm();
			if (lForm != null && !lForm.IsDisposed)
			{
				lForm.Cursor = Cursors.Default;
			}

			if (lBesitzer == null)
			{
				return MessageBox.Show(pMeldung ?? string.Empty, pTitel, pKnöpfe, pSymbol);
			}

			return MessageBox.Show(lBesitzer, pMeldung ?? string.Empty, pTitel, pKnöpfe, pSymbol);
		}
		#endregion Private Methoden
	}
}
