using Cytanex.TimeSafeLeistungserfassung.Daten.Interfaces;

namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Ein Mandant: eine Datenbank mit ihrer Verbindung, dem Namen des Lizenznehmers und ihren
	/// Systemeinstellungen. Eintrag der Mandantenauswahl beim Anmelden.
	/// </summary>
	public class Mandant : IListenObjekt
	{
		/// <summary>
		/// Erzeugt einen Mandanten ohne Nummer.
		/// </summary>
		public Mandant(string pName, Datenbankverbindung pDatenbankverbindung, SystemEinstellungen pSystemeinstellungen)
			: this(0, pName, pDatenbankverbindung, pSystemeinstellungen)
		{
		}

		/// <summary>
		/// Erzeugt einen Mandanten mit einer Nummer (Position in der Auswahl).
		/// </summary>
		public Mandant(int pID, string pName, Datenbankverbindung pDatenbankverbindung, SystemEinstellungen pSystemeinstellungen)
		{
			ID = pID;
			Name = pName ?? string.Empty;
			Datenbankverbindung = pDatenbankverbindung;
			Systemeinstellungen = pSystemeinstellungen;
		}

		/// <summary>
		/// Nummer des Mandanten in der Auswahl.
		/// </summary>
		public int ID { get; }

		/// <summary>
		/// Name des Mandanten (Lizenznehmer).
		/// </summary>
		public string Name { get; }

		/// <summary>
		/// Die Verbindung zur Datenbank des Mandanten.
		/// </summary>
		public Datenbankverbindung Datenbankverbindung { get; }

		/// <summary>
		/// Die Systemeinstellungen der Datenbank.
		/// </summary>
		public SystemEinstellungen Systemeinstellungen { get; }

		/// <inheritdoc/>
		public object ValueMember => ID;

		/// <inheritdoc/>
		public string DisplayMember => Name;

		/// <inheritdoc/>
		public object Instanz => this;

		/// <inheritdoc/>
		public override string ToString()
		{
			return Name;
		}
	}
}
