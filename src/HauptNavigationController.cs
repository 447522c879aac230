/*
 * Connects the navigation control to the workspace views. A click on a navigation entry is checked
 * for read permission and for valid data in the current view. The view for the entry is then taken
 * from a view factory, and the active view is switched. The ÄndereArbeitsbereichView event is
 * raised so the host can show the new view. The controller keeps the current view, and its public
 * methods pass refresh, focus and deactivation on to that view or to the factory.
 */
namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows;

using System;
using System.Data.Sql;
using System.Windows.Forms;

using Common.Exceptions;
using Common.Interfaces;

using UserControls;
using UserControls.Interfaces;
using TimeSafeLeistungserfassung.Client.UI.UserControls;

using Cytanex4.Common.Logging;


class HauptNavigationController {

    public delegate void ÄndereArbeitsbereichViewEventHandler(object sender, NavigationsControllerEventArgs e);
    public event ÄndereArbeitsbereichViewEventHandler ÄndereArbeitsbereichView;

    /// <summary>
    /// The event is raised only when it has subscribers.
    /// </summary>
    public virtual void OnÄndereArbeitsbereichView(NavigationsControllerEventArgs args) {
        if (ÄndereArbeitsbereichView != null) {
            ÄndereArbeitsbereichView(this, args);
        }
    }


    /// <summary>
    /// The factory is built once, for the form that holds the workspace container.
    /// </summary>
    private ArbeitsbereichViewFactory mViewFactory;
    private Navigation mNavigatorControl;
    private IView mDialog;
    /// <summary>
    /// Stays null until the first successful switch, so every use checks for null.
    /// </summary>
    private IArbeitsbereichView mAktuelleArbeitsbereichView;

    public HauptNavigationController(IView pDialog,
                                     Navigation pNavigatorControl,
                                     IWin32Window pArbeitsbereichContainer) {

        // The navigation control is activated with no context; from here on its item clicks are
        // handled by this controller.
        pNavigatorControl.Aktivieren(null, pDialog);
        pNavigatorControl.ItemClick += new UserControls.Navigation.ItemClickEventHandler(pNavigatorControl_ItemClick);
        mNavigatorControl = pNavigatorControl;

        mDialog = pDialog;
        // The container is expected to be a Control whose form is a BasisDialog; that form is
        // handed to the factory.
        BasisDialog lDialog = (pArbeitsbereichContainer as Control).FindForm() as BasisDialog;
        mViewFactory = new ArbeitsbereichViewFactory(lDialog);
    }

    void pNavigatorControl_ItemClick(object sender, UserControls.Navigation.ItemEventArgs e) {
        Control lControl = sender as Control;
        // A wait cursor is shown while the view is looked up and switched.
        lControl.Cursor = Cursors.WaitCursor;
        BehandleNavigatorControlItemClick(e);
        lControl.Cursor = Cursors.Default;
    }

    public IArbeitsbereichView AktuelleArbeitsbereichView {
        get {
            return mAktuelleArbeitsbereichView;
        }
    }

    public void SetzeFokusAufAktivenArbeitsbereich() {
        if (mAktuelleArbeitsbereichView != null) {
            mAktuelleArbeitsbereichView.SetzeFokus();
        }
    }

    public void AktualisiereViews() {
        mViewFactory.Aktualisiere();
    }

    public void AktualisiereAktuelleView() {
        if (mAktuelleArbeitsbereichView is not null) {
            mAktuelleArbeitsbereichView.Aktualisiere();
        }
    }

    public void Deaktivieren() {
        mViewFactory.Deaktivieren();
    }

    private void BehandleNavigatorControlItemClick(UserControls.Navigation.ItemEventArgs e) {
        // Clicking the entry that is already selected, or clicking no entry, changes nothing.
        if (e.ReSelektion || e.SelektierterEintrag == UserControls.Navigation.Eintrag.Keiner) {
            return;
        }

        IZugriffsController lZugriffsController = e.LiefereZugriffsController();

        // A null access controller means no permission check. If read access is denied, an error
        // message is shown and the click is marked as cancelled.
        if (lZugriffsController is not null && lZugriffsController.Lesen == false) {
            AllgemeineException lEx = new AllgemeineException(AllgemeineException.ExDetail.BerechtigungNochNichtDefiniert);
            Meldungen.ZeigeBusExceptionMeldung(mNavigatorControl, lEx);
            e.Cancel = true;
            return;
        } else if (mAktuelleArbeitsbereichView is not null) {
            // The current view can block the change while its data is invalid; this check runs
            // only when access was allowed.
            if (!mAktuelleArbeitsbereichView.SindDatenGültig) {
                e.Cancel = true;
                return;
            }
        }

        bool lIstErstmalsErzeugt = false;
        IArbeitsbereichView lView = mViewFactory.ErzeugeView(mDialog.Kontext,
                                                             e.SelektierterEintrag,
                                                             out lIstErstmalsErzeugt);

        // When no view exists for the entry, only a message is shown. Cancel is not set, and the
        // current view stays active.
        if (lView is null) {
            Meldungen.ZeigeInfoMeldung(mNavigatorControl,
                                      string.Format("Der Bereich {0} ist noch nicht implementiert!", e.SelektierterEintrag));
            return;
        } else if (lIstErstmalsErzeugt == false) {
            lView.FügeObservableHinzu(mDialog);
        }

        ÄndereArbeitsbereich(lView, e.SelektierterEintrag);
    }

    private void ÄndereArbeitsbereich(IArbeitsbereichView pNeueArbeitsbereichView, UserControls.Navigation.Eintrag pNavigationseintrag) {
        if (mAktuelleArbeitsbereichView is not null) {
            // Switching to the view that is already current does nothing, so it is not deactivated
            // and reactivated.
            if (mAktuelleArbeitsbereichView.Equals(pNeueArbeitsbereichView)) {
                return;
            }
            // The old view is made inactive before the new one is made active.
            mAktuelleArbeitsbereichView.IstAktiv = false;
        }
        pNeueArbeitsbereichView.IstAktiv = true;

        // The event is raised before the field is updated, so handlers still see the old view
        // through AktuelleArbeitsbereichView and the new one in the arguments.
        OnÄndereArbeitsbereichView(new NavigationsControllerEventArgs(pNeueArbeitsbereichView, pNavigationseintrag));

        mAktuelleArbeitsbereichView = pNeueArbeitsbereichView;
        mAktuelleArbeitsbereichView.SetzeFokus();
    }

    /// <summary>
    /// Sets the current view active again, if there is one.
    /// </summary>
    public void AktiviereArbeitsbereich() {
        if (mAktuelleArbeitsbereichView is not null) {
            mAktuelleArbeitsbereichView.IstAktiv = true;
        }
    }
}

/// <summary>
/// Carries the new view and its navigation entry to ÄndereArbeitsbereichView handlers. Both
/// properties can be set.
/// </summary>
public class NavigationsControllerEventArgs : EventArgs {
    private IArbeitsbereichView mView;

    private UserControls.Navigation.Eintrag mNavigationEintrag;

    public NavigationsControllerEventArgs(IArbeitsbereichView pView, UserControls.Navigation.Eintrag pNavigationseintrag) {
        mView = pView;
        mNavigationEintrag = pNavigationseintrag;
    }

    public IArbeitsbereichView View {
        get {
            return mView;
        }
        set {
            mView = value;
        }
    }

    public UserControls.Navigation.Eintrag NavigationEintrag {
        get {
            return mNavigationEintrag;
        }
        set {
            mNavigationEintrag = value;
        }
    }
}
