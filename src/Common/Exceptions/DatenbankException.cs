using System;
using Cytanex4.Common.Exceptions;

namespace Cytanex.TimeSafeLeistungserfassung.Common.Exceptions
{
	/// <summary>
	/// Fehler beim Zugriff auf die Datenbank; <see cref="Detail"/> bestimmt Titel und Meldung,
	/// die Meldung des Datenbanktreibers wird angehängt.
	/// </summary>
	public class DatenbankException : ExceptionBasis, IExceptionBasis
	{
		/// <summary>
		/// Art des Fehlers.
		/// </summary>
		public enum ExDetail
		{
			/// <summary>
			/// Ein anderer Fehler der Datenbank (auch ein Verbindungsverlust während einer Abfrage).
			/// </summary>
			UnbekannterFehler,

			/// <summary>
			/// Der Datenbankserver ist nicht erreichbar oder hat die Anmeldung abgelehnt.
			/// </summary>
			VerbindungZuServerFehlgeschlagen
		}

		private readonly ExDetail mDetail;

		/// <summary>
		/// Erzeugt die Exception ohne auslösende Exception.
		/// </summary>
		/// <param name="pDetail">Art des Fehlers.</param>
		public DatenbankException(ExDetail pDetail)
			: this(pDetail, null)
		{
		}

		/// <summary>
		/// Erzeugt die Exception.
		/// </summary>
		/// <param name="pDetail">Art des Fehlers.</param>
		/// <param name="pInnereException">Die auslösende Exception (z.B. des Datenbanktreibers) oder null.</param>
		public DatenbankException(ExDetail pDetail, Exception pInnereException)
			: base(LiefereMeldung(pDetail, pInnereException), pInnereException)
		{
			mDetail = pDetail;
		}

		/// <summary>
		/// Art des Fehlers.
		/// </summary>
		public ExDetail Detail => mDetail;

		/// <summary>
		/// Titel der Fehleranzeige.
		/// </summary>
		public string Titel => mDetail == ExDetail.VerbindungZuServerFehlgeschlagen ? "Keine Verbindung zur Datenbank" : "Datenbankfehler";

		/// <summary>
		/// Meldung für den Benutzer (gleich <see cref="Exception.Message"/>).
		/// </summary>
		public string Meldung => Message;

		/// <summary>
		/// Suchbegriff der Online-Hilfe, z.B. "DatenbankException.VerbindungZuServerFehlgeschlagen".
		/// </summary>
		public string DetailKey => nameof(DatenbankException) + "." + mDetail;

		private static string LiefereMeldung(ExDetail pDetail, Exception pInnereException)
		{
			string lMeldung = pDetail == ExDetail.VerbindungZuServerFehlgeschlagen
				? "Die Verbindung zum Datenbankserver ist fehlgeschlagen."
				: "Beim Zugriff auf die Datenbank ist ein Fehler aufgetreten.";
			return AllgemeineException.MitUrsache(lMeldung, pInnereException);
		}
	}
}
