// Stand-in für das Framework des Herstellers (Cytanex4): Basisklasse der fachlichen Exceptions.

using System;

namespace Cytanex4.Common.Exceptions
{
	/// <summary>
	/// Basisklasse der fachlichen Exceptions (Exceptions, deren Meldung dem Benutzer gezeigt wird).
	/// </summary>
	public abstract class ExceptionBasis : Exception
	{
		/// <summary>
		/// Erzeugt die Exception mit ihrer Meldung.
		/// </summary>
		/// <param name="pMeldung">Meldung für den Benutzer.</param>
		/// <param name="pInnereException">Die auslösende Exception oder null.</param>
		protected ExceptionBasis(string pMeldung, Exception pInnereException)
			: base(pMeldung, pInnereException)
		{
		}
	}
}
