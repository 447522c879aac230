using System;
using System.Windows.Forms;
using Cytanex.TimeSafeLeistungserfassung.Common;
using Cytanex.TimeSafeLeistungserfassung.Common.Exceptions;
using Cytanex4.UI;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge
{
    /// <summary>
    /// Klasse zur Vereinheitlichung der Anzeigen von Exceptions.
    /// </summary>
    public class FehlerAnzeige : Form
    {
        /// <summary>
        /// Eine Exception von der wir einen OnlinehilfeKey und dessen Inhalt haben.
        /// </summary>
        private IExceptionBasis mException;

        /// <summary>
        /// Text im Titelbalken.
        /// </summary>
        private string mTitel;

        /// <summary>
        /// Meldung, die im Dialog ausgegeben wird.
        /// </summary>
        private string mMeldung;

        /// <summary>
        /// Das Element, das diese Form aufgerufen hat.
        /// </summary>
        private Form mBesitzer;

        private System.ComponentModel.IContainer components;
        private Button mButtonOnline;
        private PictureBox mFehlerIcon;
        private Label mLabelText;
        private Label mLabelProblem;
        private Button mButtonOK;
        private Label mLabelVersion;

        /// <summary>
        /// The static instance is replaced in ExceptionAnzeigen before it is ever shown, so this
        /// initializer only constructs one extra form at type load.
        /// </summary>
        private static FehlerAnzeige mForm = new FehlerAnzeige();

        /// <summary>
        /// Hackkonstruktor, um VS nicht abzuschiessen.
        /// </summary>
        private FehlerAnzeige()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Instanzierungsmethode.
        /// </summary>
        /// <param name="pTitel">Titel im Titelbalken.</param>
        /// <param name="pMeldung">Meldung die im Dialog angezeigt wird.</param>
        /// <param name="pFacException">Eine Exception von der wir einen OnlinehilfeKey und dessen Inhalt haben.</param>
        /// <param name="pBesitzer">Das Element, das die Instanzierung aufruft. Wird zugewiesen, damit die Form über dem Besitzer erscheint, wenn sie modal ist.</param>
        public static void ExceptionAnzeigen(string pTitel, string pMeldung, IExceptionBasis pFacException, Form pBesitzer)
        {
            // Each call builds a fresh form and overwrites the static field; ShowDialog blocks
            // until the dialog closes, so this method returns only after the user dismisses it
            // and the form is disposed.
            using (mForm = new FehlerAnzeige())
            {
                mForm.Anzeigen(pTitel, pMeldung, pFacException, pBesitzer);
            }
        }

        /// <summary>
        /// mFehlerIcon_Click ruft die Cytanex4 eigenen ExceptionAnzeige mit den Exceptiondaten auf.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mFehlerIcon_Click(object sender, EventArgs e)
        {
            // The as-cast gives null when the IExceptionBasis instance is not an Exception, so the
            // detail view then receives no exception object.
            Cytanex4.UI.ExceptionAnzeige.Anzeigen(mTitel, mMeldung, mException as Exception, mBesitzer);
        }

        /// <summary>
        /// Initialisiert die Parameter, die wir vom Konstruktor übergeben bekamen. Ausserdem zeigen wir den Dialog an, je nach dem, ob ein Dialog übergeben wurde oder nicht.
        /// </summary>
        /// <param name="pTitel">Titel im Titelbalken.</param>
        /// <param name="pMeldung">Meldung die im Dialog angezeigt wird.</param>
        /// <param name="pFacException">Eine Exception von der wir einen OnlinehilfeKey und dessen Inhalt haben.</param>
        /// <param name="pBesitzer">Das Element, das die Instanzierung aufruft. Wird zugewiesen, damit die Form über dem Besitzer erscheint, wenn sie modal ist.</param>
        private void Anzeigen(string pTitel, string pMeldung, IExceptionBasis pFacException, Form pBesitzer)
        {
            // Any exception while filling in the fields is swallowed so that the caller's error is
            // still displayed, possibly with incomplete text.
            try
            {
                mTitel = pTitel;
                mMeldung = pMeldung;
                mException = pFacException;
                // The help button needs the exception's DetailKey, so it is hidden when no
                // exception is given, which keeps the click handler from reaching a null
                // mException.
                mButtonOnline.Visible = pFacException != null;

                mBesitzer = pBesitzer;

                mLabelProblem.Text = mTitel;
                mLabelText.Text = pMeldung;

                Version lSoftwareVersion = Cytanex4.Common.Utilities.AssemblyHilfsKlasse.SoftwareVersion;
                mLabelVersion.Text = "Version: " + HilfsFunktionen.LiefereFormatierteVersionsnummer(lSoftwareVersion);

                // StartPosition is read when the form is first shown, so it must be set before
                // ShowDialog in the finally block.
                if (pBesitzer == null)
                {
                    this.StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    this.StartPosition = FormStartPosition.CenterParent;
                }
            }
            catch
            {
                // nichts tun, damit die Exception nie ersetzt wird :)
            }
            finally
            {
                // Also runs when the setup above threw, so the dialog is always shown. A disposed
                // or disposing owner cannot parent the dialog, so that case falls back to the
                // ownerless ShowDialog.
                if (pBesitzer == null || pBesitzer.Disposing || pBesitzer.IsDisposed)
                {
                    this.ShowDialog();
                }
                else
                {
                    this.ShowDialog(pBesitzer);
                }
            }
        }

        /// <summary>
        /// Beim Klick auf diesen Button öffnen wir die Datenbank über den Key in der Exception.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mButtonOnline_Click(object sender, EventArgs e)
        {
            UriBuilder lFehlerHilfeUri = new UriBuilder("http://www.kb-portal.example/hilfe/kb.asp");
            // DetailKey is appended as it is; UriBuilder and AbsoluteUri escape characters that
            // are not allowed in a query, so a key with spaces still yields a valid address.
            lFehlerHilfeUri.Query = "search=" + mException.DetailKey;

            HilfsFunktionen.StarteProgrammZuDatei(lFehlerHilfeUri.Uri.AbsoluteUri, null);
        }

        /// <summary>
        /// Beim Klick auf diesen Button wird der Dialog geschlossen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mButtonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form already closes it; Close() follows explicitly.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void FehlerAnzeige_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks the UI thread for one second on every close, including closes not caused by
            // the OK button; the form stays visible and unresponsive during that time.
            System.Threading.Thread.Sleep(1000);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FehlerAnzeige));
            this.mButtonOnline = new Button();
            this.mFehlerIcon = new PictureBox();
            this.mLabelText = new Label();
            this.mLabelProblem = new Label();
            this.mButtonOK = new Button();
            this.mLabelVersion = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.mFehlerIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonOnline
            // 
            resources.ApplyResources(this.mButtonOnline, "mButtonOnline");
            this.mButtonOnline.Image = Cytanex.TimeSafeLeistungserfassung.Properties.Resources.hilfe_16;
            this.mButtonOnline.Name = "mButtonOnline";
            this.mButtonOnline.UseVisualStyleBackColor = true;
            this.mButtonOnline.Click += new EventHandler(this.mButtonOnline_Click);
            // 
            // mFehlerIcon
            // 
            resources.ApplyResources(this.mFehlerIcon, "mFehlerIcon");
            this.mFehlerIcon.Name = "mFehlerIcon";
            this.mFehlerIcon.TabStop = false;
            this.mFehlerIcon.Click += new EventHandler(this.mFehlerIcon_Click);
            // 
            // mLabelText
            // 
            resources.ApplyResources(this.mLabelText, "mLabelText");
            this.mLabelText.MaximumSize = new System.Drawing.Size(480, 323);
            this.mLabelText.Name = "mLabelText";
            // 
            // mLabelProblem
            // 
            resources.ApplyResources(this.mLabelProblem, "mLabelProblem");
            this.mLabelProblem.Name = "mLabelProblem";
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.Name = "mButtonOK";
            this.mButtonOK.UseVisualStyleBackColor = true;
            this.mButtonOK.Click += new EventHandler(this.mButtonOK_Click);
            // 
            // mLabelVersion
            // 
            resources.ApplyResources(this.mLabelVersion, "mLabelVersion");
            this.mLabelVersion.MaximumSize = new System.Drawing.Size(480, 323);
            this.mLabelVersion.Name = "mLabelVersion";
            // 
            // FehlerAnzeige
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ControlBox = false;
            this.Controls.Add(this.mLabelVersion);
            this.Controls.Add(this.mButtonOnline);
            this.Controls.Add(this.mFehlerIcon);
            this.Controls.Add(this.mLabelText);
            this.Controls.Add(this.mLabelProblem);
            this.Controls.Add(this.mButtonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FehlerAnzeige";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.FehlerAnzeige_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.mFehlerIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
