/*
 * Maps entities to PostgreSQL tables by reflection, always treating the first column from
 * EntitätsInfo as the key, and passes every value as a parameter. Every row read goes through
 * Lies, which keeps one instance per type and key in mGemerkte, together with the column values at
 * load time. Merke and Lösche only record what to do. Speichere then runs deletes, writes tracked
 * entities that changed or have an unknown state, inserts new ones, and finally tracks the
 * inserted ones with their stored values. The connection opens on first use and stays open until
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using Cytanex.TimeSafeLeistungserfassung.Common.Exceptions;
using Cytanex.TimeSafeLeistungserfassung.Daten;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;
using Npgsql;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer.Geschäftslogik;

/// <summary>
/// Der generische Speicher eines Kontexts auf PostgreSQL: liest und schreibt jede Entität über ihre
/// Tabelle (<see cref="DatenbankSchema"/>), ohne SQL je Entität; alle Werte als Parameter.
/// Geladene Entitäten werden gemerkt (eine Instanz je Schlüssel); <see cref="Speichere"/> schreibt
/// die geänderten, neuen und zu löschenden Entitäten.
/// </summary>
internal class Speicher : ISpeicher, IDisposable
{
	/// <summary>
	/// Eine gemerkte Entität mit den Werten ihrer Spalten beim Laden (null = neu oder unbekannt).
	/// </summary>
	private class Eintrag
	{
		public object Objekt;
		/// <summary>
		/// Null makes Speichere write the entity as an upsert, and makes Lies hand the instance
		/// back without overwriting it.
		/// </summary>
		public object[] Stand;
	}

	private readonly string mConnectionString;
	private readonly bool mNurLesen;
	private NpgsqlConnection mVerbindung;
	/// <summary>
	/// Identity map keyed by entity type and boxed key value. Boxed ints and Guids compare by
	/// value, so a key read from the database finds the instance that was tracked earlier.
	/// </summary>
	private readonly Dictionary<(Type, object), Eintrag> mGemerkte = new Dictionary<(Type, object), Eintrag>();
	/// <summary>
	/// Entities with an empty key, waiting for Speichere to insert them.
	/// </summary>
	private readonly List<object> mNeue = new List<object>();
	/// <summary>
	/// Entities to delete on the next Speichere. Each one leaves the identity map once its DELETE
	/// has run.
	/// </summary>
	private readonly List<object> mZuLöschende = new List<object>();

	/// <summary>
	/// Erzeugt den Speicher für die Datenbank des Connection-Strings (verbindet erst beim ersten Zugriff).
	/// </summary>
	public Speicher(string pConnectionString, bool pNurLesen)
	{
		mConnectionString = pConnectionString;
		mNurLesen = pNurLesen;
	}

	/// <summary>
	/// Öffnet eine Verbindung zum Connection-String; ein Fehler wird als <see cref="DatenbankException"/> gemeldet.
	/// </summary>
	public static NpgsqlConnection ÖffneVerbindung(string pConnectionString)
	{
		// The connection is declared outside the try, so one that was created but failed to open
		// is disposed before the wrapped exception is thrown.
		NpgsqlConnection lVerbindung = null;
		try
		{
			lVerbindung = new NpgsqlConnection(pConnectionString);
			lVerbindung.Open();
			return lVerbindung;
		}
		catch (Exception ex) when (ex is NpgsqlException || ex is SocketException || ex is ArgumentException || ex is InvalidOperationException || ex is TimeoutException)
		{
			lVerbindung?.Dispose();
			throw new DatenbankException(DatenbankException.ExDetail.VerbindungZuServerFehlgeschlagen, ex);
		}
	}

	/// <summary>
	/// Die offene Verbindung des Speichers.
	/// </summary>
	internal NpgsqlConnection Verbindung
	{
		get
		{
			// Opened only on first access. After Dispose, the next access opens a new connection.
			if (mVerbindung == null)
				mVerbindung = ÖffneVerbindung(mConnectionString);
			return mVerbindung;
		}
	}

	/// <inheritdoc/>
	public T Liefere<T>(int pID) => (T)LiefereMitSchlüssel(typeof(T), pID);

	/// <inheritdoc/>
	public T Liefere<T>(Guid pID) => (T)LiefereMitSchlüssel(typeof(T), pID);

	/// <inheritdoc/>
	public List<T> LiefereAlle<T>() => Lies(typeof(T), null, null).Cast<T>().ToList();

	/// <inheritdoc/>
	public List<object> LiefereAlle(Type pTyp) => Lies(pTyp, null, null);

	/// <summary>
	/// Liefert die Entitäten des Typs T, deren Spalte den Wert hat (Text ohne Beachtung der Gross-/Kleinschreibung).
	/// </summary>
	internal List<T> LiefereWo<T>(string pSpalte, object pWert) where T : class => Lies(typeof(T), pSpalte, pWert).Cast<T>().ToList();

	/// <summary>
	/// Liefert die Systemeinstellung mit dem Schlüssel (ohne Beachtung der Gross-/Kleinschreibung) oder null.
	/// </summary>
	internal Systemeinstellung LiefereSystemeinstellung(string pSchlüssel) =>
		LiefereWo<Systemeinstellung>(nameof(Systemeinstellung.Schlüssel), pSchlüssel).FirstOrDefault();

	/// <inheritdoc/>
	public object Lade(object pObjekt)
	{
		if (pObjekt == null) return null;
		// Goes through the key, so an instance tracked under that key is returned as it is.
		// Otherwise the row is read and tracked, and the result is null if no row exists.
		return LiefereMitSchlüssel(pObjekt.GetType(), EntitätsInfo.LiefereSchlüsselwert(pObjekt));
	}

	/// <inheritdoc/>
	public void Merke(object pObjekt)
	{
		if (pObjekt == null) throw new ArgumentNullException(nameof(pObjekt));
		var lSchlüssel = EntitätsInfo.LiefereSchlüsselwert(pObjekt);
		// An empty key (null, 0 or an empty Guid) marks an entity with no row yet. It is queued
		// for insertion once and kept out of the identity map, because its key is not known until
		// insertion.
		if (IstLeererSchlüssel(lSchlüssel))
		{
			if (!mNeue.Contains(pObjekt)) mNeue.Add(pObjekt);
			return;
		}
		var lKey = (pObjekt.GetType(), lSchlüssel);
		// Another instance with the same key replaces the tracked one. Its Stand of null forces an
		// upsert on the next save. Merking the same instance again keeps its snapshot.
		if (!mGemerkte.TryGetValue(lKey, out var lEintrag) || !ReferenceEquals(lEintrag.Objekt, pObjekt))
			mGemerkte[lKey] = new Eintrag { Objekt = pObjekt, Stand = null };
	}

	/// <inheritdoc/>
	public void Lösche(object pObjekt)
	{
		if (pObjekt == null) return;
		// An entity still queued for insertion has no row, so it is only taken off the queue.
		if (mNeue.Remove(pObjekt)) return;
		if (!mZuLöschende.Contains(pObjekt)) mZuLöschende.Add(pObjekt);
	}

	/// <inheritdoc/>
	public void Speichere(bool pMitTransaktion)
	{
		if (mNurLesen)
			throw new InvalidOperationException("Dieser Kontext ist nur zum Lesen geöffnet.");
		// Without a transaction each statement takes effect on its own, so a later failure leaves
		// the earlier writes in the database.
		NpgsqlTransaction lTransaktion = pMitTransaktion ? Verbindung.BeginTransaction() : null;
		try
		{
			// Deletes run first and drop the entity from tracking, so the update pass below does
			// not write it back.
			foreach (var lObjekt in mZuLöschende)
			{
				var lTyp = lObjekt.GetType();
				var lSchlüssel = EntitätsInfo.LiefereSchlüssel(lTyp);
				DatenbankSchema.FühreAus(Verbindung, lTransaktion,
					"DELETE FROM " + DatenbankSchema.Tabelle(lTyp) + " WHERE " + DatenbankSchema.Bezeichner(lSchlüssel.Name) + " = @p0",
					("p0", lSchlüssel.GetValue(lObjekt)));
				mGemerkte.Remove((lTyp, lSchlüssel.GetValue(lObjekt)));
			}

			foreach (var lEintrag in mGemerkte.Values)
			{
				var lWerte = LiefereWerte(lEintrag.Objekt);
				// The snapshot compares values column by column. Example: loaded as [3, "A"] and
				// now [3, "B"] means an UPDATE; still [3, "A"] means it is skipped. The snapshot
				// is renewed only after the write.
				if (lEintrag.Stand != null && lWerte.SequenceEqual(lEintrag.Stand)) continue;
				SchreibeVorhandene(lEintrag.Objekt, lTransaktion, lEintrag.Stand == null);
				lEintrag.Stand = lWerte;
			}

			// Inserts run last. FügeEin sets the key on each object.
			foreach (var lObjekt in mNeue)
				FügeEin(lObjekt, lTransaktion);

			lTransaktion?.Commit();
		}
		catch (PostgresException ex)
		{
			// Errors reported by the server are wrapped after the rollback. Any other exception is
			// rethrown unchanged after its rollback.
			lTransaktion?.Rollback();
			throw new DatenbankException(DatenbankException.ExDetail.UnbekannterFehler, ex);
		}
		catch
		{
			lTransaktion?.Rollback();
			throw;
		}
		finally
		{
			lTransaktion?.Dispose();
		}

		// Reached only on success, so after a failure the queues stay filled and a later Speichere
		// writes them again.
		mZuLöschende.Clear();
		// New entities now carry their key from FügeEin. They are tracked with their stored
		// values, so the next save skips them unless they change.
		foreach (var lObjekt in mNeue)
			mGemerkte[(lObjekt.GetType(), EntitätsInfo.LiefereSchlüsselwert(lObjekt))] = new Eintrag { Objekt = lObjekt, Stand = LiefereWerte(lObjekt) };
		mNeue.Clear();
	}

	/// <inheritdoc/>
	public DateTime? LiefereDatumLetzteSicherung()
	{
		var lWert = LiefereSystemeinstellung(Systemeinstellungsschlüssel.DatumLetzteSicherung)?.Wert;
		// A missing setting or a value that does not parse yields null. Parsing uses the invariant
		// culture.
		return DateTime.TryParse(lWert, CultureInfo.InvariantCulture, DateTimeStyles.None, out var lDatum) ? lDatum : (DateTime?)null;
	}

	/// <inheritdoc/>
	public DateTime LiefereUhrzeit()
	{
		// The time comes from the database server in its session time zone, not from the client
		// clock.
		using (var lBefehl = new NpgsqlCommand("SELECT LOCALTIMESTAMP", Verbindung))
			return Convert.ToDateTime(FühreAus(() => lBefehl.ExecuteScalar()));
	}

	/// <summary>
	/// Vergisst alle gemerkten Entitäten (die nächsten Zugriffe lesen neu aus der Datenbank).
	/// </summary>
	internal void Vergiss()
	{
		// Pending inserts and deletes are dropped too and are never written.
		mGemerkte.Clear();
		mNeue.Clear();
		mZuLöschende.Clear();
	}

	/// <summary>
	/// Schliesst die Verbindung.
	/// </summary>
	public void Dispose()
	{
		// Only the connection is closed. Tracked entities and queues are kept.
		mVerbindung?.Dispose();
		mVerbindung = null;
	}

	private static bool IstLeererSchlüssel(object pSchlüssel)
	{
		return pSchlüssel == null || (pSchlüssel is int lInt && lInt == 0) || (pSchlüssel is Guid lGuid && lGuid == Guid.Empty);
	}

	private object LiefereMitSchlüssel(Type pTyp, object pSchlüssel)
	{
		// A tracked instance wins over the database, unsaved changes included. Only on a miss is
		// the row queried by the key column.
		if (mGemerkte.TryGetValue((pTyp, pSchlüssel), out var lEintrag))
			return lEintrag.Objekt;
		return Lies(pTyp, EntitätsInfo.LiefereSchlüssel(pTyp).Name, pSchlüssel).FirstOrDefault();
	}

	private static object[] LiefereWerte(object pObjekt)
	{
		// Values come in column order, the same layout Lies stores as the snapshot.
		return EntitätsInfo.LiefereSpalten(pObjekt.GetType()).Select(p => p.GetValue(pObjekt)).ToArray();
	}

	/// <summary>
	/// PostgresException derives from NpgsqlException, so it is caught first. Server-reported
	/// errors become unknown errors, and other Npgsql failures count as connection failures.
	/// </summary>
	private T FühreAus<T>(Func<T> pAktion)
	{
		try
		{
			return pAktion();
		}
		catch (PostgresException ex)
		{
			throw new DatenbankException(DatenbankException.ExDetail.UnbekannterFehler, ex);
		}
		catch (NpgsqlException ex)
		{
			throw new DatenbankException(DatenbankException.ExDetail.VerbindungZuServerFehlgeschlagen, ex);
		}
	}

	private List<object> Lies(Type pTyp, string pSpalte, object pWert)
	{
		// pSpalte must name one of the entity's columns, otherwise First throws. Without a column,
		// the whole table is read.
		var lSpalten = EntitätsInfo.LiefereSpalten(pTyp);
		var lSchlüssel = lSpalten[0];
		string lSql = "SELECT " + DatenbankSchema.Spaltenliste(lSpalten) + " FROM " + DatenbankSchema.Tabelle(pTyp);
		using (var lBefehl = new NpgsqlCommand { Connection = Verbindung })
		{
			if (pSpalte != null)
			{
				var lSpalte = lSpalten.First(p => p.Name == pSpalte);
				// Strings compare with both sides lowered, so "Admin" also finds a stored "ADMIN".
				if (pWert is string)
					lSql += " WHERE lower(" + DatenbankSchema.Bezeichner(pSpalte) + ") = lower(@p0)";
				else
					lSql += " WHERE " + DatenbankSchema.Bezeichner(pSpalte) + " = @p0";
				lBefehl.Parameters.AddWithValue("p0", DatenbankSchema.NpgsqlTyp(lSpalte.PropertyType), DatenbankSchema.ZuParameterwert(pWert));
			}
			// Ordering by the key gives callers a stable order.
			lBefehl.CommandText = lSql + " ORDER BY " + DatenbankSchema.Bezeichner(lSchlüssel.Name);

			var lErgebnis = new List<object>();
			FühreAus(() =>
			{
				using (var lLeser = lBefehl.ExecuteReader())
				{
					while (lLeser.Read())
					{
						var lWerte = new object[lSpalten.Count];
						for (int i = 0; i < lSpalten.Count; i++)
							lWerte[i] = DatenbankSchema.ZuEigenschaftswert(lLeser.GetValue(i), lSpalten[i].PropertyType);
						// Eine bereits gemerkte Instanz wird wiederverwendet (mit ihren ungespeicherten Änderungen);
						// ohne solche übernimmt sie den Stand der Datenbank.
						object lObjekt;
						// A tracked instance with unsaved changes or an unknown state is returned
						// untouched. One still equal to its snapshot is refreshed. Example:
						// snapshot [7, "A"], object [7, "A"], row [7, "B"]: the object gets "B"
						// and the snapshot becomes [7, "B"].
						if (mGemerkte.TryGetValue((pTyp, lWerte[0]), out var lEintrag))
						{
							lObjekt = lEintrag.Objekt;
							if (lEintrag.Stand == null || !LiefereWerte(lObjekt).SequenceEqual(lEintrag.Stand))
							{
								lErgebnis.Add(lObjekt);
								continue;
							}
						}
						else
							lObjekt = Activator.CreateInstance(pTyp);
						for (int i = 0; i < lSpalten.Count; i++)
							lSpalten[i].SetValue(lObjekt, lWerte[i]);
						// lEintrag is null here only for a newly created instance, which is then
						// tracked.
						if (lEintrag == null)
							mGemerkte[(pTyp, lWerte[0])] = lEintrag = new Eintrag { Objekt = lObjekt };
						lEintrag.Stand = lWerte;
						lErgebnis.Add(lObjekt);
					}
				}
				// The value is unused; it only lets the block run through FühreAus.
				return 0;
			});
			return lErgebnis;
		}
	}

	private void SchreibeVorhandene(object pObjekt, NpgsqlTransaction pTransaktion, bool pEinfügenFallsNeu)
	{
		var lTyp = pObjekt.GetType();
		var lSpalten = EntitätsInfo.LiefereSpalten(lTyp);
		using (var lBefehl = new NpgsqlCommand { Connection = Verbindung, Transaction = pTransaktion })
		{
			FügeParameterHinzu(lBefehl, lSpalten, pObjekt);
			string lSchlüssel = DatenbankSchema.Bezeichner(lSpalten[0].Name);
			// A table with only a key column has nothing to update, so the row is inserted, and a
			// conflict is ignored.
			if (lSpalten.Count == 1)
			{
				lBefehl.CommandText = EinfügeBefehl(lTyp, lSpalten) + " ON CONFLICT DO NOTHING";
			}
			else if (pEinfügenFallsNeu)
			{
				// With an unknown database state, the insert falls back on a key conflict to
				// overwriting every non-key column with the new values.
				lBefehl.CommandText = EinfügeBefehl(lTyp, lSpalten) + " ON CONFLICT (" + lSchlüssel + ") DO UPDATE SET "
					+ string.Join(", ", lSpalten.Skip(1).Select(p => DatenbankSchema.Bezeichner(p.Name) + " = EXCLUDED." + DatenbankSchema.Bezeichner(p.Name)));
			}
			else
			{
				// Example for the columns Id, Name, Ort: UPDATE t SET Name = @p1, Ort = @p2 WHERE
				// Id = @p0. If the row is gone, no row is affected.
				lBefehl.CommandText = "UPDATE " + DatenbankSchema.Tabelle(lTyp) + " SET "
					+ string.Join(", ", lSpalten.Skip(1).Select((p, i) => DatenbankSchema.Bezeichner(p.Name) + " = @p" + (i + 1))) + " WHERE " + lSchlüssel + " = @p0";
			}
			lBefehl.ExecuteNonQuery();
		}
	}

	private void FügeEin(object pObjekt, NpgsqlTransaction pTransaktion)
	{
		var lTyp = pObjekt.GetType();
		var lSpalten = EntitätsInfo.LiefereSpalten(lTyp).ToList();
		var lSchlüssel = lSpalten[0];
		// A Guid key is generated here and inserted with the other columns. An int key column is
		// dropped, so the parameters renumber: for Id (int) and Name, only Name is sent, as @p0.
		if (lSchlüssel.PropertyType == typeof(Guid))
			lSchlüssel.SetValue(pObjekt, Guid.NewGuid());
		else
			lSpalten.RemoveAt(0); // die Datenbank vergibt die ID
		using (var lBefehl = new NpgsqlCommand { Connection = Verbindung, Transaction = pTransaktion })
		{
			FügeParameterHinzu(lBefehl, lSpalten, pObjekt);
			// An entity whose only column is an int key has no columns left and gets a row of
			// default values.
			lBefehl.CommandText = lSpalten.Count == 0
				? "INSERT INTO " + DatenbankSchema.Tabelle(lTyp) + " DEFAULT VALUES"
				: EinfügeBefehl(lTyp, lSpalten);
			// RETURNING reads the key back, whether the database assigned it or the Guid was just
			// set, and it is written onto the object.
			lBefehl.CommandText += " RETURNING " + DatenbankSchema.Bezeichner(lSchlüssel.Name);
			var lID = lBefehl.ExecuteScalar();
			lSchlüssel.SetValue(pObjekt, DatenbankSchema.ZuEigenschaftswert(lID, lSchlüssel.PropertyType));
		}
	}

	/// <summary>
	/// Der Befehl "INSERT INTO Tabelle (Spalten) VALUES (@p0, @p1, …)" für die Spalten in ihrer Reihenfolge.
	/// </summary>
	private static string EinfügeBefehl(Type pTyp, IReadOnlyList<PropertyInfo> pSpalten)
	{
		return "INSERT INTO " + DatenbankSchema.Tabelle(pTyp) + " (" + DatenbankSchema.Spaltenliste(pSpalten) + ") VALUES ("
			+ string.Join(", ", pSpalten.Select((p, i) => "@p" + i)) + ")";
	}

	private static void FügeParameterHinzu(NpgsqlCommand pBefehl, IReadOnlyList<PropertyInfo> pSpalten, object pObjekt)
	{
		// Parameter names p0, p1 and so on follow list position, so every SQL builder must number
		// its placeholders the same way.
		for (int i = 0; i < pSpalten.Count; i++)
			pBefehl.Parameters.AddWithValue("p" + i, DatenbankSchema.NpgsqlTyp(pSpalten[i].PropertyType), DatenbankSchema.ZuParameterwert(pSpalten[i].GetValue(pObjekt)));
	}
}
