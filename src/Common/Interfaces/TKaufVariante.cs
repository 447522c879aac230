namespace Cytanex.TimeSafeLeistungserfassung.Common.Interfaces
{
	/// <summary>
	/// Kaufvariante einer Lizenz. Die Namen zweier Versionen, die denselben Eintrag meinen,
	/// haben denselben Wert.
	/// </summary>
	public enum TKaufVariante
	{
		/// <summary>Gekaufte Lizenz.</summary>
		Normal = 0,
		/// <summary>Gemietete Lizenz.</summary>
		Miete = 1,
		/// <summary>Demoversion.</summary>
		Demo = 2,
		/// <summary>Version für Vertriebspartner.</summary>
		Vertriebspartnerversion = 3,
		/// <summary>Name einer anderen Version für <see cref="Demo"/>.</summary>
		Demoversion = Demo,
		/// <summary>Name einer anderen Version für <see cref="Vertriebspartnerversion"/>.</summary>
		Vertriebspartner = Vertriebspartnerversion,
	}
}
