using System;
using System.Reflection;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Der generische Controller der Objekte eines Entitätstyps: zeigt ein Objekt im generischen
	/// <see cref="DetailDialog"/> an und speichert es im Kontext des Controllers.
	/// </summary>
	internal class GuiController : IGuiController
	{
		/// <summary>
		/// Namen der Eigenschaften, die eine Bezeichnung enthalten, die nicht leer sein darf.
		/// </summary>
		private static readonly string[] mBezeichnungsEigenschaften = { "Bezeichnung", "StrDesignation" };

		private readonly IKontext mKontext;
		private readonly Type mTyp;

		/// <summary>
		/// Erzeugt den Controller für die Objekte des Typs <paramref name="pTyp"/> im Kontext <paramref name="pKontext"/>.
		/// </summary>
		public GuiController(IKontext pKontext, Type pTyp)
		{
			mKontext = pKontext;
			mTyp = pTyp;
		}

		public Type TypVerwalteteObjekte => mTyp;

		public bool HatDetailDialog => true;

		/// <summary>
		/// Bearbeitet eine Kopie des Objekts im Dialog; erst OK überträgt die Werte ausser dem Schlüssel auf das (im
		/// Kontext des Controllers geladene) Objekt und speichert es, ein neues also als neuen Datensatz und ein
		/// bestehendes unter seinem Schlüssel. Abbrechen verwirft die Änderungen.
		/// Ein bestehendes Objekt wird immer zuerst in den Kontext des Controllers geladen, es kann also aus
		/// einer Ansicht (<paramref name="pInEigenemKontext"/> = true) oder einem anderen Kontext stammen.
		/// </summary>
		public void ZeigeDetail(IDatenObjekt pDatenObjekt, IArbeitsbereichView pView, bool pInEigenemKontext, bool pIstNeu)
		{
			if (pDatenObjekt == null)
			{
				throw new ArgumentNullException(nameof(pDatenObjekt));
			}

			object lZiel = pIstNeu ? pDatenObjekt : (mKontext.Speicher.Lade(pDatenObjekt) ?? pDatenObjekt);
			object lKopie = Kopiere(lZiel);
			string lTitel = (pIstNeu ? "Neu: " : "Eigenschaften: ") + lZiel.GetType().Name;

			using (var lDialog = new DetailDialog(lKopie, lTitel) { Prüfung = PrüfeObjekt })
			{
				if (lDialog.ShowDialog(pView) != DialogResult.OK)
				{
					return;
				}
			}

			ÜbertrageWerte(lKopie, lZiel, Daten.EntitätsInfo.LiefereSchlüssel(lZiel.GetType()).Name);
			mKontext.Speicher.Merke(lZiel);
			mKontext.Speicher.Speichere(true);
			pView?.Aktualisiere();
		}

		public void Dispose()
		{
			// Der Kontext gehört dem Aufrufer; der Controller hält sonst nichts.
		}

		/// <summary>
		/// Liefert eine Fehlermeldung, wenn das Objekt eine Bezeichnung hat und diese leer ist, sonst null.
		/// </summary>
		internal static string PrüfeObjekt(object pObjekt)
		{
			foreach (string lName in mBezeichnungsEigenschaften)
			{
				PropertyInfo lEigenschaft = pObjekt.GetType().GetProperty(lName, BindingFlags.Public | BindingFlags.Instance);
				if (lEigenschaft != null && lEigenschaft.PropertyType == typeof(string)
					&& string.IsNullOrWhiteSpace(lEigenschaft.GetValue(pObjekt) as string))
				{
					return "Die Bezeichnung darf nicht leer sein.";
				}
			}

			return null;
		}

		/// <summary>
		/// Erzeugt eine Kopie des Objekts mit denselben Werten der les- und schreibbaren Eigenschaften.
		/// </summary>
		private static object Kopiere(object pObjekt)
		{
			object lKopie = Activator.CreateInstance(pObjekt.GetType());
			ÜbertrageWerte(pObjekt, lKopie);
			return lKopie;
		}

		private static void ÜbertrageWerte(object pVon, object pNach, string pAusserEigenschaft = null)
		{
			foreach (PropertyInfo lEigenschaft in pVon.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (lEigenschaft.CanRead && lEigenschaft.CanWrite && lEigenschaft.GetIndexParameters().Length == 0 && lEigenschaft.Name != pAusserEigenschaft)
				{
					lEigenschaft.SetValue(pNach, lEigenschaft.GetValue(pVon));
				}
			}
		}
	}
}
