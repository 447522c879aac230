using System;
using Cytanex4.Common.Exceptions;

namespace Cytanex.TimeSafeLeistungserfassung.Common.Exceptions
{
	/// <summary>
	/// Allgemeiner fachlicher Fehler des Programms; <see cref="Detail"/> bestimmt Titel und Meldung.
	/// </summary>
	public class AllgemeineException : ExceptionBasis, IExceptionBasis
	{
		/// <summary>
		/// Art des Fehlers.
		/// </summary>
		public enum ExDetail
		{
			/// <summary>
			/// Unerwarteter Fehler; die auslösende Exception ist die innere Exception.
			/// </summary>
			Unbekannt,

			/// <summary>
			/// Die Demoversion ist abgelaufen, eine neue Version muss heruntergeladen werden.
			/// </summary>
			DemoDownloadOverdue,

			/// <summary>
			/// Gleichbedeutend mit <see cref="DemoDownloadOverdue"/> (Name einer anderen Programmversion).
			/// </summary>
			ExDemoDownloadNewVersion = DemoDownloadOverdue,

			/// <summary>
			/// Die Datenbank hat eine ältere Version als das Programm und kann aktualisiert werden.
			/// </summary>
			DatenbankIstUpdatefähig,

			/// <summary>
			/// Die persönlichen Einstellungen des Benutzers konnten nicht gespeichert werden.
			/// </summary>
			PersönlicheEinstellungenNichtSpeicherbar,

			/// <summary>
			/// Für den gewählten Bereich ist noch keine Berechtigung definiert.
			/// </summary>
			BerechtigungNochNichtDefiniert
		}

		private readonly ExDetail mDetail;

		/// <summary>
		/// Erzeugt die Exception ohne auslösende Exception.
		/// </summary>
		/// <param name="pDetail">Art des Fehlers.</param>
		public AllgemeineException(ExDetail pDetail)
			: this(pDetail, null)
		{
		}

		/// <summary>
		/// Erzeugt die Exception.
		/// </summary>
		/// <param name="pDetail">Art des Fehlers.</param>
		/// <param name="pInnereException">Die auslösende Exception oder null.</param>
		public AllgemeineException(ExDetail pDetail, Exception pInnereException)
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
		public string Titel
		{
			get
			{
				switch (mDetail)
				{
					case ExDetail.DemoDownloadOverdue:
						return "Neue Version erforderlich";
					case ExDetail.DatenbankIstUpdatefähig:
						return "Datenbank-Update erforderlich";
					case ExDetail.PersönlicheEinstellungenNichtSpeicherbar:
						return "Einstellungen nicht gespeichert";
					case ExDetail.BerechtigungNochNichtDefiniert:
						return "Keine Berechtigung";
					default:
						return "Unerwarteter Fehler";
				}
			}
		}

		/// <summary>
		/// Meldung für den Benutzer (gleich <see cref="Exception.Message"/>).
		/// </summary>
		public string Meldung => Message;

		/// <summary>
		/// Suchbegriff der Online-Hilfe, z.B. "AllgemeineException.DatenbankIstUpdatefähig". Gleichbedeutende
		/// Namen eines Details geben denselben Schlüssel.
		/// </summary>
		public string DetailKey => nameof(AllgemeineException) + "." + (mDetail == ExDetail.DemoDownloadOverdue ? nameof(ExDetail.DemoDownloadOverdue) : mDetail.ToString());

		private static string LiefereMeldung(ExDetail pDetail, Exception pInnereException)
		{
			switch (pDetail)
			{
				case ExDetail.DemoDownloadOverdue:
					return string.Format(Properties.Strings.ExDemoDownloadUpdate, Konstanten.ProduktName);
				case ExDetail.DatenbankIstUpdatefähig:
					return "Die Datenbank hat eine ältere Version als das Programm und muss aktualisiert werden.";
				case ExDetail.PersönlicheEinstellungenNichtSpeicherbar:
					return MitUrsache("Die persönlichen Einstellungen konnten nicht gespeichert werden.", pInnereException);
				case ExDetail.BerechtigungNochNichtDefiniert:
					return "Für diesen Bereich ist noch keine Berechtigung definiert. Wenden Sie sich an Ihren Systembetreuer.";
				default:
					return MitUrsache("Es ist ein unerwarteter Fehler aufgetreten.", pInnereException);
			}
		}

		/// <summary>
		/// Hängt die Meldung der auslösenden Exception an, falls es eine gibt.
		/// </summary>
		internal static string MitUrsache(string pMeldung, Exception pInnereException)
		{
			if (pInnereException == null || string.IsNullOrEmpty(pInnereException.Message))
			{
				return pMeldung;
			}
			return pMeldung + Environment.NewLine + Environment.NewLine + pInnereException.Message;
		}
	}
}
