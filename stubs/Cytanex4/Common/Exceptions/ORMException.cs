// Stand-in für das Framework des Herstellers (Cytanex4): Fehler der objektrelationalen Abbildung.

using System;

namespace Cytanex4.Common.Exceptions
{
	/// <summary>
	/// Fehler beim Abbilden von Objekten auf die Datenbank (Laden oder Speichern eines Objekts).
	/// </summary>
	public class ORMException : ExceptionBasis
	{
		/// <summary>
		/// Erzeugt die Exception.
		/// </summary>
		/// <param name="pMeldung">Beschreibung des Fehlers.</param>
		/// <param name="pInnereException">Die auslösende Exception oder null.</param>
		public ORMException(string pMeldung, Exception pInnereException)
			: base(pMeldung, pInnereException)
		{
		}
	}
}
