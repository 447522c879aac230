using System;
using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Common.Interfaces
{
	/// <summary>
	/// Arbeitskontext: eine Verbindung zur Datenbank eines Mandanten mit Speicher, Lizenz,
	/// Systemeinstellungen und angemeldetem Benutzer.
	/// </summary>
	public interface IKontext : IDisposable
	{
		/// <summary>Die Lizenz der Datenbank.</summary>
		ILizenzInformation Lizenz { get; }

		/// <summary>Der angemeldete Benutzer.</summary>
		IBenutzer AngemeldeterBenutzer { get; set; }

		/// <summary>Die Systemeinstellungen der Datenbank.</summary>
		SystemEinstellungen SystemEinstellungen { get; }

		/// <summary>Der Speicher (Datenzugriff) dieses Kontexts.</summary>
		ISpeicher Speicher { get; }

		/// <summary>Verwirft zwischengespeicherte Daten und liest sie neu.</summary>
		void Aktualisiere();
	}
}
