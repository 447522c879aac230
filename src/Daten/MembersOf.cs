using System;
using System.Linq.Expressions;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Liefert Namen von Eigenschaften eines Typs typsicher aus einem Ausdruck, z.B. als Spaltenschlüssel eines Grids.
/// </summary>
public static class MembersOf<T>
{
	/// <summary>
	/// Liefert den Namen der Eigenschaft (oder des Felds), auf die der Ausdruck zugreift.
	/// </summary>
	public static string GetName(Expression<Func<T, object>> pAusdruck)
	{
		Expression lKörper = pAusdruck.Body;
		if (lKörper is UnaryExpression lUmwandlung)
			lKörper = lUmwandlung.Operand;
		if (lKörper is MemberExpression lZugriff)
			return lZugriff.Member.Name;
		throw new ArgumentException("Der Ausdruck greift nicht auf eine Eigenschaft zu: " + pAusdruck, nameof(pAusdruck));
	}
}
