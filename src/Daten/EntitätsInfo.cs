using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Daten;

/// <summary>
/// Beschreibt die Entitäten dieser Assembly für den generischen Speicher und die Listen:
/// eine Tabelle je Entitätsklasse, eine Spalte je öffentlicher einfacher Eigenschaft mit Lese- und
/// Schreibzugriff, der Schlüssel ist die ID-Eigenschaft (int oder Guid).
/// </summary>
public static class EntitätsInfo
{
	private static readonly Type[] mEinfacheTypen =
	{
		typeof(string), typeof(int), typeof(long), typeof(short), typeof(byte), typeof(bool), typeof(decimal),
		typeof(double), typeof(float), typeof(DateTime), typeof(Guid), typeof(byte[])
	};

	private static readonly string[] mBezeichnungsEigenschaften = { "Bezeichnung", "StrDesignation", "Nachname", "LoginName", "Schlüssel" };

	// Die Spalten und Schlüssel je Typ, einmal ermittelt (auch der Outlook-Abgleich liest sie, in seinem Thread).
	private static readonly ConcurrentDictionary<Type, IReadOnlyList<PropertyInfo>> mSpalten = new ConcurrentDictionary<Type, IReadOnlyList<PropertyInfo>>();
	private static readonly ConcurrentDictionary<Type, PropertyInfo> mSchlüssel = new ConcurrentDictionary<Type, PropertyInfo>();

	/// <summary>
	/// Alle Entitätsklassen (nicht abstrakte Klassen dieser Assembly, die <see cref="IDatenObjekt"/> implementieren).
	/// </summary>
	public static IReadOnlyList<Type> AlleEntitätstypen { get; } =
		typeof(EntitätsInfo).Assembly.GetTypes()
			.Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition && typeof(IDatenObjekt).IsAssignableFrom(t))
			.OrderBy(t => t.Name, StringComparer.Ordinal)
			.ToList();

	/// <summary>
	/// Ist der Typ als Spalte abbildbar (einfacher Typ, Enum oder deren Nullable)?
	/// </summary>
	public static bool IstEinfacherTyp(Type pTyp)
	{
		var lTyp = Nullable.GetUnderlyingType(pTyp) ?? pTyp;
		return lTyp.IsEnum || mEinfacheTypen.Contains(lTyp);
	}

	/// <summary>
	/// Die Spalten der Entität: öffentliche einfache Eigenschaften mit öffentlichem Lese- und Schreibzugriff,
	/// in der Reihenfolge der Deklaration; der Schlüssel zuerst. Je Typ einmal ermittelt; die Liste ist
	/// nicht veränderbar (wer sie ändern will, kopiert sie).
	/// </summary>
	public static IReadOnlyList<PropertyInfo> LiefereSpalten(Type pTyp)
	{
		return mSpalten.GetOrAdd(pTyp, t =>
		{
			var lSchlüssel = LiefereSchlüssel(t);
			var lSpalten = t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(p => p.GetIndexParameters().Length == 0 && p.GetGetMethod() != null && p.GetSetMethod() != null && IstEinfacherTyp(p.PropertyType))
				.OrderBy(p => p.MetadataToken)
				.ToList();
			lSpalten.Remove(lSchlüssel);
			lSpalten.Insert(0, lSchlüssel);
			return lSpalten.AsReadOnly();
		});
	}

	/// <summary>
	/// Die Schlüsseleigenschaft der Entität: "ID", sonst "&lt;Klasse&gt;ID", sonst "GuidID"; int oder Guid.
	/// Je Typ einmal ermittelt.
	/// </summary>
	public static PropertyInfo LiefereSchlüssel(Type pTyp)
	{
		return mSchlüssel.GetOrAdd(pTyp, t =>
		{
			foreach (var lName in new[] { "ID", t.Name + "ID", "GuidID" })
			{
				var lEigenschaft = t.GetProperty(lName, BindingFlags.Public | BindingFlags.Instance);
				if (lEigenschaft != null && (lEigenschaft.PropertyType == typeof(int) || lEigenschaft.PropertyType == typeof(Guid)))
					return lEigenschaft;
			}
			throw new InvalidOperationException("Die Entität '" + t.FullName + "' hat keine ID-Eigenschaft (int oder Guid).");
		});
	}

	/// <summary>
	/// Liefert den Wert des Schlüssels einer Entität.
	/// </summary>
	public static object LiefereSchlüsselwert(object pObjekt)
	{
		return LiefereSchlüssel(pObjekt.GetType()).GetValue(pObjekt);
	}

	/// <summary>
	/// Liefert den Namen der Eigenschaft, die eine Entität für Menschen bezeichnet (Bezeichnung, StrDesignation, …), oder null.
	/// </summary>
	public static string LiefereBezeichnungsEigenschaft(Type pTyp)
	{
		return mBezeichnungsEigenschaften.FirstOrDefault(n => pTyp.GetProperty(n, BindingFlags.Public | BindingFlags.Instance)?.PropertyType == typeof(string));
	}

	/// <summary>
	/// Liefert den Text, der eine Entität bezeichnet (ihre Bezeichnung, sonst ihre ID).
	/// </summary>
	public static string LiefereBezeichnung(object pObjekt)
	{
		if (pObjekt == null) return string.Empty;
		var lName = LiefereBezeichnungsEigenschaft(pObjekt.GetType());
		var lText = lName == null ? null : pObjekt.GetType().GetProperty(lName).GetValue(pObjekt) as string;
		return lText ?? Convert.ToString(LiefereSchlüsselwert(pObjekt));
	}
}
