/*
 * Creates and caches the work-area views that the navigation opens, one per view type, keyed by
 * the type's simple name. The public ErzeugeView maps a navigation entry to a user-control type,
 * and the generic ErzeugeView either refreshes the cached instance of that type or creates a new
 * one and activates it against the shared view container. Aktualisiere refreshes every cached
 * view. Deaktivieren deactivates them all and empties the cache, so later requests build fresh
 * instances.
 */
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls;
using Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Interfaces;
using static Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls.Navigation;
using Cytanex.TimeSafeLeistungserfassung.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.Windows
{
    internal class ArbeitsbereichViewFactory
    {
        /// <summary>
        /// Cache of created views, keyed by typeof(T).Name without namespace. Entries that map to
        /// the same type therefore share one instance.
        /// </summary>
        private readonly Dictionary<string, IArbeitsbereichView> mViews;
        /// <summary>
        /// Container handed to every newly created view when it is activated.
        /// </summary>
        private readonly IView mViewContainer;

        /// <summary>
        /// The cache starts empty, so the first request for each view type constructs it.
        /// </summary>
        public ArbeitsbereichViewFactory(IView pViewContainer)
        {
            mViewContainer = pViewContainer;

            mViews = new Dictionary<string, IArbeitsbereichView>();
        }

        /// <summary>
        /// Translates a navigation entry into a view type and delegates to the generic overload.
        /// pViewWarSchonImCache reports whether an existing instance was returned (true) or a new
        /// one was built (false).
        /// </summary>
        public IArbeitsbereichView ErzeugeView(IKontext pKontext, Eintrag pNavigationsEintrag,
                                               out bool pViewWarSchonImCache)
        {
            // Needed because the default(Eintrag) branch returns without passing the out parameter
            // on.
            pViewWarSchonImCache = false;
            switch (pNavigationsEintrag)
            {
                // The enum's zero value selects no view: the result is null and the out flag stays
                // false.
                case default(Eintrag): return null;
                case Eintrag.Leistungserfassung: return ErzeugeView<Leistungserfassung>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Projekte: return ErzeugeView<ProjekteGridMitFilter>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Kontakte: return ErzeugeView<KontakteGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Adressen: return ErzeugeView<AdressenGridMitFilter>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Organisationen: return ErzeugeView<OrganisationenGridMitFilter>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Kommunikationen: return ErzeugeView<VerbindungenGridMitFilter>(pKontext, out pViewWarSchonImCache);
                // Both employee entries resolve to MitarbeiterGridMitHeader, so they share one
                // cached instance and one state.
                case Eintrag.Mitarbeiter:
                case Eintrag.EMMMitarbeiter:
                    return ErzeugeView<MitarbeiterGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Organisationseinheiten:
                    return ErzeugeView<OrganisationseinheitenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Berechtigungsgruppen:
                    return ErzeugeView<BerechtigungsgruppenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Aktivitäten: return ErzeugeView<AktivitätenGridMitFilter>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Rechnungserstellung:
                    return ErzeugeView<RechnungserstellungGridMitFilter>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Rechnungen: return ErzeugeView<RechnungenGridMitFilter>(pKontext, out pViewWarSchonImCache);
                // Uses the same type as Rechnungserstellung, so switching between these two
                // entries returns the same cached object with the flag set to true.
                case Eintrag.Fakturierungsvorbereitung:
                    return ErzeugeView<RechnungserstellungGridMitFilter>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Spesenabrechnung:
                    return ErzeugeView<SpesenabrechnungGridMitFilter>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Feiertagskalender:
                    return ErzeugeView<StammdatenFeiertagskalenderGridMitHeader>(pKontext, out pViewWarSchonImCache);
                // Shares StammdatenFeiertagskalenderGridMitHeader and its cache entry with
                // Feiertagskalender.
                case Eintrag.EMMFeiertagskalender:
                    return ErzeugeView<StammdatenFeiertagskalenderGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Feiertage: return ErzeugeView<StammdatenFeiertageGridMitFilter>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Aktivitätstypen:
                    return ErzeugeView<AktivitätstypenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Verbindungstypen:
                    return ErzeugeView<StammdatenVerbindungstypenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Textvorlagen:
                    return ErzeugeView<StammdatenTextvorlagenGridMitFilter>(pKontext, out pViewWarSchonImCache);
                case Eintrag.ZuAbschlagVorlage:
                    return ErzeugeView<StammdatenZuAbschlagVorlageGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Projekttypen:
                    return ErzeugeView<StammdatenProjekttypenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Kostenstellen:
                    return ErzeugeView<StammdatenKostenstellenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Kostenträger:
                    return ErzeugeView<StammdatenKostenträgerGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.SpesenArten:
                    return ErzeugeView<StammdatenSpesenArtenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.MaterialArten:
                    return ErzeugeView<StammdatenMaterialArtenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Konten: return ErzeugeView<StammdatenKontenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Funktionsstufen:
                    return ErzeugeView<StammdatenFunktionsstufenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Tätigkeiten:
                    return ErzeugeView<StammdatenTätigkeitenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Währungen:
                    return ErzeugeView<StammdatenWährungenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.MWSTSchlüssel:
                    return ErzeugeView<StammdatenMWSTSchlüsselGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Attribute:
                    return ErzeugeView<StammdatenZusätzlicheAttributeGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Statis:
                    return ErzeugeView<StammdatenFakturaStatiGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Zahlungskonditionen:
                    return ErzeugeView<StammdatenZahlungskonditionenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Druckerdefinitionen:
                    return ErzeugeView<StammdatenDruckerdefinitionenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Rechnungsdruck:
                    return ErzeugeView<StammdatenRechnungsdruckDefinitionenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Berichtsdefinitionen:
                    return ErzeugeView<StammdatenBerichtsdefinitionenGridMitFilter>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Bankverbindungen:
                    return ErzeugeView<StammdatenBankverbindungenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.FIBUSchnittstellen:
                    return ErzeugeView<StammdatenFIBUSchnittstellenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.ERechnungsdefinitionen:
                    return ErzeugeView<StammdatenERechnungsdefinitionenGridMitHeader>(pKontext, out pViewWarSchonImCache);
                case Eintrag.Plugins: return ErzeugeView<StammdatenPluginsGridMitHeader>(pKontext, out pViewWarSchonImCache);
                // Any entry not listed here raises an ApplicationException that names the entry.
                default:
                    throw new ApplicationException(string.Format(
                        "Eine nicht implementierte Navigationsfunktion wurde aufgerufen: Key='{0}'.",
                        pNavigationsEintrag.ToString()));
            }
        }

        /// <summary>
        /// Calls Aktualisiere on every view created since the last Deaktivieren, including views
        /// not currently shown.
        /// </summary>
        public void Aktualisiere()
        {
            foreach (IArbeitsbereichView lView in mViews.Values)
            {
                lView.Aktualisiere();
            }
        }

        /// <summary>
        /// Deactivates each cached view and then drops all references.
        /// </summary>
        public void Deaktivieren()
        {
            foreach (IArbeitsbereichView lView in mViews.Values)
            {
                lView.DeAktivieren();
            }

            // After clearing, the next ErzeugeView for any type takes the creation path and
            // activates a new instance.
            mViews.Clear();
        }

        /// <summary>
        /// Uses the same type-name key as ErzeugeView to check whether an instance is already
        /// cached.
        /// </summary>
        private bool ExistiertView<TUserControl>()
            where TUserControl : IArbeitsbereichView, new()
        {
            string lViewName = typeof(TUserControl).Name;
            return mViews.ContainsKey(lViewName);
        }

        /// <summary>
        /// Passes a null context, which makes the main overload use the Aktivieren call that takes
        /// only the container.
        /// </summary>
        private IArbeitsbereichView ErzeugeView<TUserControl>(out bool pViewWarSchonImCache)
            where TUserControl : IArbeitsbereichView, new()
        {
            return ErzeugeView<TUserControl>(null, out pViewWarSchonImCache);
        }

        /// <summary>
        /// Cache lookup or creation for one view type. A cache hit ignores pKontext. The context
        /// only affects the first activation.
        /// </summary>
        private IArbeitsbereichView ErzeugeView<TUserControl>(IKontext pKontext, out bool pViewWarSchonImCache)
            where TUserControl : IArbeitsbereichView, new()
        {
            // Example: for ProjekteGridMitFilter the key is the string "ProjekteGridMitFilter".
            string lViewName = typeof(TUserControl).Name;
            if (mViews.ContainsKey(lViewName))
            {
                //View existiert schon -> Aktualisieren
                pViewWarSchonImCache = true;
                //alte Grid Zeilen wurden geladen, da alte Views im Cache waren
                GC.Collect();
                // An existing view is refreshed instead of re-activated, so its container and
                // context stay as they were at creation.
                mViews[lViewName].Aktualisiere();
            }
            else
            {
                //View muss erzeugt werden im Cache
                pViewWarSchonImCache = false;
                // The new instance is stored first, and every later step reads it back through the
                // cache key.
                mViews[lViewName] = new TUserControl();
                // The cast requires every TUserControl to also derive from Control. Otherwise it
                // throws InvalidCastException.
                var lControl = (Control) mViews[lViewName];
                // Layout is suspended so the controls added or changed during activation are laid
                // out once, at ResumeLayout.
                lControl.SuspendLayout();
                // With no context, the view is activated against the container only.
                if (pKontext == null)
                {
                    mViews[lViewName].Aktivieren(mViewContainer);
                }
                else
                {
                    mViews[lViewName].Aktivieren(pKontext, mViewContainer);
                }
                lControl.ResumeLayout();
            }

            // Returns the cached or newly created instance for this type.
            return mViews[lViewName];
        }
    }
}
