using System;
using Cytanex4.Common.Exceptions;

namespace Cytanex.TimeSafeLeistungserfassung.Common.Exceptions
{
	/// <summary>
	/// Fehler bei der Bearbeitung von Aktivitäten (Aufgaben, Termine), z.B. beim Abgleich mit Outlook.
	/// </summary>
	public class AktivitätException : ExceptionBasis, IExceptionBasis
	{
		/// <summary>
		/// Erzeugt die Exception.
		/// </summary>
		/// <param name="pMeldung">Meldung für den Benutzer.</param>
		/// <param name="pInnereException">Die auslösende Exception oder null.</param>
		public AktivitätException(string pMeldung, Exception pInnereException)
			: base(pMeldung, pInnereException)
		{
		}

		/// <summary>
		/// Titel der Fehleranzeige.
		/// </summary>
		public string Titel => "Fehler bei der Aktivität";

		/// <summary>
		/// Meldung für den Benutzer (gleich <see cref="Exception.Message"/>).
		/// </summary>
		public string Meldung => Message;

		/// <summary>
		/// Suchbegriff der Online-Hilfe.
		/// </summary>
		public string DetailKey => nameof(AktivitätException);
	}
}
