using System;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik
{
	/// <summary>
	/// Liefert den Controller für die Objekte eines Entitätstyps.
	/// </summary>
	public static class GuiControllerFactory
	{
		/// <summary>
		/// Liefert den Controller für Objekte des Typs <paramref name="pTyp"/> (ohne Typ: des Typs von
		/// <paramref name="pDatenObjekt"/>) im Kontext <paramref name="pKontext"/>, oder null, wenn der Typ
		/// keine Entität ist.
		/// </summary>
		public static IGuiController LiefereGuiController(IKontext pKontext, Type pTyp, IDatenObjekt pDatenObjekt)
		{
			Type lTyp = pTyp ?? pDatenObjekt?.GetType();
			if (pKontext == null || lTyp == null || !typeof(IDatenObjekt).IsAssignableFrom(lTyp))
			{
				return null;
			}

			return new GuiController(pKontext, lTyp);
		}
	}
}
