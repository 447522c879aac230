namespace Cytanex.TimeSafeLeistungserfassung.Common.Exceptions
{
	/// <summary>
	/// Eine fachliche Exception, die dem Benutzer mit Titel und Meldung angezeigt wird und einen
	/// Schlüssel für die Online-Hilfe hat.
	/// </summary>
	public interface IExceptionBasis
	{
		/// <summary>
		/// Titel der Fehleranzeige.
		/// </summary>
		string Titel { get; }

		/// <summary>
		/// Meldung für den Benutzer.
		/// </summary>
		string Meldung { get; }

		/// <summary>
		/// Suchbegriff der Online-Hilfe zu diesem Fehler (&lt;Exception&gt;.&lt;Detail&gt;).
		/// </summary>
		string DetailKey { get; }
	}
}
