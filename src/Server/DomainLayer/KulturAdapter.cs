using System.Globalization;

namespace Cytanex.TimeSafeLeistungserfassung.Server.DomainLayer;

/// <summary>
/// Die Kultur (Sprache und Formate) eines Benutzers aus ihrem Namen, z.B. "de-CH".
/// Ein leerer oder unbekannter Name ergibt "de-CH".
/// </summary>
public class KulturAdapter
{
	/// <summary>
	/// Die Kultur, wenn der Benutzer keine (gültige) angegeben hat.
	/// </summary>
	public const string StandardKultur = "de-CH";

	/// <summary>
	/// Erzeugt den Adapter für den Namen der Kultur.
	/// </summary>
	public KulturAdapter(string pKulturSprache)
	{
		CultureInfo lKultur;
		try
		{
			lKultur = string.IsNullOrWhiteSpace(pKulturSprache) ? new CultureInfo(StandardKultur) : new CultureInfo(pKulturSprache.Trim());
		}
		catch (CultureNotFoundException)
		{
			lKultur = new CultureInfo(StandardKultur);
		}
		KulturInformation = lKultur;
	}

	/// <summary>
	/// Die Kultur.
	/// </summary>
	public CultureInfo KulturInformation { get; }
}
