using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows;

namespace Cytanex.TimeSafeLeistungserfassung.Common
{
	/// <summary>
	/// Logik beim Start: Instanzen des Programms auf derselben Datenbank finden sich und reichen
	/// einander Links (<see cref="TSLLink"/>) über einen lokalen Kanal weiter: eine Named Pipe
	/// (unter Mono ein Unix-Socket), benannt nach Server und Datenbank.
	/// </summary>
	public static class AufstartLogik
	{
		private static string mDbServerName = string.Empty;
		private static string mDbName = string.Empty;

		/// <summary>
		/// Der Kanal des Hauptfensters (null, solange es keinen geöffnet hat).
		/// </summary>
		private static NamedPipeServerStream mKanal;

		/// <summary>
		/// Legt die Datenbank fest, auf der diese Instanz arbeitet (null = keine bestimmte).
		/// </summary>
		public static void Initialisiere(string pDbServerName, string pDbName)
		{
			mDbServerName = pDbServerName ?? string.Empty;
			mDbName = pDbName ?? string.Empty;
		}

		/// <summary>
		/// Läuft schon eine Instanz auf derselben Datenbank?
		/// </summary>
		public static bool IstEineAndereInstanzVorhanden()
		{
			using (NamedPipeClientStream lKanal = new NamedPipeClientStream(".", LiefereKanalName(), PipeDirection.InOut))
			{
				try
				{
					lKanal.Connect(500);
					return true;
				}
				catch (TimeoutException)
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Übergibt einen Link an die andere Instanz; liefert true, wenn sie ihn angenommen hat.
		/// </summary>
		public static bool BenachrichtigeAndereInstanz(string pURI)
		{
			using (NamedPipeClientStream lKanal = new NamedPipeClientStream(".", LiefereKanalName(), PipeDirection.InOut))
			{
				lKanal.Connect(2000);
				StreamWriter lSchreiber = new StreamWriter(lKanal);
				lSchreiber.WriteLine(pURI);
				lSchreiber.Flush();
				return lKanal.ReadByte() == 1;
			}
		}

		/// <summary>
		/// Öffnet den Kanal, über den andere Instanzen dieser Instanz Links auf die Datenbank der Verbindung
		/// übergeben, wenn auf ihr keine andere Instanz läuft; der Kanal zur früheren Datenbank des Fensters schliesst.
		/// </summary>
		public static void ErzeugeIpcChannel(string pConnectionString)
		{
			mKanal?.Dispose();
			mKanal = null;
			var lVerbindung = new DatenbankverbindungParameter(pConnectionString);
			Initialisiere(lVerbindung.ServerName, lVerbindung.DatenbankName);
			if (IstEineAndereInstanzVorhanden())
			{
				return;
			}

			// Der Kanal gehört dem Hauptfenster und schliesst mit ihm.
			HauptFenster lFenster = Application.OpenForms.OfType<HauptFenster>().First();
			NamedPipeServerStream lKanal = mKanal = new NamedPipeServerStream(LiefereKanalName(), PipeDirection.InOut, 1);
			lFenster.FormClosed += (s, e) => lKanal.Dispose();
			new Thread(() =>
			{
				try
				{
					while (true)
					{
						lKanal.WaitForConnection();
						try
						{
							// Der Test von IstEineAndereInstanzVorhanden schickt nichts.
							string lURI = new StreamReader(lKanal).ReadLine();
							if (lURI != null)
							{
								lKanal.WriteByte(1);
								lFenster.BeginInvoke(new Action(() =>
								{
									lFenster.Activate();
									lFenster.ZeigeDetailDialogAn(TSLLink.ErzeugeAusURI(lURI));
								}));
							}
						}
						catch (IOException)
						{
							// Die andere Instanz hat die Verbindung abgebrochen.
						}

						lKanal.Disconnect();
					}
				}
				catch (ObjectDisposedException)
				{
				}
			}) { IsBackground = true }.Start();
		}

		private static string LiefereKanalName()
		{
			using (SHA256 lHash = SHA256.Create())
			{
				return "TimeSafe-" + BitConverter.ToString(lHash.ComputeHash(Encoding.UTF8.GetBytes(mDbServerName.ToLowerInvariant() + "\n" + mDbName)), 0, 12).Replace("-", "");
			}
		}

		/// <summary>
		/// Liefert true, wenn der erste Startparameter kein Link ist oder ein Link auf die
		/// Datenbank dieser Verbindung (gleicher Server, gleiche Datenbank).
		/// </summary>
		public static bool IstMandantIdentisch(Datenbankverbindung pDatenbankverbindung, string[] pStartparameter)
		{
			TSLLink lLink = TSLLink.ErzeugeAusURI(pStartparameter?.FirstOrDefault());
			if (lLink == null)
			{
				return true;
			}

			return new DatenbankverbindungParameter(pDatenbankverbindung?.ConnectionString).IstGleicheDatenbank(lLink.DbServerName, lLink.DbName);
		}
	}
}
