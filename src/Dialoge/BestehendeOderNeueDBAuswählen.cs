using System;
using System.Windows.Forms;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge
{
    /// <summary>
    /// Fenster zur Auswahl, ob eine bestehende Datenbank verwendet oder eine neue Datenbank erstellt werden soll
    /// </summary>
    public partial class BestehendeOderNeueDBAuswählen : Form
    {
        /// <summary>
        /// Default-Konstruktor
        /// </summary>
        public BestehendeOderNeueDBAuswählen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Zeigt die Auswahl-Maske für bestehende oder neue Datenbank
        /// </summary>
        /// <param name="pBesitzer">Form, das das Fenster aufruft.</param>
        /// <returns>Rückgabe des Benutzer-Entscheids; Bestehende DB (YES), Neue DB (No) oder Cancel</returns>
        public static DialogResult _Anzeigen(Form pBesitzer)
        {
            using BestehendeOderNeueDBAuswählen Fenster = new BestehendeOderNeueDBAuswählen();

            Fenster.ShowDialog(pBesitzer);

            // Escape, the cancel button and closing the window all leave a result other than OK,
            // so each returns Cancel.
            if (Fenster.DialogResult == DialogResult.OK)
            {
                // The existing-database option starts checked, so OK without a change returns Yes;
                // OK maps existing to Yes and new to No.
                if (Fenster.mWahlBestehendeDB.Checked)
                    return DialogResult.Yes;
                else
                    return DialogResult.No;
            }
            else
                return DialogResult.Cancel;
        }

        private void mButtonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
