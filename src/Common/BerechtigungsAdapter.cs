namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Liest und setzt die Berechtigungen eines Mitarbeiters, die als Bits in einer Zahl
	/// (Mitarbeiter.Flags) gespeichert sind.
	/// </summary>
	public class BerechtigungsAdapter
	{
		/// <summary>
		/// Ein Bereich, für den eine Berechtigung gilt.
		/// </summary>
		public enum Bereich
		{
			/// <summary>Administration des Mandanten (Bit 0 der Flags).</summary>
			Administrator = 0,
		}

		/// <summary>
		/// Das Recht in einem Bereich.
		/// </summary>
		public enum Zugriffsrecht
		{
			/// <summary>Kein Zugriff.</summary>
			Keiner,
			/// <summary>Voller Zugriff.</summary>
			Voll,
		}

		/// <summary>
		/// Die Berechtigung in einem Bereich.
		/// </summary>
		public class Berechtigung
		{
			internal Berechtigung(Zugriffsrecht pRecht)
			{
				Recht = pRecht;
			}

			/// <summary>
			/// Das Recht.
			/// </summary>
			public Zugriffsrecht Recht { get; }
		}

		/// <summary>
		/// Erzeugt den Adapter für die Flags eines Mitarbeiters.
		/// </summary>
		public BerechtigungsAdapter(long pFlags)
		{
			Flags = pFlags;
		}

		/// <summary>
		/// Die Berechtigungen als Bits.
		/// </summary>
		public long Flags { get; private set; }

		/// <summary>
		/// Hat der Mitarbeiter das Administrator-Recht?
		/// </summary>
		public bool Administrator
		{
			get
			{
				return IstGesetzt(Bereich.Administrator);
			}
			set
			{
				Setze(Bereich.Administrator, value);
			}
		}

		/// <summary>
		/// Liefert die Berechtigung in einem Bereich.
		/// </summary>
		public Berechtigung this[Bereich pBereich] => new Berechtigung(IstGesetzt(pBereich) ? Zugriffsrecht.Voll : Zugriffsrecht.Keiner);

		private bool IstGesetzt(Bereich pBereich)
		{
			return (Flags & (1L << (int)pBereich)) != 0;
		}

		private void Setze(Bereich pBereich, bool pWert)
		{
			long lBit = 1L << (int)pBereich;
			Flags = pWert ? Flags | lBit : Flags & ~lBit;
		}
	}
}
