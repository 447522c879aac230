/*
 * Shows exceptions to the user in an error dialog. Public overloads wrap any exception not
 * implementing IExceptionBasis in an AllgemeineException marked Unbekannt, then pass it on to the
 * private overload, which chooses an owner form and hands title, message and exception to
 * FehlerAnzeige.ExceptionAnzeigen.
 */
using Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows.Dialoge;
using Cytanex.TimeSafeLeistungserfassung.Common.Exceptions;
using System.Windows.Forms;
using Cytanex4.Common.Logging;


namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows
{
    public static class ExceptionBehandlung
    {
        #region Logger

        private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Methoden
        private static void Anzeigen(IExceptionBasis pException, Form pBesitzer)
        {
            Form lBesitzer = pBesitzer;
            // Without a given owner, the first open form becomes the owner and its cursor is reset
            // to the default; if no form is open, the owner stays null.
            if (lBesitzer == null && Application.OpenForms.Count > 0)
            {
                lBesitzer = Application.OpenForms[0];
                lBesitzer.Cursor = System.Windows.Forms.Cursors.Default;
            }
            FehlerAnzeige.ExceptionAnzeigen(pException.Titel, pException.Meldung, pException, lBesitzer);
        }

        public static void Anzeigen(System.Exception pException)
        {
            // Exceptions already implementing IExceptionBasis keep their own Titel and Meldung;
            // any other exception is wrapped so it can supply them.
            if (pException is IExceptionBasis)
            {
                Anzeigen((IExceptionBasis)pException, null);
                return;
            }

            Anzeigen((IExceptionBasis)new AllgemeineException(AllgemeineException.ExDetail.Unbekannt, pException), null);
        }

        public static void Anzeigen(System.Exception pException, Form pBesitzer)
        {
            if (pException is IExceptionBasis)
            {
                Anzeigen((IExceptionBasis)pException, pBesitzer);
                return;
            }
            Anzeigen((IExceptionBasis)new AllgemeineException(AllgemeineException.ExDetail.Unbekannt, pException), pBesitzer);
        }

        #endregion
    }
}
