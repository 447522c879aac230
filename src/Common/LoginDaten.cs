namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Anmeldename und Passwort, wie sie der Benutzer eingibt; der Anmeldename kann eine Domäne
	/// enthalten ("Domäne\Benutzer" oder "Benutzer@Domäne").
	/// </summary>
	public class LoginDaten
	{
		/// <summary>
		/// Zerlegt den Anmeldenamen in Domäne und Benutzer.
		/// </summary>
		public LoginDaten(string pLoginName, string pPasswort)
		{
			string lName = (pLoginName ?? string.Empty).Trim();
			Passwort = pPasswort;
			Domäne = string.Empty;
			Benutzername = lName;

			int lTrenner = lName.IndexOf('\\');
			if (lTrenner >= 0)
			{
				Domäne = lName.Substring(0, lTrenner);
				Benutzername = lName.Substring(lTrenner + 1);
				return;
			}

			lTrenner = lName.LastIndexOf('@');
			if (lTrenner >= 0)
			{
				Benutzername = lName.Substring(0, lTrenner);
				Domäne = lName.Substring(lTrenner + 1);
			}
		}

		/// <summary>
		/// Die Domäne (leer, wenn der Anmeldename keine enthält).
		/// </summary>
		public string Domäne { get; }

		/// <summary>
		/// Der Benutzername ohne Domäne.
		/// </summary>
		public string Benutzername { get; }

		/// <summary>
		/// Das Passwort.
		/// </summary>
		public string Passwort { get; }
	}
}
