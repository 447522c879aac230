using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using AktionWert = Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces.ViewAktionAngefordertEventArgs.AktionWert;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Basis des Hauptfensters und aller Dialoge und Drehscheibe des View-Frameworks:
	/// Ansichten (<see cref="IView"/>), die mit <see cref="FügeObservableHinzu"/> angemeldet sind, fordern
	/// Aktionen über ihr Ereignis <see cref="IView.FordertAktionAn"/> an. Der Dialog behandelt sie in
	/// <see cref="ViewHatAktionAngefordert"/> oder reicht sie mit <see cref="FühreAktionAus"/> an die
	/// Ansichten weiter, die sein eigenes Ereignis <see cref="FordertAktionAn"/> beobachten.
	/// </summary>
	public class BasisDialog : Form, IView
	{
		#region Member
		/// <summary>
		/// Der Kontext, mit dem der Dialog arbeitet (gesetzt durch <see cref="Aktivieren"/>).
		/// </summary>
		protected IKontext mKontext;

		/// <summary>
		/// Das Menü (Ribbon) des Dialogs, falls er eines hat.
		/// </summary>
		protected DialogMenu mDialogMenu;

		/// <summary>
		/// Die Ansichten, deren Aktionsanforderungen der Dialog behandelt.
		/// </summary>
		protected List<IView> mObservables = new List<IView>();

		/// <summary>
		/// Die Ansicht, die diesen Dialog aktiviert hat (null, wenn keine oder der Dialog selbst).
		/// </summary>
		private IView mElternView;

		/// <summary>
		/// Aktionen, die gerade an die Ansichten weitergereicht werden; verhindert Endlosschleifen, wenn eine
		/// Ansicht eine erhaltene Aktion erneut anfordert.
		/// </summary>
		private readonly HashSet<ViewAktionAngefordertEventArgs.AktionWert> mAktionenInWeiterleitung =
			new HashSet<ViewAktionAngefordertEventArgs.AktionWert>();

		/// <summary>
		/// Aktionen, die der Dialog selbst behandelt (<see cref="ViewHatAktionAngefordert"/>); das Menü aktiviert sie ohne Ansicht.
		/// </summary>
		internal static readonly AktionWert[] DialogAktionen =
		{
			AktionWert.DatenbankSichern, AktionWert.DatenbankLizenzierung, AktionWert.AufHomepageVerweisen, AktionWert.HilfeInternet, AktionWert.HilfeFernwartung,
			AktionWert.HilfeOnlineSupport, AktionWert.DownloadLinkTSL, AktionWert.HilfeÜberTimeSafe, AktionWert.PersönlicheEinstellungen, AktionWert.SystemEinstellungen,
		};
		#endregion Member

		#region Ereignisse
		/// <summary>
		/// Wird ausgelöst, wenn der Dialog eine Aktion anfordert oder eine nicht selbst behandelte Aktion an
		/// seine Ansichten weiterreicht.
		/// </summary>
		public event AktionAngefordertEventHandler FordertAktionAn;
		#endregion Ereignisse

		#region Ctor
		/// <summary>
		/// Erzeugt den Dialog. Die Einstellungen aus <see cref="ZeigeInTaskbar"/> und
		/// <see cref="IstMinimierbar"/> werden vor dem Designer-Code der abgeleiteten Klasse gesetzt, so dass
		/// dieser sie übersteuern kann.
		/// </summary>
		public BasisDialog()
		{
			ShowInTaskbar = ZeigeInTaskbar;
			MinimizeBox = IstMinimierbar;

			Load += BasisDialog_Load;
			FormClosing += BasisDialog_FormClosing;
		}
		#endregion Ctor

		#region Eigenschaften
		/// <summary>
		/// True, wenn der Dialog an der Position und in der Grösse angezeigt wird, die er beim letzten
		/// Schliessen hatte.
		/// </summary>
		protected virtual bool ZeigeAnLetzterPosition => false;

		/// <summary>
		/// True, wenn der Dialog minimiert werden kann.
		/// </summary>
		protected virtual bool IstMinimierbar => false;

		/// <summary>
		/// True, wenn der Dialog in der Taskleiste erscheint.
		/// </summary>
		protected virtual bool ZeigeInTaskbar => false;

		/// <summary>
		/// True bei einem Detaildialog (Bearbeitung eines Datensatzes), false bei einem Übersichtsdialog.
		/// </summary>
		public virtual bool IstDetailDialog => false;

		/// <summary>
		/// Der Kontext, mit dem der Dialog arbeitet.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IKontext Kontext => mKontext;

		/// <summary>
		/// Der Mauszeiger des Dialoges.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Cursor Mauszeiger
		{
			get { return Cursor; }
			set { Cursor = value; }
		}
		#endregion Eigenschaften

		#region Aktivieren / DeAktivieren
		/// <summary>
		/// Verbindet den Dialog mit dem Kontext und der Ansicht, die ihn öffnet.
		/// </summary>
		/// <param name="pKontext">Der Kontext.</param>
		/// <param name="pElternView">Die öffnende Ansicht (darf der Dialog selbst sein).</param>
		public virtual void Aktivieren(IKontext pKontext, IView pElternView)
		{
			mKontext = pKontext;
			mElternView = ReferenceEquals(pElternView, this) ? null : pElternView;
		}

		/// <summary>
		/// Löst den Dialog von seinen Ansichten und deaktiviert die Menüaktionen. Der Kontext bleibt
		/// erhalten (er gehört dem, der ihn erzeugt hat).
		/// </summary>
		public virtual void DeAktivieren()
		{
			foreach (IView lView in mObservables)
			{
				lView.FordertAktionAn -= ViewHatAktionAngefordert;
			}
			mObservables.Clear();

			if (mDialogMenu != null)
			{
				mDialogMenu.DeaktiviereAktionen();
			}

			mElternView = null;
		}

		/// <summary>
		/// Meldet eine Ansicht an: ihre Aktionsanforderungen werden von <see cref="ViewHatAktionAngefordert"/>
		/// behandelt.
		/// </summary>
		public void FügeObservableHinzu(IView pView)
		{
			if (pView == null || ReferenceEquals(pView, this) || mObservables.Contains(pView))
			{
				return;
			}

			mObservables.Add(pView);
			pView.FordertAktionAn += ViewHatAktionAngefordert;
		}
		#endregion Aktivieren / DeAktivieren

		#region Aktionen
		/// <summary>
		/// Behandelt die von einer angemeldeten Ansicht angeforderte Aktion. Die Basis behandelt die
		/// <see cref="DialogAktionen"/> selbst und reicht die übrigen mit <see cref="FühreAktionAus"/> weiter.
		/// </summary>
		protected virtual void ViewHatAktionAngefordert(IView pQuelle, ViewAktionAngefordertEventArgs pParameter)
		{
			if (pParameter == null)
			{
				return;
			}

			string lAdresse = null;
			switch (pParameter.Aktion)
			{
				case AktionWert.DatenbankSichern: UIHilfsfunktionen.SichereDatenbank(mKontext, this); return;
				case AktionWert.DatenbankLizenzierung: Windows.Dialoge.LizenzDialog._Anzeigen(string.Empty, false, this); return;
				case AktionWert.AufHomepageVerweisen: lAdresse = Konstanten.URLHersteller; break;
				case AktionWert.HilfeInternet: lAdresse = Konstanten.URLHersteller + "/timesafe/knowledgebase"; break;
				case AktionWert.HilfeFernwartung: lAdresse = Konstanten.URLHersteller + "/fernwartung"; break;
				case AktionWert.HilfeOnlineSupport: lAdresse = Konstanten.URLHersteller + "/support"; break;
				case AktionWert.DownloadLinkTSL: lAdresse = Konstanten.URLHersteller + "/timesafe/download"; break;
				case AktionWert.HilfeÜberTimeSafe:
					Meldungen.ZeigeInfoMeldung(this, string.Format(Properties.Strings.About, Konstanten.ProduktName) + Environment.NewLine + Properties.Strings.VersionLabel
						+ " " + HilfsFunktionen.LiefereFormatierteVersionsnummer(Cytanex4.Common.Utilities.AssemblyHilfsKlasse.SoftwareVersion));
					return;
				case AktionWert.PersönlicheEinstellungen:
					new GuiController(mKontext, typeof(Daten.Mitarbeiter)).ZeigeDetail(mKontext.Speicher.Liefere<Daten.Mitarbeiter>(mKontext.AngemeldeterBenutzer.ID), null, false, false);
					return;
				case AktionWert.SystemEinstellungen:
					using (var lDialog = new DetailDialog(mKontext.SystemEinstellungen, "Systemeinstellungen"))
						if (lDialog.ShowDialog(this) == DialogResult.OK)
							Server.DomainLayer.Geschäftslogik.BcSystemeinstellungen.Speichere(mKontext, mKontext.SystemEinstellungen);
					mKontext.Aktualisiere();
					return;
			}

			if (lAdresse != null)
				HilfsFunktionen.StarteProgrammZuDatei(lAdresse);
			else if (pParameter.Parameter != null)
				OnAktionAngefordert(pQuelle, pParameter); // mit dem Wert zur Aktion weiterreichen
			else
				FühreAktionAus(pQuelle, pParameter.Aktion);
		}

		/// <summary>
		/// Führt eine Aktion aus, die der Dialog nicht selbst behandelt: sie wird an die Ansichten
		/// weitergereicht, die den Dialog beobachten (die aktive Ansicht führt sie aus).
		/// </summary>
		public virtual void FühreAktionAus(IView pQuelle, ViewAktionAngefordertEventArgs.AktionWert pAktion)
		{
			// Eine Ansicht, die eine weitergereichte Aktion erneut anfordert, darf keine Schleife auslösen.
			if (!mAktionenInWeiterleitung.Add(pAktion))
			{
				return;
			}

			try
			{
				OnAktionAngefordert(pQuelle, new ViewAktionAngefordertEventArgs(pAktion));
			}
			finally
			{
				mAktionenInWeiterleitung.Remove(pAktion);
			}
		}

		/// <summary>
		/// Teilt dem Menü mit, welche Aktionen die Ansicht <paramref name="pQuelle"/> unterstützt; nur deren
		/// Menüeinträge sind danach aktiv.
		/// </summary>
		public virtual void SetzeGültigeAktionen(IView pQuelle, List<ViewAktionAngefordertEventArgs.AktionWert> pGültigeAktionen)
		{
			if (mDialogMenu != null)
			{
				mDialogMenu.SetzeGültigeAktionen(pGültigeAktionen);
			}
		}

		/// <summary>
		/// Aktualisiert die Daten des Dialoges: die Ansichten erhalten die Aktion "Aktualisieren".
		/// </summary>
		public virtual void Aktualisiere()
		{
			FühreAktionAus(this, ViewAktionAngefordertEventArgs.AktionWert.Aktualisieren);
		}

		/// <summary>
		/// Fordert eine Aktion mit dem Dialog als Quelle an. Beobachter können
		/// <see cref="ViewAktionAngefordertEventArgs.AktionAbbrechen"/> setzen.
		/// </summary>
		protected virtual void OnAktionAngefordert(ViewAktionAngefordertEventArgs pParameter)
		{
			OnAktionAngefordert(this, pParameter);
		}

		/// <summary>
		/// Fordert eine Aktion im Namen der Ansicht <paramref name="pQuelle"/> an.
		/// </summary>
		protected virtual void OnAktionAngefordert(IView pQuelle, ViewAktionAngefordertEventArgs pParameter)
		{
			FordertAktionAn?.Invoke(pQuelle, pParameter);
		}

		/// <summary>
		/// Liefert den selektierten Eintrag; ein Dialog ohne Liste liefert den Standardwert.
		/// </summary>
		public virtual T LiefereSelektiertenEintrag<T>()
		{
			return default(T);
		}
		#endregion Aktionen

		#region Formular-Ereignisse
		/// <summary>
		/// Wird beim Laden des Dialoges aufgerufen. Stellt die letzte Position wieder her, wenn
		/// <see cref="ZeigeAnLetzterPosition"/> gilt.
		/// </summary>
		protected virtual void BasisDialog_Load(object sender, EventArgs e)
		{
			if (DesignMode || !ZeigeAnLetzterPosition)
			{
				return;
			}

			try
			{
				StelleLetztePositionWiederHer();
			}
			catch (Exception)
			{
				// Eine unlesbare Positionsdatei verhindert das Anzeigen nicht.
			}
		}

		/// <summary>
		/// Wird beim Schliessen des Dialoges aufgerufen (Schliessen kann mit e.Cancel verhindert werden).
		/// </summary>
		public virtual void BasisDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Speichert die Position, wenn der Dialog schliesst und <see cref="BasisDialog_FormClosing"/> es nicht
		/// verhindert hat; auch bei Application.Exit, das unter Mono kein FormClosed auslöst.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (!e.Cancel && !DesignMode && ZeigeAnLetzterPosition)
			{
				try
				{
					SpeichereLetztePosition();
				}
				catch (Exception)
				{
					// Die Position ist nicht wichtig genug, um das Schliessen zu stören.
				}
			}
		}
		#endregion Formular-Ereignisse

		#region Position
		/// <summary>
		/// Datei mit der letzten Position dieses Dialogtyps im Anwendungsdatenordner des Benutzers.
		/// </summary>
		private string LiefereDateinamePosition()
		{
			string lOrdner = Path.Combine(Konstanten.DateipfadPersönlicheEinstellungen, "Fensterpositionen");
			return Path.Combine(lOrdner, GetType().FullName + ".txt");
		}

		/// <summary>
		/// Schreibt "X;Y;Breite;Höhe;Maximiert" in die Positionsdatei.
		/// </summary>
		private void SpeichereLetztePosition()
		{
			Rectangle lGrenzen = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
			string lDatei = LiefereDateinamePosition();
			Directory.CreateDirectory(Path.GetDirectoryName(lDatei));
			File.WriteAllText(lDatei, string.Join(";",
				lGrenzen.X.ToString(CultureInfo.InvariantCulture),
				lGrenzen.Y.ToString(CultureInfo.InvariantCulture),
				lGrenzen.Width.ToString(CultureInfo.InvariantCulture),
				lGrenzen.Height.ToString(CultureInfo.InvariantCulture),
				(WindowState == FormWindowState.Maximized).ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Liest die Positionsdatei und setzt Position, Grösse und Maximierung. Liegt das Fenster danach auf
		/// keinem Bildschirm, bleibt die Position des Designers.
		/// </summary>
		private void StelleLetztePositionWiederHer()
		{
			string lDatei = LiefereDateinamePosition();
			if (!File.Exists(lDatei))
			{
				return;
			}

			string[] lTeile = File.ReadAllText(lDatei).Trim().Split(';');
			if (lTeile.Length < 5)
			{
				return;
			}

			var lGrenzen = new Rectangle(
				int.Parse(lTeile[0], CultureInfo.InvariantCulture),
				int.Parse(lTeile[1], CultureInfo.InvariantCulture),
				int.Parse(lTeile[2], CultureInfo.InvariantCulture),
				int.Parse(lTeile[3], CultureInfo.InvariantCulture));
			if (lGrenzen.Width <= 0 || lGrenzen.Height <= 0)
			{
				return;
			}

			Rectangle lAlteGrenzen = Bounds;
			FormStartPosition lAlteStartPosition = StartPosition;
			StartPosition = FormStartPosition.Manual;
			Bounds = lGrenzen;
			if (!UIHilfsfunktionen.IstAufEinemMonitorSichtbar(this))
			{
				StartPosition = lAlteStartPosition;
				Bounds = lAlteGrenzen;
				return;
			}

			if (bool.Parse(lTeile[4]))
			{
				WindowState = FormWindowState.Maximized;
			}
		}
		#endregion Position
	}
}
