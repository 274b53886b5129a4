/*
 * Drives the portfolio search screen in agency, concession or multi-site concession mode. It
 * builds the search sub-models for the active mode, turns them into CritereRechercheAffaires and
 * runs the search through PortefeuilleContext, using a static cache that is reused for five
 * minutes on request. The resulting tariffs become AffaireModel items published on the UI thread.
 * The selected affaires feed NotifyOfActionsPossiblesChanged; each Caliburn action checks that
 * menu, records the affaire in the recent portfolio, starts a workflow on a context and opens
 * another screen. Model changes recompute the phase flags before raising the dependent Peut*
 * properties, and changing tab clears the results.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.SignatureElectronique;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.SignatureElectronique.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Resources.LocalResource.Portefeuille;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille;
using Pribenia.Telefi.Common.Exceptions;
using Caliburn.Core.Invocation;
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.Actions;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
    /// <summary>
    /// Registered with the container for a lifetime scope and resolved as its own concrete type, so
    /// each scope gets one instance. The affaire cache stays shared by all instances because its
    /// field is static.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.LifeTimeScope, ComponentServiceType.ServiceAsSelf)]
    public class Portefeuille01ViewModel : PorteFeuilleViewModelBase<PorteFeuille01Model>
    {
        #region Attributs

        /// <summary>
        /// Default tab for each mode, returned by GetTabIndexDefaut when the last search type does
        /// not belong to the current mode. The agency default (0) is the same tab as the agency
        /// simple search.
        /// </summary>
        private const int TAB_INDEX_PAR_DEFAUT_EN_AGENCE = 0;
        private const int TAB_INDEX_PAR_DEFAUT_EN_CONCESSION = 1;
        private const int TAB_INDEX_PAR_DEFAUT_EN_CONCESSION_MULTISITE = 2;
        /// <summary>
        /// Tab index for each search type. The three advanced searches share index 3, so one
        /// advanced tab serves every mode, and MiseAJourFlagsTypePhase cannot tell them apart by
        /// index alone.
        /// </summary>
        private const int TAB_INDEX_RECHERCHE_AGENCE = 0;
        private const int TAB_INDEX_RECHERCHE_AGENCE_AVANCEE = 3;
        private const int TAB_INDEX_RECHERCHE_ANTERIORITE_TIERS_GESTIONNAIRE = 4;
        private const int TAB_INDEX_RECHERCHE_CONCESSION = 1;
        private const int TAB_INDEX_RECHERCHE_CONCESSION_AVANCEE = 3;
        private const int TAB_INDEX_RECHERCHE_CONCESSION_MULTISITE = 2;
        private const int TAB_INDEX_RECHERCHE_CONCESSION_MULTISITE_AVANCEE = 3;
        /// <summary>
        /// Phase codes compared directly with the PhaseCode of the search sub-models. Code 0 is
        /// also what RafraichisZonesRechercheDepuisCriteres writes when a criterion carries no
        /// TypePhase.
        /// </summary>
        private const int TYPE_PHASE_EN_COURS_CODE = 0;
        private const int TYPE_PHASE_EN_ETUDE_CODE = 1;
        private const int TYPE_PHASE_TRANSFEREE_EKIP_CODE = 2;

        /// <summary>
        /// Acces au porteuille récent agence
        /// On change le onglet dans le code pour gérer l'affichage du bouton Actualiser qui indique la date de mise à cache 
        /// </summary>
        private const int TAB_INDEX_PORTEFEUILLE_RECENT = 5;
        /// <summary>
        /// Injected collaborators. GestionDocContext is also read each time a convert context is
        /// built, so every search and the initial model depend on it.
        /// </summary>
        protected readonly IGestionAccordContext GestionAccordContext;
        protected readonly IGestionDocContext GestionDocContext;
        protected readonly ISignatureElectroniqueContext SignatureElectroniqueContext;
        private readonly IApplicationDateTime ApplicationDateTime;
        private readonly IReferentielRepositoriesRefresher ReferentielRepositoriesRefresher;

        /// <summary>
        /// Le contexte global applicatif (utilisateur, personnalisation et mode en cours).
        /// </summary>
        private ITelefiGlobalContext ContexteGlobal => this.TelefiGlobalContext;
        /// <summary>
        /// Thread-safe cache of search results, shared by every instance because it is static. The
        /// key is the criteria object; the value pairs the time of the fetch with the returned
        /// tariffs. Every search that reaches the context writes an entry, entries are read only
        /// when the caller asks and only within five minutes, and InvalidateCache empties the whole
        /// cache.
        /// </summary>
        private static readonly ConcurrentDictionary<CritereRechercheAffaires, KeyValuePair<DateTime, List<TarifList>>> _cacheAffaires = new ConcurrentDictionary<CritereRechercheAffaires, KeyValuePair<DateTime, List<TarifList>>>();
        /// <summary>
        /// _affaires backs the result grid. _tabIndexCourant starts at 0 until GetInitialModel sets
        /// it from the type of the last search.
        /// </summary>
        private BindableCollection<AffaireModel> _affaires;
        private bool _aQuatreServicesSelectionnes;
        /// <summary>
        /// Phase flags recomputed by MiseAJourFlagsTypePhase from the current tab. Several Peut*
        /// getters read these fields directly instead of going through the properties.
        /// </summary>
        private bool _estTypePhaseEnCours;
        private bool _estTypePhaseTransfereeEkip;
        private int _tabIndexCourant;

        #endregion Attributs

        #region Constructeurs

        /// <summary>
        /// Throws ArgumentNullException for four of the added collaborators before storing them;
        /// the remaining arguments go to the base class.
        /// </summary>
        public Portefeuille01ViewModel(
                PortefeuilleContext portefeuilleContext,
                IReferentielRepository referentielRepository,
                ITelefiGeneralRescueProvider generalRescueProvider,
                IShellViewModel shellViewModel,
                IGestionAccordContext gestionAccordContext,
                IServiceLoggerMetier serviceLoggerMetier,
                ITelefiGlobalContext telefiGlobalContext,
                ISignatureElectroniqueContext signatureElectroniqueContext,
                IReferentielRepositoriesRefresher referentielRepositoriesRefresher,
                IApplicationDateTime applicationDateTime,
                IGestionDocContext gestionDocContext,
                PortefeuilleCustomShutDownViewModel portefeuilleCustomShutDownViewModel) : base(portefeuilleContext, referentielRepository, generalRescueProvider, shellViewModel, serviceLoggerMetier, telefiGlobalContext, portefeuilleCustomShutDownViewModel)
        {
            if (gestionAccordContext == null)
            {
                throw new ArgumentNullException(nameof(gestionAccordContext));
            }

            if (signatureElectroniqueContext == null)
            {
                throw new ArgumentNullException(nameof(signatureElectroniqueContext));
            }

            if (referentielRepositoriesRefresher == null)
            {
                throw new ArgumentNullException(nameof(referentielRepositoriesRefresher));
            }

            if (gestionDocContext == null)
            {
                throw new ArgumentNullException(nameof(gestionDocContext));
            }

            GestionAccordContext = gestionAccordContext;
            SignatureElectroniqueContext = signatureElectroniqueContext;
            ReferentielRepositoriesRefresher = referentielRepositoriesRefresher;
            ApplicationDateTime = applicationDateTime;
            GestionDocContext = gestionDocContext;
        }

        #endregion Constructeurs

        #region Events

        /// <summary>
        /// Runs on every model property change. Phase flags are recomputed first because most of
        /// the Peut* getters notified next read EstTypePhaseEnCours. The last step of
        /// NotifyOfPropertiesChanged also clears or defaults the advanced search fields.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            MiseAJourFlagsTypePhase();
            NotifyOfPropertiesChanged();
        }

        /// <summary>
        /// Empties the shell's error, warning and information zone before the base shutdown, so
        /// messages raised on this screen do not stay visible after it closes.
        /// </summary>
        protected override void OnShutdown()
        {
            // Suppression des messages
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            base.OnShutdown();
        }

        #endregion Events

        #region Méthodes

        /// <summary>
        /// Clears the cached results for all criteria at once. Only GererMandat calls it, before
        /// opening the mandate screen.
        /// </summary>
        private static void InvalidateCache()
        {
            _cacheAffaires.Clear();
        }

        /// <summary>
        /// Captures the current user, the three mode flags, EstTypePhaseEnCours and the tool
        /// detection result into one context that is passed to every affaire conversion. The values
        /// are read at call time, so conversions done with this context reflect the flags as they
        /// stood then.
        /// </summary>
        private ActionPossibleModelConvertContext ConstruitActionPossibleModelConvertContext()
        {
            return new ActionPossibleModelConvertContext
                       {
                           Utilisateur = ContexteGlobal.UtilisateurEnCours,
                           EstEnModeConcession = this.EstEnModeConcession,
                           EstEnModeConcessionMultiSite = this.EstEnModeConcessionMultiSite,
                           EstEnModeAgence = this.EstEnModeAgence,
                           EstTypePhaseEnCours = this.EstTypePhaseEnCours,
                           ADetecterOutilTherefore = GestionDocContext.ADetecteOutilTherefore()
                       };
        }

        /// <summary>
        /// Builds the initial screen model in this order: the shared action menu and browser list,
        /// the mode flags, then the search sub-models of the active mode only, each filled from the
        /// criteria that PortefeuilleContext keeps per search type. Sub-models of other modes stay
        /// unset, and the Peut* getters guard against that with null checks.
        /// </summary>
        protected override PorteFeuille01Model GetInitialModel()
        {
            //affichage du click droit
            var utilisateurEnCours = ContexteGlobal.UtilisateurEnCours;
            var actionPossibleModelConvertContext = this.ConstruitActionPossibleModelConvertContext();
            // ActionsPossibles is built here without any affaire. It gives the menu template whose
            // entries NotifyOfActionsPossiblesChanged later overwrites from the selection.
            PorteFeuille01Model porteFeuille01Model = new PorteFeuille01Model
            {
                ActionsPossibles = ExtensionsTo.ToActionsPossiblesModel(null, actionPossibleModelConvertContext),
                Navigateurs = new BindableCollection<NavigateurModel>(Browsers.All.ToEnumerableOfNavigateurModel()),
                EstEnModeConcession = this.EstEnModeConcession,
                EstEnModeAgence = this.EstEnModeAgence,
                EstEnModeConcessionMultiSite = this.EstEnModeConcessionMultiSite,

                // Ne sert que pour la BU Agence
                ActiveIconeMandatSepaAbsent = ReferentielRepository.ParametreContainer.EstFonctionnaliteActive((Fonctionnalite)FonctionnaliteActiveeParBooleen.IconeMandatSepaAbsent)
            };

            // Exactly one branch applies, and each one also loads the advanced criteria of its
            // mode. The concession conversions receive the negated study right, just as
            // RechercheAffairesConcession does later.
            if (this.EstEnModeConcession)
            {
                CritereRechercheAffaires critereRechercheConcession = PortefeuilleContext.GetCritereRechercheAffaires(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcession);
                CritereRechercheAffaires critereRechercheConcessionAvancee = PortefeuilleContext.GetCritereRechercheAffaires(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcessionAvancee);

                porteFeuille01Model.PorteFeuilleApporteur = critereRechercheConcession.ToPorteFeuilleApporteur(!PortefeuilleContext.AdroitAuPortefeuilleEtude);
                porteFeuille01Model.PorteFeuilleRechercheAffaire = critereRechercheConcessionAvancee.ToPorteFeuilleRechercheConcession(!PortefeuilleContext.AdroitAuPortefeuilleEtude);
            }
            else if (this.EstEnModeAgence)
            {
                CritereRechercheAffaires critereRechercheAgence = PortefeuilleContext.GetCritereRechercheAffaires(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheAgence);
                CritereRechercheAffaires critereRechercheAgenceAvancee = PortefeuilleContext.GetCritereRechercheAffaires(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheAgenceAvancee);

                // The lambda defers fetching the possible managers until the sub-model asks for
                // them.
                porteFeuille01Model.PorteFeuilleAgence = critereRechercheAgence.ToPorteFeuilleAgence(utilisateurEnCours, () => this.PortefeuilleContext.ObtenirGestionnairePossibles());
                porteFeuille01Model.PorteFeuilleRechercheAffaire = critereRechercheAgenceAvancee.ToPorteFeuilleRechercheAgence();
            }
            else if (this.EstEnModeConcessionMultiSite)
            {
                CritereRechercheAffaires critereRechercheConcessionMultiSite = PortefeuilleContext.GetCritereRechercheAffaires(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcessionMultiSite);
                CritereRechercheAffaires critereRechercheConcessionMultiSiteAvancee = PortefeuilleContext.GetCritereRechercheAffaires(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcessionMultiSiteAvancee);

                porteFeuille01Model.PorteFeuilleApporteurMultiSite = critereRechercheConcessionMultiSite.ToPorteFeuilleConcessionMultiSite(utilisateurEnCours, () => this.PortefeuilleContext.ObtenirGestionnairePossibles());
                porteFeuille01Model.PorteFeuilleRechercheAffaire = critereRechercheConcessionMultiSiteAvancee.ToPorteFeuilleRechercheConcessionMultiSite();
            }

            // The anteriority search is set up whenever the context allows it, whatever the mode.
            // If reading its criteria fails, a warning is logged and
            // PorteFeuilleRechercheAnterioriteTiersGestionnaire stays unset.
            if (this.EstVisibleRechercherAnterioriteGestionnaire)
            {
                try
                {
                    CritereRechercheAffaires critereRechercheAnterioriteTiersGestionnaire = PortefeuilleContext.GetCritereRechercheAffaires(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheAnterioriteTiersGestionnaire);
                    porteFeuille01Model.PorteFeuilleRechercheAnterioriteTiersGestionnaire = critereRechercheAnterioriteTiersGestionnaire.ToPorteFeuilleRechercheAnterioriteTiersGestionnaire();
                }
                catch (Exception exception)
                {
                    // Tout les critères de rechrche affaires ne sont pas intialisé car cette zone de recherche n'est affiché que pour les agences.
                    // On supprime juste l'erreur  
                    Logger.Warn(m => m("Exception à gérer SVP", exception));
                }
            }

            // Risk-portfolio users in agency mode start with acceptance search on, every agency
            // selected and locked, and agency selection disabled. This is the same state
            // CocherRechercheAcceptationDRIS produces when that box is checked.
            if (utilisateurEnCours.IsActif_PortefeuilleRisque && this.EstEnModeAgence)
            {
                porteFeuille01Model.PorteFeuilleAgence.RechercheAcceptationDRIS = true;
                porteFeuille01Model.PorteFeuilleAgence.ListAgence.ForEach(a => a.EstSelectionnee = true);
                porteFeuille01Model.PorteFeuilleAgence.ListAgence.ForEach(a => a.PeutEtreSelectionnee = false);

                porteFeuille01Model.PorteFeuilleAgence.PeutSelectionnerAgence = false;
            }

            // Restores the tab of the last search. A type from another mode falls back to the
            // mode's default tab, and setting a different index also clears the results through
            // the setter.
            this.TabIndexCourant = this.GetTabIndexPourCritereRechercheAffairesType(this.PortefeuilleContext.DernierResultatRechercheAffaires.CritereRechercheAffaires.Type);
            // Both shell information zones are cleared on each initial load.
            ShellViewModel.GestionZoneInformations1(null);
            ShellViewModel.GestionZoneInformations2(null);
            return porteFeuille01Model;
        }

        /// <summary>
        /// Returns the sub-model that carries a service list. In agency mode that is the agency
        /// portfolio and in multi-site mode the multi-site one; concession mode, or a model not
        /// built yet, gives null.
        /// </summary>
        private IPortefeuilleParAgence GetPortefeuilleParAgence()
        {
            IPortefeuilleParAgence portefeuilleParAgence = null;
            if (this.Model == null)
            {
                return portefeuilleParAgence;
            }

            if (this.EstEnModeAgence)
            {
                portefeuilleParAgence = this.Model.PorteFeuilleAgence;
            }
            else if (this.EstEnModeConcessionMultiSite)
            {
                portefeuilleParAgence = this.Model.PorteFeuilleApporteurMultiSite;
            }

            return portefeuilleParAgence;
        }

        /// <summary>
        /// Falls back to the concession default when no mode flag is set.
        /// </summary>
        private int GetTabIndexDefaut()
        {
            if (this.EstEnModeConcession)
            {
                return TAB_INDEX_PAR_DEFAUT_EN_CONCESSION;
            }

            if (this.EstEnModeAgence)
            {
                return TAB_INDEX_PAR_DEFAUT_EN_AGENCE;
            }

            if (this.EstEnModeConcessionMultiSite)
            {
                return TAB_INDEX_PAR_DEFAUT_EN_CONCESSION_MULTISITE;
            }

            // else
            return TAB_INDEX_PAR_DEFAUT_EN_CONCESSION;
        }

        /// <summary>
        /// Maps a search type to its tab only when the type belongs to the current mode. For
        /// example, RechercheConcession while in agency mode breaks out of the switch, and
        /// GetTabIndexDefaut then gives tab 0.
        /// </summary>
        private int GetTabIndexPourCritereRechercheAffairesType(CritereRechercheAffaires.CritereRechercheAffairesType type)
        {
            switch (type)
            {
                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheAgence:
                    if (this.EstEnModeAgence)
                    {
                        return TAB_INDEX_RECHERCHE_AGENCE;
                    }

                    break;
                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheAgenceAvancee:
                    if (this.EstEnModeAgence)
                    {
                        return TAB_INDEX_RECHERCHE_AGENCE_AVANCEE;
                    }

                    break;
                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcession:
                    if (this.EstEnModeConcession)
                    {
                        return TAB_INDEX_RECHERCHE_CONCESSION;
                    }

                    break;
                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcessionAvancee:
                    if (this.EstEnModeConcession)
                    {
                        return TAB_INDEX_RECHERCHE_CONCESSION_AVANCEE;
                    }

                    break;
                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcessionMultiSite:
                    if (this.EstEnModeConcessionMultiSite)
                    {
                        return TAB_INDEX_RECHERCHE_CONCESSION_MULTISITE;
                    }

                    break;
                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcessionMultiSiteAvancee:
                    if (this.EstEnModeConcessionMultiSite)
                    {
                        return TAB_INDEX_RECHERCHE_CONCESSION_MULTISITE_AVANCEE;
                    }

                    break;
                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheAnterioriteTiersGestionnaire:
                    if (this.EstEnModeAgence)
                    {
                        return TAB_INDEX_RECHERCHE_ANTERIORITE_TIERS_GESTIONNAIRE;
                    }

                    break;
            }

            return this.GetTabIndexDefaut();
        }

        /// <summary>
        /// Never returns null: a null Affaires collection gives an empty list.
        /// </summary>
        private List<AffaireModel> GetTarificationsSelectionnees()
        {
            return (this.Affaires ?? new BindableCollection<AffaireModel>()).Where(a => a.EstSelectionnee).ToList();
        }

        /// <summary>
        /// Brings the advanced search fields in line with the Peut* rules while the model's change
        /// notification is switched off. For example, once a NumeroAffaire is typed,
        /// PeutSaisirPeriodeRechercheAffaire turns false and both dates are cleared.
        /// PeutSaisirNomClient and PeutSaisirNumeroSiren also turn false, which empties those
        /// fields.
        /// </summary>
        private void MiseAJourChampsRechercheAvancee()
        {
            if (this.Model == null || this.Model.PorteFeuilleRechercheAffaire == null)
            {
                return;
            }

            this.Model.EnablePropertyChangedNotification = false;
            if (!this.PeutSaisirPeriodeRechercheAffaire)
            {
                this.Model.PorteFeuilleRechercheAffaire.DateDebutPeriode = null;
                this.Model.PorteFeuilleRechercheAffaire.DateFinPeriode = null;
            }
            else
            {
                // When a period is allowed but either bound is missing, both bounds are reset from
                // the mode's default advanced criteria, not only the missing one.
                if (!this.Model.PorteFeuilleRechercheAffaire.DateDebutPeriode.HasValue || !this.Model.PorteFeuilleRechercheAffaire.DateFinPeriode.HasValue)
                {
                    CritereRechercheAffaires critereRechercheParDefaut;
                    if (this.EstEnModeAgence)
                    {
                        critereRechercheParDefaut = PortefeuilleContext.GetCritereRechercheAffaireAgenceAvanceeParDefaut();
                    }
                    else if (this.EstEnModeConcessionMultiSite)
                    {
                        critereRechercheParDefaut = PortefeuilleContext.GetCritereRechercheAffaireConcessionMultiSiteAvanceeParDefaut();
                    }
                    else
                    {
                        critereRechercheParDefaut = PortefeuilleContext.GetCritereRechercheAffaireConcessionAvanceeParDefaut();
                    }

                    this.Model.PorteFeuilleRechercheAffaire.DateDebutPeriode = critereRechercheParDefaut.DateDebutPeriode;
                    this.Model.PorteFeuilleRechercheAffaire.DateFinPeriode = critereRechercheParDefaut.DateFinPeriode;
                }
            }

            if (!this.PeutSaisirNomClient)
            {
                this.Model.PorteFeuilleRechercheAffaire.NomClient = string.Empty;
            }

            if (!this.PeutSaisirNumeroSiren)
            {
                this.Model.PorteFeuilleRechercheAffaire.NumeroSiren = string.Empty;
            }

            if (!this.PeutSaisirNumProjet)
            {
                this.Model.PorteFeuilleRechercheAffaire.NumeroProjet = string.Empty;
            }

            this.Model.EnablePropertyChangedNotification = true;
        }

        /// <summary>
        /// Derives both phase flags from the PhaseCode of the sub-model shown on the current tab,
        /// using the referential's phase type helpers. Tab 1 (concession) never counts as
        /// transferred, and tab 4, tab 5 and any other index clear both flags. Because all three
        /// advanced indices are 3, the first branch testing 3 handles that index; the later
        /// branches for 3 would compute the same values from PorteFeuilleRechercheAffaire.
        /// </summary>
        private void MiseAJourFlagsTypePhase()
        {
            if (this.Model == null)
            {
                return;
            }

            // Seeded with the current values, but every branch below overwrites them.
            var estTypePhaseEnCours = this.EstTypePhaseEnCours;
            var estTypePhaseTransfereeEkip = this.EstTypePhaseTransfereeEkip;
            if (TabIndexCourant == TAB_INDEX_RECHERCHE_AGENCE)
            {
                estTypePhaseEnCours = this.Model.PorteFeuilleAgence != null && ReferentielRepository.TypePhases.EstEnCours(this.Model.PorteFeuilleAgence.PhaseCode);
                estTypePhaseTransfereeEkip = this.Model.PorteFeuilleAgence != null && ReferentielRepository.TypePhases.EstTransfereeEkip(this.Model.PorteFeuilleAgence.PhaseCode);
            }
            else if (TabIndexCourant == TAB_INDEX_RECHERCHE_AGENCE_AVANCEE)
            {
                estTypePhaseEnCours = this.Model.PorteFeuilleRechercheAffaire != null && ReferentielRepository.TypePhases.EstEnCours(this.Model.PorteFeuilleRechercheAffaire.PhaseCode);
                estTypePhaseTransfereeEkip = this.Model.PorteFeuilleRechercheAffaire != null && ReferentielRepository.TypePhases.EstTransfereeEkip(this.Model.PorteFeuilleRechercheAffaire.PhaseCode);
            }
            else if (TabIndexCourant == TAB_INDEX_RECHERCHE_CONCESSION)
            {
                estTypePhaseEnCours = this.Model.PorteFeuilleApporteur != null && ReferentielRepository.TypePhases.EstEnCours(this.Model.PorteFeuilleApporteur.PhaseCode);
                estTypePhaseTransfereeEkip = false;
            }
            else if (TabIndexCourant == TAB_INDEX_RECHERCHE_CONCESSION_AVANCEE)
            {
                estTypePhaseEnCours = this.Model.PorteFeuilleRechercheAffaire != null && ReferentielRepository.TypePhases.EstEnCours(this.Model.PorteFeuilleRechercheAffaire.PhaseCode);
                estTypePhaseTransfereeEkip = this.Model.PorteFeuilleRechercheAffaire != null && ReferentielRepository.TypePhases.EstTransfereeEkip(this.Model.PorteFeuilleRechercheAffaire.PhaseCode);
            }
            else if (TabIndexCourant == TAB_INDEX_RECHERCHE_CONCESSION_MULTISITE)
            {
                estTypePhaseEnCours = this.Model.PorteFeuilleApporteurMultiSite != null && ReferentielRepository.TypePhases.EstEnCours(this.Model.PorteFeuilleApporteurMultiSite.PhaseCode);
                estTypePhaseTransfereeEkip = this.Model.PorteFeuilleApporteurMultiSite != null && ReferentielRepository.TypePhases.EstTransfereeEkip(this.Model.PorteFeuilleApporteurMultiSite.PhaseCode);
            }
            else if (TabIndexCourant == TAB_INDEX_RECHERCHE_CONCESSION_MULTISITE_AVANCEE)
            {
                estTypePhaseEnCours = this.Model.PorteFeuilleRechercheAffaire != null && ReferentielRepository.TypePhases.EstEnCours(this.Model.PorteFeuilleRechercheAffaire.PhaseCode);
                estTypePhaseTransfereeEkip = this.Model.PorteFeuilleRechercheAffaire != null && ReferentielRepository.TypePhases.EstTransfereeEkip(this.Model.PorteFeuilleRechercheAffaire.PhaseCode);
            }
            else if (TabIndexCourant == TAB_INDEX_RECHERCHE_ANTERIORITE_TIERS_GESTIONNAIRE)
            {
                estTypePhaseEnCours = false;
                estTypePhaseTransfereeEkip = false;
            }
            else
            {
                estTypePhaseEnCours = false;
                estTypePhaseTransfereeEkip = false;
            }

            // Assigned through the properties so that their dependent notifications fire.
            // EstTypePhaseEnCours notifies even when its value does not change.
            this.EstTypePhaseEnCours = estTypePhaseEnCours;
            this.EstTypePhaseTransfereeEkip = estTypePhaseTransfereeEkip;
        }

        /// <summary>
        /// Raises change notification for every derived flag the view binds to. The advanced search
        /// fields are normalized last, so they follow the rules just published.
        /// </summary>
        private void NotifyOfPropertiesChanged()
        {
            this.NotifyOfPropertyChange(() => this.PeutRechercheAffairesAgence);
            this.NotifyOfPropertyChange(() => this.PeutRechercheAffairesAgenceAvancee);
            this.NotifyOfPropertyChange(() => this.PeutRechercheAffairesConcession);
            this.NotifyOfPropertyChange(() => this.PeutRechercheAffairesConcessionAvancee);
            this.NotifyOfPropertyChange(() => this.PeutRechercheAffairesConcessionMultiSite);
            this.NotifyOfPropertyChange(() => this.PeutRechercheAffairesConcessionMultiSiteAvancee);
            this.NotifyOfPropertyChange(() => this.PeutRechercherAnterioriteGestionnaire);
            this.NotifyOfPropertyChange(() => this.PeutAfficherListService);
            this.NotifyOfPropertyChange(() => this.PeutSaisirPeriodeRechercheAffaire);
            this.NotifyOfPropertyChange(() => this.PeutSaisirNomClient);
            this.NotifyOfPropertyChange(() => this.PeutSaisirNumeroSiren);
            this.NotifyOfPropertyChange(() => this.PeutSaisirNumProjet);
            this.NotifyOfPropertyChange(() => this.PeutSaisirNumAffaire);
            this.NotifyOfPropertyChange(() => this.PeutSelectionnerGestionnaire);
            this.NotifyOfPropertyChange(() => this.AServices);
            this.NotifyOfPropertyChange(() => this.PeutAfficherChampsPFP);
            this.NotifyOfPropertyChange(() => this.EstTypePhaseEnCoursEtPeutAfficherChampsPFP);
            this.NotifyOfPropertyChange(() => this.PeutFiltrerAffairesTransfereesAutomatiquement);
            this.NotifyOfPropertyChange(() => this.PeutAfficherChampsPFPEtAffairesTransfereesAutomatiquement);
            this.NotifyOfPropertyChange(() => this.PeutSaisirPeriodeRechercheEtCodeApporteur);
            this.NotifyOfPropertyChange(() => this.PeutDesactiverRechercheAcceptationDRIS);
            this.NotifyOfPropertyChange(() => this.PeutDesactiverTransfertAutomatiquePrevu);
            this.NotifyOfPropertyChange(() => this.PeutFiltrerAffairesWeb);
            this.NotifyOfPropertyChange(() => this.PeutFiltrerRechercheAcceptationDRIS);
            this.NotifyOfPropertyChange(() => this.AfficherColonneEtatSE);
            this.NotifyOfPropertyChange(() => this.PeutGererPiecesJustificatives);
            this.NotifyOfPropertyChange(() => this.PeutActualiserPortefeuilleRecent);
            this.MiseAJourChampsRechercheAvancee();
        }

        /// <summary>
        /// Quote display needs the display action to be active on each selected affaire, in
        /// addition to the shared-project rules of PeutDevisAction.
        /// </summary>
        private bool PeutAfficherDevis(List<AffaireModel> affairesSelectionnees)
        {
            return this.PeutDevisAction(affairesSelectionnees,
                a => a.ActionsPossibles.AfficherDevis.EstActive);
        }

        /// <summary>
        /// Grants a quote action only when all of these hold: the user has the quote right, at
        /// least one affaire is selected, every selected affaire has a project id and passes the
        /// given test, and all of them share one project. For example, affaires on projects 7, 7
        /// and 7 give one distinct id and pass, while 7, 7 and 8 give two and fail.
        /// </summary>
        private bool PeutDevisAction(List<AffaireModel> affairesSelectionnees, Func<AffaireModel, bool> peutDevisAction)
        {
            var peutDevis = ContexteGlobal.UtilisateurEnCours.IsActif_EnvoyerDevis && !affairesSelectionnees.IsNullOrEmpty();

            if (peutDevis)
            {
                // on vérifie que les dossiers appartiennent au même projet, avec la même action
                peutDevis = !affairesSelectionnees.Any(a => !a.TarifIdentifiant.AProjetId ||
                                                      !peutDevisAction.Invoke(a));
            }

            // Counts the distinct project ids in the selection; exactly one is required.
            if (peutDevis)
            {
                peutDevis = affairesSelectionnees
                    .Where(a => a.TarifIdentifiant.AProjetId)
                    .Select(a => a.TarifIdentifiant.ProjetId.GetValueOrDefault()).Distinct().ToList().Count == 1;
            }


            return peutDevis;
        }

        /// <summary>
        /// Quote sending needs the send action to be active on each selected affaire.
        /// </summary>
        private bool PeutEnvoyerDevis(List<AffaireModel> affairesSelectionnees)
        {
            return this.PeutDevisAction(affairesSelectionnees,
                a => a.ActionsPossibles.EnvoyerDevis.EstActive);
        }

        /// <summary>
        /// Quote management accepts an affaire when either its send action or its display action is
        /// active; the single-project rule still applies.
        /// </summary>
        private bool PeutGererDevis(List<AffaireModel> affairesSelectionnees)
        {
            return this.PeutDevisAction(affairesSelectionnees,
                a => a.ActionsPossibles.EnvoyerDevis.EstActive ||
                     a.ActionsPossibles.AfficherDevis.EstActive);
        }

        /// <summary>
        /// Common guard for single-affaire actions. It returns false unless exactly one affaire is
        /// selected and the model's ActionsPossibles pass the test, and a null test throws
        /// ArgumentNullException. With one affaire selected, NotifyOfActionsPossiblesChanged has
        /// copied that affaire's flags into the model, so this tests that affaire's own action.
        /// </summary>
        private bool PeutLancerActionSi(Func<ActionsPossiblesModel, bool> flagATester)
        {
            if (flagATester == null)
            {
                throw new ArgumentNullException(nameof(flagATester));
            }

            if (!this.ASelectionneUneSeuleTarif)
            {
                return false;
            }

            if (this.Model == null || this.Model.ActionsPossibles == null)
            {
                return false;
            }

            return flagATester.Invoke(this.Model.ActionsPossibles);
        }

        private void RafraichisAffaires(List<AffaireModel> affaireModels)
        {
            // Acces au porteuille récent agence
            // Cette méthode peut être appelée de façon asynchrone par une action asynchrone "ActualiserPortefeuilleRecentAgence" et devient donc dépendante du UIThread

            Execute.OnUIThread(() =>
            {
                // Recomputes the phase flags, then orders affaires with EstSansSuiteConcession
                // false before true. OrderBy is stable, so the original order holds within each
                // group. Affaires is then replaced, a lone result is selected automatically, and
                // the action menu is rebuilt from that selection.
                this.MiseAJourFlagsTypePhase();
                var affaireModelsOrdonneeSansSuite = affaireModels.OrderBy(affaireModel => affaireModel.EstSansSuiteConcession);
                this.Affaires = new BindableCollection<AffaireModel>(affaireModelsOrdonneeSansSuite);
                // The count is taken from the input list, which has the same size as the ordered
                // collection.
                if (affaireModels.Count == 1)
                {
                    this.Affaires[0].EstSelectionnee = true;
                }

                this.NotifyOfActionsPossiblesChanged();
            });
        }

        /// <summary>
        /// Writes saved criteria back into the sub-model of their search type, so the form shows
        /// what a relaunched search will use, then moves to that type's tab. It returns early
        /// without a model and expects the sub-model for the criteria type to be set.
        /// </summary>
        private void RafraichisZonesRechercheDepuisCriteres(CritereRechercheAffaires critereRechercheAffaires)
        {
            if (this.Model == null)
            {
                return;
            }

            // A criterion without TypePhase is shown with phase code 0, the value named
            // TYPE_PHASE_EN_COURS_CODE.
            int phaseCode = critereRechercheAffaires.TypePhase != null ? critereRechercheAffaires.TypePhase.Code : 0;
            switch (critereRechercheAffaires.Type)
            {
                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcession:

                    this.Model.PorteFeuilleApporteur.DateDebutPeriode = critereRechercheAffaires.DateDebutPeriode;
                    this.Model.PorteFeuilleApporteur.DateFinPeriode = critereRechercheAffaires.DateFinPeriode;
                    this.Model.PorteFeuilleApporteur.PhaseCode = phaseCode;

                    break;
                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcessionAvancee:

                    this.Model.PorteFeuilleRechercheAffaire.DateDebutPeriode = critereRechercheAffaires.DateDebutPeriode;
                    this.Model.PorteFeuilleRechercheAffaire.DateFinPeriode = critereRechercheAffaires.DateFinPeriode;
                    this.Model.PorteFeuilleRechercheAffaire.PhaseCode = phaseCode;
                    this.Model.PorteFeuilleRechercheAffaire.NomClient = critereRechercheAffaires.Contractant;
                    this.Model.PorteFeuilleRechercheAffaire.NumeroAffaire = critereRechercheAffaires.NumeroAffaire;

                    break;
                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheAgence:

                    this.Model.PorteFeuilleAgence.DateDebutPeriode = critereRechercheAffaires.DateDebutPeriode;
                    this.Model.PorteFeuilleAgence.DateFinPeriode = critereRechercheAffaires.DateFinPeriode;
                    this.Model.PorteFeuilleAgence.PhaseCode = phaseCode;
                    // Agency selection is replaced only when both the saved service codes and the
                    // agency list are non-empty. Each agency is then selected exactly when its
                    // code is among the saved codes.
                    if (!critereRechercheAffaires.ServiceCodes.IsNullOrEmpty() && !this.Model.PorteFeuilleAgence.ListAgence.IsNullOrEmpty())
                    {
                        foreach (AgenceModel agence in this.Model.PorteFeuilleAgence.ListAgence)
                        {
                            agence.EstSelectionnee = critereRechercheAffaires.ServiceCodes.Contains(agence.Code);
                        }
                    }

                    this.Model.PorteFeuilleAgence.GestionnaireCode = critereRechercheAffaires.GestionnaireCode;
                    this.Model.PorteFeuilleAgence.TransfertAutomatiquePrevu = critereRechercheAffaires.TransfertAutomatiquePrevu;
                    this.Model.PorteFeuilleAgence.RechercheAcceptationDRIS = critereRechercheAffaires.RechercheAcceptationDRIS;

                    // AffairesWeb is only ever switched on here, when the inclusion list holds
                    // exactly that single provenance code. Any other list leaves the current value
                    // unchanged.
                    if (critereRechercheAffaires.ProvenanceCodesInclus != null &&
                        critereRechercheAffaires.ProvenanceCodesInclus.Count == 1 &&
                        critereRechercheAffaires.ProvenanceCodesInclus[0] == "OTEW")
                    {
                        this.Model.PorteFeuilleAgence.AffairesWeb = true;
                    }

                    break;
                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheAgenceAvancee:

                    this.Model.PorteFeuilleRechercheAffaire.DateDebutPeriode = critereRechercheAffaires.DateDebutPeriode;
                    this.Model.PorteFeuilleRechercheAffaire.DateFinPeriode = critereRechercheAffaires.DateFinPeriode;
                    this.Model.PorteFeuilleRechercheAffaire.PhaseCode = phaseCode;
                    this.Model.PorteFeuilleRechercheAffaire.NomClient = critereRechercheAffaires.Contractant;
                    this.Model.PorteFeuilleRechercheAffaire.NumeroAffaire = critereRechercheAffaires.NumeroAffaire;
                    this.Model.PorteFeuilleRechercheAffaire.NumeroProjet = critereRechercheAffaires.NumeroProjet;
                    this.Model.PorteFeuilleRechercheAffaire.NumeroSiren = critereRechercheAffaires.NumeroSiren;

                    break;
                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcessionMultiSite:

                    this.Model.PorteFeuilleApporteurMultiSite.DateDebutPeriode = critereRechercheAffaires.DateDebutPeriode;
                    this.Model.PorteFeuilleApporteurMultiSite.DateFinPeriode = critereRechercheAffaires.DateFinPeriode;
                    this.Model.PorteFeuilleApporteurMultiSite.PhaseCode = phaseCode;
                    this.Model.PorteFeuilleApporteurMultiSite.ConcessionCode = critereRechercheAffaires.ConcessionCode;

                    break;
                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcessionMultiSiteAvancee:

                    this.Model.PorteFeuilleRechercheAffaire.DateDebutPeriode = critereRechercheAffaires.DateDebutPeriode;
                    this.Model.PorteFeuilleRechercheAffaire.DateFinPeriode = critereRechercheAffaires.DateFinPeriode;
                    this.Model.PorteFeuilleRechercheAffaire.PhaseCode = phaseCode;
                    this.Model.PorteFeuilleRechercheAffaire.NomClient = critereRechercheAffaires.Contractant;
                    this.Model.PorteFeuilleRechercheAffaire.NumeroAffaire = critereRechercheAffaires.NumeroAffaire;

                    break;
                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheAnterioriteTiersGestionnaire:
                    this.Model.PorteFeuilleRechercheAnterioriteTiersGestionnaire.ContractantNom = critereRechercheAffaires.Contractant;
                    break;
            }

            // Changing tab clears the current results through the TabIndexCourant setter; the
            // search run afterwards fills them again.
            this.TabIndexCourant = this.GetTabIndexPourCritereRechercheAffairesType(critereRechercheAffaires.Type);
        }

        /// <summary>
        /// Runs a search and publishes its results. When getFromCacheIfAvailable is true, a cached
        /// entry for equal criteria younger than five minutes is reused: one fetched 4 minutes ago
        /// is newer than now minus 5 minutes and is served, while one fetched 6 minutes ago is
        /// fetched again.
        /// </summary>
        private void RechercheAffaires(CritereRechercheAffaires critereRechercheAffaires, bool getFromCacheIfAvailable = false)
        {
            // On efface les messages d'erreur si il y en a
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            List<TarifList> tarifs;
            // The cache is read only on request, and the stored timestamp must be strictly newer
            // than local now minus five minutes.
            if (getFromCacheIfAvailable && _cacheAffaires.TryGetValue(critereRechercheAffaires, out var entreeCache) && entreeCache.Key > DateTime.Now.AddMinutes(-5))
            {
                tarifs = entreeCache.Value;
            }
            else
            {
                // The fresh result replaces any earlier entry for these criteria, even when the
                // caller did not ask for the cache.
                tarifs = this.PortefeuilleContext.RechercheAffaires(critereRechercheAffaires).Resultat;
                _cacheAffaires[critereRechercheAffaires] = new KeyValuePair<DateTime, List<TarifList>>(DateTime.Now, tarifs);
            }

            // The convert context is built after the results arrive but before RafraichisAffaires
            // recomputes the phase flags, so conversion uses the flags as they stood for the
            // current tab.
            var convertContext = ConstruitActionPossibleModelConvertContext();

            var affaireModels = tarifs.ToEnumerableOfAffaireModel(convertContext);
            this.RafraichisAffaires(affaireModels.ToList());
        }

        /// <summary>
        /// Loads the recent agency portfolio from the context's cache. The retention in days comes
        /// from a referential parameter that defaults to 0: with 30 the limit is today minus 30
        /// days, and with 0 it is today.
        /// </summary>
        private void RafraichisPortefeuilleRecentAgence()
        {
            // Acces au porteuille récent agence

            if (!this.PeutActualiserPortefeuilleRecent)
            {
                return;
            }

            double cacheGestionPortefeuilleRecentAgenceDureeEnvieJours = ReferentielRepository.ParametreContainer.GetParametreValue<double>(ReferentielRepository.ParametreContainer.PortefeuilleRecentNbJoursCache, 0d);

            DateTime dateLimite = this.ApplicationDateTime.Today.AddDays(-cacheGestionPortefeuilleRecentAgenceDureeEnvieJours);

            ActionPossibleModelConvertContext convertContext = ConstruitActionPossibleModelConvertContext();
            List<TarifList> listTarifList;
            bool isNeedRefresh;
            // Refresh is not forced. The returned list and the out flag together decide whether
            // the delta call below is needed.
            listTarifList = this.PortefeuilleContext.PortefeuilleRecentGetCacheWithExpiration(dateLimite, this.ApplicationDateTime.Today.AddDays(-1), doitForcerRefresh: false, out isNeedRefresh);
            if (!isNeedRefresh && listTarifList == null)
            {
                // On est sûr que le cache est encore valide et contient déjà des élèments
                // => Chargement des phases qui ont changé récemment
                listTarifList = this.PortefeuilleContext.PortefeuilleRecentGetCacheDelta();
            }

            // If both the cache call and the delta give null, the displayed results are left as
            // they are.
            if (listTarifList == null)
            {
                return;
            }

            List<AffaireModel> affaireModelList = new List<AffaireModel>();
            // Each tariff is converted with the same convert context before the list is published.
            listTarifList.ForEach(t => { affaireModelList.Add(t.ToAffaireModel(convertContext)); });
            this.RafraichisAffaires(affaireModelList);
        }

        /// <summary>
        /// Restores the last search's criteria into the form, which also switches tab, then runs
        /// the search again. useCache true lets a recent cached result be reused; false always
        /// queries the context.
        /// </summary>
        private void RelanceDerniereRechercheAffaires(bool useCache)
        {
            CritereRechercheAffaires critereRechercheAffaires = this.PortefeuilleContext.DernierResultatRechercheAffaires.CritereRechercheAffaires;
            this.RafraichisZonesRechercheDepuisCriteres(critereRechercheAffaires);
            this.RechercheAffaires(critereRechercheAffaires, useCache);
        }

        /// <summary>
        /// Succeeds only when exactly one affaire is selected. With zero or several selected it
        /// returns false and the out value is null.
        /// </summary>
        private bool TryGetAffaireSelectionne(out AffaireModel affaireModel)
        {
            affaireModel = null;
            List<AffaireModel> tarificationsSelectionnees = this.GetTarificationsSelectionnees();
            if (tarificationsSelectionnees == null || tarificationsSelectionnees.Count != 1)
            {
                return false;
            }

            affaireModel = tarificationsSelectionnees[0];

            return true;
        }

        private bool TryGetPortefeuilleParAgence(out IPortefeuilleParAgence portefeuilleParAgence)
        {
            portefeuilleParAgence = this.GetPortefeuilleParAgence();
            return portefeuilleParAgence != null;
        }

        /// <summary>
        /// Same single-selection rule as TryGetAffaireSelectionne, but it returns only the tariff
        /// identifier.
        /// </summary>
        private bool TryGetTarificationIdentifiantSelectionne(out TarifIdentifiant tarifIdentifiant)
        {
            tarifIdentifiant = null;
            List<AffaireModel> tarificationsSelectionnees = this.GetTarificationsSelectionnees();
            if (tarificationsSelectionnees == null || tarificationsSelectionnees.Count != 1)
            {
                return false;
            }

            tarifIdentifiant = tarificationsSelectionnees[0].TarifIdentifiant;

            return true;
        }

        #endregion Méthodes

        #region Propriétés

        /// <summary>
        /// Replacing the collection raises Affaires; selection changes inside the collection do not
        /// pass through this setter.
        /// </summary>
        public BindableCollection<AffaireModel> Affaires
        {
            get { return this._affaires; }
            set
            {
                this._affaires = value;
                this.NotifyOfPropertyChange(() => this.Affaires);
            }
        }

        /// <summary>
        /// Set by SelectionnerAgence when four or more services are selected.
        /// </summary>
        public bool AQuatreServicesSelectionnes
        {
            get { return this._aQuatreServicesSelectionnes; }
            set
            {
                this._aQuatreServicesSelectionnes = value;
                this.NotifyOfPropertyChange(() => this.AQuatreServicesSelectionnes);
            }
        }

        /// <summary>
        /// True when the agency or multi-site sub-model exists and lists at least one service, so
        /// it is always false in concession mode.
        /// </summary>
        public bool AServices
        {
            get
            {
                IPortefeuilleParAgence portefeuilleParAgence = this.GetPortefeuilleParAgence();
                return portefeuilleParAgence != null && portefeuilleParAgence.ListAgence != null && portefeuilleParAgence.ListAgence.Count > 0;
            }
        }

        public bool EstEnModeAgence
        {
            get { return this.PortefeuilleContext.EstEnModeAgence; }
        }

        /// <summary>
        /// Agency mode is split by the user's PFP right into two exclusive sub-modes, which choose
        /// between the PFP result grids and the network result grids.
        /// </summary>
        public bool EstEnModeAgencePFP
        {
            get { return this.PortefeuilleContext.EstEnModeAgence && ContexteGlobal.UtilisateurEnCours.IsActif_PortefeuillePFP; }
        }

        public bool EstEnModeAgenceReseau
        {
            get { return this.PortefeuilleContext.EstEnModeAgence && !ContexteGlobal.UtilisateurEnCours.IsActif_PortefeuillePFP; }
        }

        public bool EstEnModeConcession
        {
            get { return this.PortefeuilleContext.EstEnModeConcession; }
        }

        public bool EstEnModeConcessionMultiSite
        {
            get { return this.PortefeuilleContext.EstEnModeConcessionMultiSite; }
        }

        public bool EstModeConnecte
        {
            get { return this.PortefeuilleContext.EstEnModeConnecteAuServiceMetierTelefi; }
        }

        public bool EstPortefeuilleEtudeActif
        {
            get { return this.PortefeuilleContext.AdroitAuPortefeuilleEtude; }
        }

        /// <summary>
        /// The setter notifies on every assignment, equal value or not, together with the
        /// concession and state-column flags that depend on it.
        /// </summary>
        public bool EstTypePhaseEnCours
        {
            get { return this._estTypePhaseEnCours; }
            set
            {
                this._estTypePhaseEnCours = value;
                this.NotifyOfPropertyChange(() => this.EstTypePhaseEnCours);
                this.NotifyOfPropertyChange(() => this.PeutSaisirConcessionCode);
                this.NotifyOfPropertyChange(() => this.PeutSelectionnerConcession);
                this.NotifyOfPropertyChange(() => this.PeutAfficherColonneEtats);
            }
        }

        /// <summary>
        /// Requires an in-progress phase, the project-mode right, and an agency or multi-site
        /// sub-model whose PhaseCode is not the transferred code. It is false in concession mode,
        /// where no such sub-model is returned.
        /// </summary>
        public bool EstTypePhaseEnCoursEtPeutAfficherChampsPFP
        {
            get
            {
                return this.EstTypePhaseEnCours && ContexteGlobal.UtilisateurEnCours.IsActif_ModeProjet && this.TryGetPortefeuilleParAgence(out IPortefeuilleParAgence portefeuilleParAgence) && (portefeuilleParAgence.PhaseCode != TYPE_PHASE_TRANSFEREE_EKIP_CODE);
            }
        }

        /// <summary>
        /// Unlike EstTypePhaseEnCours, assigning the same value is ignored and raises nothing.
        /// </summary>
        public bool EstTypePhaseTransfereeEkip
        {
            get { return this._estTypePhaseTransfereeEkip; }
            set
            {
                if (this._estTypePhaseTransfereeEkip == value)
                {
                    return;
                }

                this._estTypePhaseTransfereeEkip = value;
                this.NotifyOfPropertyChange(() => this.EstTypePhaseTransfereeEkip);
                this.NotifyOfPropertyChange(() => this.PeutAfficherColonneArchivageStatut);
            }
        }

        /// <summary>
        /// Grid visibility combines the mode with the current tab. The TabIndexCourant setter
        /// raises change notification for each of these.
        /// </summary>
        public bool EstVisibleGrilleResultatAgencePFP => this.EstEnModeAgencePFP && TabIndexCourant == TAB_INDEX_RECHERCHE_AGENCE;

        public bool EstVisibleGrilleResultatAgencePFPRechercheAffaires => this.EstEnModeAgencePFP && TabIndexCourant == TAB_INDEX_RECHERCHE_AGENCE_AVANCEE;

        public bool EstVisibleGrilleResultatAgenceReseau => this.EstEnModeAgenceReseau && TabIndexCourant == TAB_INDEX_RECHERCHE_AGENCE;

        public bool EstVisibleGrilleResultatAgenceReseauRechercheAffaires => this.EstEnModeAgenceReseau && TabIndexCourant == TAB_INDEX_RECHERCHE_AGENCE_AVANCEE;

        public bool EstVisibleGrilleResultatAnterioriteTiersGestionnaire => this.EstEnModeAgence && TabIndexCourant == TAB_INDEX_RECHERCHE_ANTERIORITE_TIERS_GESTIONNAIRE;

        /// <summary>
        /// The concession and multi-site grids depend on the mode only, not on the tab.
        /// </summary>
        public bool EstVisibleGrilleResultatApporteurMultiSite => this.EstEnModeConcessionMultiSite;

        public bool EstVisibleGrilleResultatConcession => this.EstEnModeConcession;

        public bool EstVisibleRechercherAnterioriteGestionnaire => this.PortefeuilleContext.PeutRechercherAnterioriteGestionnaire;

        /// <summary>
        /// The recent-portfolio grid appears only on tab 5 and only when the context grants access
        /// to the recent portfolio.
        /// </summary>
        public bool EstVisibleGrillePortefeuilleRecent => this.EstVisiblePortefeuilleRecentAgence && TabIndexCourant == TAB_INDEX_PORTEFEUILLE_RECENT;

        public bool EstVisiblePortefeuilleRecentAgence => this.PortefeuilleContext.PeutAccederPortefeuilleRecentAgence;
        /// <summary>
        /// PFP fields show for users with either the project-mode right or the risk-portfolio
        /// right.
        /// </summary>
        public bool PeutAfficherChampsPFP => ContexteGlobal.UtilisateurEnCours.IsActif_ModeProjet || ContexteGlobal.UtilisateurEnCours.IsActif_PortefeuilleRisque;

        /// <summary>
        /// Combines the availability of the automatic-transfer filter with that box being checked
        /// and the agency phase not being the transferred code.
        /// </summary>
        public bool PeutAfficherChampsPFPEtAffairesTransfereesAutomatiquement
        {
            get { return this.PeutFiltrerAffairesTransfereesAutomatiquement && this.Model.PorteFeuilleAgence.TransfertAutomatiquePrevu && this.Model.PorteFeuilleAgence.PhaseCode != TYPE_PHASE_TRANSFEREE_EKIP_CODE; }
        }

        /// <summary>
        /// Both columns need a current user; the state column is also hidden during the in-progress
        /// phase.
        /// </summary>
        public bool PeutAfficherColonneArchivageStatut => ContexteGlobal.AUtilisateurEnCours;

        public bool PeutAfficherColonneEtats => ContexteGlobal.AUtilisateurEnCours && !this.EstTypePhaseEnCours;

        /// <summary>
        /// Agency mode shows the service list for any phase that is not in progress. Multi-site
        /// mode uses the sub-model's own flag. Concession mode, or a missing sub-model, gives
        /// false.
        /// </summary>
        public bool PeutAfficherListService
        {
            get
            {
                IPortefeuilleParAgence portefeuilleParAgence = this.GetPortefeuilleParAgence();

                if (portefeuilleParAgence == null)
                {
                    return false;
                }

                if (this.EstEnModeAgence)
                {
                    return !ReferentielRepository.TypePhases.EstEnCours(portefeuilleParAgence.PhaseCode);
                }

                if (this.EstEnModeConcessionMultiSite)
                {
                    return portefeuilleParAgence.PeutAfficherListService;
                }

                return false;
            }
        }

        /// <summary>
        /// Fixed to false whatever the mode or user.
        /// </summary>
        public bool PeutAfficherPreco => false;

        /// <summary>
        /// Both checkboxes can be turned off only when the agency sub-model exists and the user
        /// lacks the risk-portfolio right. In agency mode, holders of that right start with
        /// acceptance search forced on by GetInitialModel.
        /// </summary>
        public bool PeutDesactiverRechercheAcceptationDRIS => this.Model != null && this.Model.PorteFeuilleAgence != null && !ContexteGlobal.UtilisateurEnCours.IsActif_PortefeuilleRisque;

        public bool PeutDesactiverTransfertAutomatiquePrevu => this.Model != null && this.Model.PorteFeuilleAgence != null && !ContexteGlobal.UtilisateurEnCours.IsActif_PortefeuilleRisque;

        /// <summary>
        /// Available only when the referential parameter CIBLAGE_EPUR equals "OUI" in an ordinal,
        /// case-sensitive comparison. The user must also be internal, the phase must not be in
        /// progress, and the agency phase code must not be the transferred one.
        /// </summary>
        public bool PeutFiltrerAffairesTransfereesAutomatiquement
        {
            get { return string.Equals(this.ReferentielRepository.ParametreContainer.Get("CIBLAGE_EPUR").Value, "OUI") && !ContexteGlobal.UtilisateurEnCours.IsExterne && !this._estTypePhaseEnCours && this.Model.PorteFeuilleAgence.PhaseCode != TYPE_PHASE_TRANSFEREE_EKIP_CODE; }
        }

        /// <summary>
        /// Multi-site mode needs the in-progress flag, no transfer, a sub-model phase code of
        /// EN_COURS and the web-access right. Agency mode needs phase code EN_ETUDE with neither
        /// flag set, plus the same right. Concession mode gives false, and the mode is read from
        /// the model rather than from the context.
        /// </summary>
        public bool PeutFiltrerAffairesWeb
        {
            get
            {
                if (this.Model == null)
                {
                    return false;
                }

                // BloquageAccesPortefeuilleWeb
                if (this.Model.EstEnModeConcessionMultiSite)
                {
                    return this._estTypePhaseEnCours && !this._estTypePhaseTransfereeEkip && this.Model.PorteFeuilleApporteurMultiSite.PhaseCode == TYPE_PHASE_EN_COURS_CODE && ContexteGlobal.UtilisateurEnCours.IsActif_AccesPortefeuilleWeb;
                }

                // BloquageAccesPortefeuilleWeb
                return this.Model.EstEnModeAgence && (!this._estTypePhaseEnCours && !this._estTypePhaseTransfereeEkip && this.Model.PorteFeuilleAgence.PhaseCode == TYPE_PHASE_EN_ETUDE_CODE && ContexteGlobal.UtilisateurEnCours.IsActif_AccesPortefeuilleWeb);
            }
        }

        /// <summary>
        /// For internal users with the risk-portfolio right, outside the in-progress phase, and
        /// with an agency phase that is not the transferred code.
        /// </summary>
        public bool PeutFiltrerRechercheAcceptationDRIS => !ContexteGlobal.UtilisateurEnCours.IsExterne && !this._estTypePhaseEnCours && this.Model.PorteFeuilleAgence.PhaseCode != TYPE_PHASE_TRANSFEREE_EKIP_CODE && ContexteGlobal.UtilisateurEnCours.IsActif_PortefeuilleRisque;

        /// <summary>
        /// True only when a user is present and holds the dematerialised-documents right.
        /// </summary>
        public bool PeutGererPiecesJustificatives
        {
            get
            {
                if (ContexteGlobal.AUtilisateurEnCours && ContexteGlobal.UtilisateurEnCours.IsActif_GestionDocumentsDematerialises)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// The agency search is allowed once a service is selected. When the service list is
        /// hidden, which in agency mode means an in-progress phase, it is allowed with no
        /// selection.
        /// </summary>
        public bool PeutRechercheAffairesAgence
        {
            get
            {
                if (this.Model != null && this.Model.PorteFeuilleAgence != null)
                {
                    return this.Model.PorteFeuilleAgence.ListAgence.Any(o => o.EstSelectionnee) || !this.PeutAfficherListService;
                }

                return false;
            }
        }

        /// <summary>
        /// The agency advanced search needs at least one of name, affaire number, SIREN or project
        /// number. The concession variant below accepts only a name or an affaire number.
        /// </summary>
        public bool PeutRechercheAffairesAgenceAvancee
        {
            get
            {
                return this.Model != null && this.Model.PorteFeuilleRechercheAffaire != null &&
                       (!string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NomClient) ||
                        !string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NumeroAffaire) ||
                        !string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NumeroSiren) ||
                        !string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NumeroProjet));
            }
        }

        /// <summary>
        /// Has no precondition, so RechercheAffairesConcession never stops on this check.
        /// </summary>
        public bool PeutRechercheAffairesConcession
        {
            get
            {
                return true;
            }
        }

        public bool PeutRechercheAffairesConcessionAvancee
        {
            get
            {
                return this.Model != null && this.Model.PorteFeuilleRechercheAffaire != null &&
                       (!string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NomClient) ||
                        !string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NumeroAffaire));
            }
        }

        /// <summary>
        /// Depends only on access to the recent portfolio; ActualiserPortefeuilleRecentAgence also
        /// requires the recent tab.
        /// </summary>
        public bool PeutActualiserPortefeuilleRecent => EstVisiblePortefeuilleRecentAgence;

        public bool PeutRechercheAffairesConcessionMultiSite
        {
            /* RG_1321 La recherche est désactivée si la 
             * concession n’est pas sélectionnée ou que
             * l’agence n’est pas sélectionnée quand un service est renseigné.
             * */
            get
            {
                if (this.Model == null)
                {
                    return false;
                }

                PorteFeuilleApporteurMultiSite porteFeuilleApporteurMultiSite = this.Model.PorteFeuilleApporteurMultiSite;
                if (porteFeuilleApporteurMultiSite == null)
                {
                    return false;
                }

                // Outside the in-progress phase, a visible service list needs a selected agency;
                // otherwise a concession code must be filled. During the in-progress phase the
                // search is always allowed.
                if (!this.EstTypePhaseEnCours)
                {
                    if (porteFeuilleApporteurMultiSite.PeutAfficherListService)
                    {
                        return porteFeuilleApporteurMultiSite.ListAgence.Any(o => o.EstSelectionnee);
                    }

                    return !string.IsNullOrEmpty(porteFeuilleApporteurMultiSite.ConcessionCode);
                }

                return true;
            }
        }

        /// <summary>
        /// Needs an affaire number, and outside the in-progress phase a concession code as well.
        /// For example, with the number filled and the code empty, the search is allowed while in
        /// progress and refused otherwise.
        /// </summary>
        public bool PeutRechercheAffairesConcessionMultiSiteAvancee
        {
            get
            {
                if (this.Model == null || this.Model.PorteFeuilleRechercheAffaire == null)
                {
                    return false;
                }

                bool estRenseigne = !string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NumeroAffaire);

                if (!this.EstTypePhaseEnCours)
                {
                    estRenseigne = estRenseigne && !string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.ConcessionCode);
                }

                return estRenseigne;
            }
        }

        /// <summary>
        /// Needs the anteriority search to be available and a contractant name of at least two
        /// characters: "A" is refused and "Al" is accepted.
        /// </summary>
        public bool PeutRechercherAnterioriteGestionnaire => this.Model != null && this.EstVisibleRechercherAnterioriteGestionnaire && !string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAnterioriteTiersGestionnaire.ContractantNom) && this.Model.PorteFeuilleRechercheAnterioriteTiersGestionnaire.ContractantNom.Length > 1;

        /// <summary>
        /// Free entry of a concession code and the concession picker depend on the user's
        /// authorised concession list in opposite ways. Entry is offered when the list is null or
        /// empty, the picker when it has items. Both are off during the in-progress phase, and
        /// entry is also off in concession mode.
        /// </summary>
        public bool PeutSaisirConcessionCode
        {
            get { return this.Model != null && !this.EstEnModeConcession && !this.EstTypePhaseEnCours && (ContexteGlobal.UtilisateurEnCours.ListConcessionAutorisePourLeCompeDe == null || (ContexteGlobal.UtilisateurEnCours.ListConcessionAutorisePourLeCompeDe != null && !ContexteGlobal.UtilisateurEnCours.ListConcessionAutorisePourLeCompeDe.Any())); }
        }

        /// <summary>
        /// The advanced fields exclude each other. The client name needs the affaire, SIREN and
        /// project fields empty; SIREN needs the affaire, name and project fields empty; the
        /// project number needs the affaire number empty; the affaire number needs the project
        /// empty. All of them are locked when the phase is the transferred code.
        /// </summary>
        public bool PeutSaisirNomClient
        {
            get { return this.Model != null && this.Model.PorteFeuilleRechercheAffaire != null && (this.Model.PorteFeuilleRechercheAffaire.PhaseCode != TYPE_PHASE_TRANSFEREE_EKIP_CODE && string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NumeroAffaire) && string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NumeroSiren) && string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NumeroProjet)); }
        }

        public bool PeutSaisirNumAffaire
        {
            get { return this.Model != null && this.Model.PorteFeuilleRechercheAffaire != null && (this.Model.PorteFeuilleRechercheAffaire.PhaseCode != TYPE_PHASE_TRANSFEREE_EKIP_CODE && string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NumeroProjet)); }
        }

        public bool PeutSaisirNumeroSiren
        {
            get { return this.Model != null && this.Model.PorteFeuilleRechercheAffaire != null && (this.Model.PorteFeuilleRechercheAffaire.PhaseCode != TYPE_PHASE_TRANSFEREE_EKIP_CODE && string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NumeroAffaire) && string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NomClient) && string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NumeroProjet)); }
        }

        public bool PeutSaisirNumProjet
        {
            get { return this.Model != null && this.Model.PorteFeuilleRechercheAffaire != null && (this.Model.PorteFeuilleRechercheAffaire.PhaseCode != TYPE_PHASE_TRANSFEREE_EKIP_CODE && string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NumeroAffaire)); }
        }

        /// <summary>
        /// The period can be entered only while neither an affaire number nor a project number is
        /// set, and not for the transferred phase. MiseAJourChampsRechercheAvancee clears the dates
        /// when this turns false.
        /// </summary>
        public bool PeutSaisirPeriodeRechercheAffaire
        {
            get { return this.Model != null && this.Model.PorteFeuilleRechercheAffaire != null && this.Model.PorteFeuilleRechercheAffaire.PhaseCode != TYPE_PHASE_TRANSFEREE_EKIP_CODE && string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NumeroAffaire) && string.IsNullOrEmpty(this.Model.PorteFeuilleRechercheAffaire.NumeroProjet); }
        }
        /// <summary>
        /// The period and broker code stay editable during the in-progress phase, during the
        /// transferred phase, or whenever automatic transfer is not planned. Without the agency
        /// sub-model this is false.
        /// </summary>
        public bool PeutSaisirPeriodeRechercheEtCodeApporteur
        {
            get
            {
                if (this.Model != null && this.Model.PorteFeuilleAgence != null)
                {
                    return this.EstTypePhaseEnCours || this.Model.PorteFeuilleAgence.PhaseCode == TYPE_PHASE_TRANSFEREE_EKIP_CODE || !this.Model.PorteFeuilleAgence.TransfertAutomatiquePrevu;
                }

                return false;
            }
        }
        public bool PeutSelectionnerConcession
        {
            get { return !this.EstTypePhaseEnCours && (ContexteGlobal.UtilisateurEnCours.ListConcessionAutorisePourLeCompeDe != null && ContexteGlobal.UtilisateurEnCours.ListConcessionAutorisePourLeCompeDe.Any()); }
        }

        /// <summary>
        /// Choosing a manager needs the sub-model's own permission plus an in-progress phase code,
        /// checked for the current mode; concession mode gives false.
        /// </summary>
        public bool PeutSelectionnerGestionnaire
        {
            get
            {
                if (this.Model == null)
                {
                    return false;
                }

                if (this.Model.EstEnModeAgence)
                {
                    return this.Model.PorteFeuilleAgence != null && this.Model.PorteFeuilleAgence.PeutSelectionnerGestionnaire && ReferentielRepository.TypePhases.EstEnCours(this.Model.PorteFeuilleAgence.PhaseCode);
                }

                if (this.Model.EstEnModeConcessionMultiSite)
                {
                    return this.Model.PorteFeuilleApporteurMultiSite != null && this.Model.PorteFeuilleApporteurMultiSite.PeutSelectionnerGestionnaire && ReferentielRepository.TypePhases.EstEnCours(this.Model.PorteFeuilleApporteurMultiSite.PhaseCode);
                }

                return false;
            }
        }

        /// <summary>
        /// The electronic-signature state column needs concession or multi-site mode, and none of
        /// the paper-only, signature-blocking or IsUserDau user flags.
        /// </summary>
        public bool AfficherColonneEtatSE => (this.EstEnModeConcession || this.EstEnModeConcessionMultiSite) && (!ContexteGlobal.UtilisateurEnCours.IsActif_OffrePapierUniquement && !ContexteGlobal.UtilisateurEnCours.IsActif_BloquageSignatureElectroniqueTelefi3 && !ContexteGlobal.UtilisateurEnCours.IsUserDau);

        /// <summary>
        /// Built anew on each read: one pair of concession code and first company name per
        /// authorised concession, or an empty collection when the list is null.
        /// </summary>
        public BindableCollection<Pair<string, string>> RestrictionCodeConcession
        {
            get
            {
                BindableCollection<Pair<string, string>> list = new BindableCollection<Pair<string, string>>();

                if (ContexteGlobal.UtilisateurEnCours.ListConcessionAutorisePourLeCompeDe != null)
                {
                    foreach (ConcessionLibelle concessionLibelle in ContexteGlobal.UtilisateurEnCours.ListConcessionAutorisePourLeCompeDe)
                    {
                        list.Add(new Pair<string, string>(concessionLibelle.CodeConcession, concessionLibelle.RaisonSociale1));
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Changing tab clears the results before the new index is stored, so the notifications
        /// raised inside RemiseAZeroResultat still see the previous tab. Assigning the current
        /// value does nothing and keeps the results.
        /// </summary>
        public int TabIndexCourant
        {
            get { return this._tabIndexCourant; }
            set
            {
                if (this._tabIndexCourant == value)
                {
                    return;
                }

                this.RemiseAZeroResultat();
                this._tabIndexCourant = value;
                this.NotifyOfPropertyChange(() => this.TabIndexCourant);
                this.NotifyOfPropertyChange(() => this.EstVisibleGrilleResultatConcession);
                this.NotifyOfPropertyChange(() => this.EstVisibleGrilleResultatAgenceReseau);
                this.NotifyOfPropertyChange(() => this.EstVisibleGrilleResultatAgenceReseauRechercheAffaires);
                this.NotifyOfPropertyChange(() => this.EstVisibleGrilleResultatAgencePFP);
                this.NotifyOfPropertyChange(() => this.EstVisibleGrilleResultatAgencePFPRechercheAffaires);
                this.NotifyOfPropertyChange(() => this.EstVisibleGrilleResultatApporteurMultiSite);
                this.NotifyOfPropertyChange(() => this.EstVisibleGrilleResultatAnterioriteTiersGestionnaire);
                this.NotifyOfPropertyChange(() => this.EstVisibleGrillePortefeuilleRecent);
            }
        }

        /// <summary>
        /// True only when exactly one affaire is selected.
        /// </summary>
        protected bool ASelectionneUneSeuleTarif
        {
            get
            {
                List<AffaireModel> tarificationsSelectionnees = this.GetTarificationsSelectionnees();
                return tarificationsSelectionnees != null && tarificationsSelectionnees.Count == 1;
            }
        }

        #endregion Propriétés

        #region Actions

        /// <summary>
        /// AsyncAction runs the action in the background through Caliburn, and BlockInteraction
        /// true keeps the view from taking input meanwhile. This one shows the shell popup named by
        /// the resource key.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void AfficherPopupDau(string resourceKey)
        {
            this.ShellViewModel.PopupAfficher(resourceKey);
        }

        /// <summary>
        /// Shows the same popup as AfficherPopupDau with the fixed key "PopupDau", inside the
        /// waiting screen, which is stopped even if the popup call throws.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void OuvrirTelefi4()
        {
            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                this.ShellViewModel.PopupAfficher("PopupDau");
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        [AsyncAction(BlockInteraction = true)]
        public void AfficherPopupQRCodeOutilVivaContact(string resourceKey)
        {
            this.ShellViewModel.PopupAfficher(resourceKey);
        }

        /// <summary>
        /// Checking web affaires turns automatic transfer off and selects and unlocks every agency.
        /// It then rebuilds the action menu and re-raises the derived flags.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void CocherAffairesWeb()
        {
            this.Model.PorteFeuilleAgence.TransfertAutomatiquePrevu = false;
            this.Model.PorteFeuilleAgence.ListAgence.ForEach(x => x.EstSelectionnee = true);
            this.Model.PorteFeuilleAgence.ListAgence.ForEach(x => x.PeutEtreSelectionnee = true);

            this.NotifyOfActionsPossiblesChanged();
            this.NotifyOfPropertiesChanged();
        }

        /// <summary>
        /// When checked, every agency is selected and locked and agency selection is disabled. When
        /// unchecked, every agency is cleared and unlocked and selection is enabled again. Unlike
        /// the other checkbox handlers, this one raises no notification.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void CocherRechercheAcceptationDRIS()
        {
            if (this.Model.PorteFeuilleAgence.RechercheAcceptationDRIS)
            {
                this.Model.PorteFeuilleAgence.ListAgence.ForEach(a => a.EstSelectionnee = true);

                this.Model.PorteFeuilleAgence.ListAgence.ForEach(a => a.PeutEtreSelectionnee = false);

                this.Model.PorteFeuilleAgence.PeutSelectionnerAgence = false;
            }
            else
            {
                this.Model.PorteFeuilleAgence.ListAgence.ForEach(a => a.EstSelectionnee = false);

                this.Model.PorteFeuilleAgence.ListAgence.ForEach(a => a.PeutEtreSelectionnee = true);

                this.Model.PorteFeuilleAgence.PeutSelectionnerAgence = true;
            }
        }

        /// <summary>
        /// Planning automatic transfer turns web affaires off and clears but unlocks every agency;
        /// together with CocherAffairesWeb this keeps the two boxes exclusive.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void CocherTransfertAutomatiquePrevu()
        {
            this.Model.PorteFeuilleAgence.AffairesWeb = false;
            this.Model.PorteFeuilleAgence.ListAgence.ForEach(x => x.EstSelectionnee = false);
            this.Model.PorteFeuilleAgence.ListAgence.ForEach(x => x.PeutEtreSelectionnee = true);

            this.NotifyOfActionsPossiblesChanged();
            this.NotifyOfPropertiesChanged();
        }

        /// <summary>
        /// Single-affaire action guarded on the Commander flag. It starts the order on the context,
        /// records the affaire in the recent portfolio and opens the order screen. The waiting
        /// screen is stopped in finally whatever happens.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void Commander()
        {
            if (!this.PeutLancerActionSi(a => a.Commander.EstActive))
            {
                return;
            }

            if (!this.TryGetAffaireSelectionne(out AffaireModel affaireModel))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                this.PortefeuilleContext.DemarreCommande(affaireModel.TarifIdentifiant);
                // Here the affaire is added to the recent portfolio after the order starts,
                // whereas most other actions add it before starting their workflow.
                this.PortefeuilleContext.PortefeuilleRecentAddToCache(affaireModel.tarifList);
                this.ShellViewModel.OpenScreen("GestionPortefeuille", "Commande", "Commande");
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Unchecking web affaires clears and unlocks every agency without touching automatic
        /// transfer.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void DecocherAffairesWeb()
        {
            this.Model.PorteFeuilleAgence.ListAgence.ForEach(x => x.EstSelectionnee = false);
            this.Model.PorteFeuilleAgence.ListAgence.ForEach(x => x.PeutEtreSelectionnee = true);

            this.NotifyOfActionsPossiblesChanged();
            this.NotifyOfPropertiesChanged();
        }

        /// <summary>
        /// Checks the contractual pieces with the archive flag set. If the check passes, archiving
        /// is requested, and the traceability-sheet status chooses the follow-up: active asks
        /// whether to open the sheet, inactive reports it missing, and any other status reports an
        /// editing error. A failed first check opens the document screen on the archive section
        /// instead.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsDemanderArchivage()
        {
            if (!this.PeutLancerActionSi(a => a.DemanderArchivage.EstActive))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                // Returning here still runs the finally block that stops the waiting screen.
                if (!this.TryGetTarificationIdentifiantSelectionne(out TarifIdentifiant identifiant))
                {
                    return;
                }

                if (GestionDocContext.ControlerPiecesContractuelles(identifiant, true).Statut == ResultatControleContrat.StatutControle.CONTROLE_OK)
                {
                    var resultatControlerContrat = GestionDocContext.DemanderArchivage(identifiant);
                    string messageFinal = "Votre dossier est complet, il sera archivé automatiquement";
                    string messageFicheTracabilite = string.Empty;
                    switch (resultatControlerContrat.PresenceFicheTracabilite)
                    {
                        case StatutFicheTraca.ACTIF:
                            var resultatMessageBox = MessageBox.Show("Voulez vous ouvrir la fiche de traçabilité ?", "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question);
                            if (resultatMessageBox == MessageBoxResult.Yes)
                            {
                                GestionDocContext.OuvrirFicheTracabilite(resultatControlerContrat.FicheTracabilite);
                            }

                            break;

                        case StatutFicheTraca.INACTIF:
                            messageFicheTracabilite = "La fiche traçabilité est absente";
                            break;

                        default:
                            messageFicheTracabilite = "Il y a eu une erreur lors de l'édition de la fiche traçabilité, il faut l'éditer manuellement.";
                            break;
                    }

                    // Si le dossier est complet, pas de popup
                    if (resultatControlerContrat.Statut == ResultatControleContrat.StatutControle.CONTROLE_OK)
                    {
                        ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, new List<string> { messageFinal, messageFicheTracabilite });
                    }
                }
                else
                {
                    GestionDoc(true);
                }
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Duplicates the selected tariff through the context and opens the dossier-building
        /// module. Unlike most actions, it adds nothing to the recent portfolio.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void DupliquerAffaire()
        {
            if (!this.PeutLancerActionSi(a => a.DupliquerAffaire.EstActive))
            {
                return;
            }

            if (!this.TryGetTarificationIdentifiantSelectionne(out TarifIdentifiant tarifIdentifiant))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                this.PortefeuilleContext.DupliqueTarification(tarifIdentifiant);
                this.ShellViewModel.OpenScreen("MontageDossier");
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Records the affaire, starts the decision workflow and reads its tariff back before
        /// opening the decision screen. A tariff whose apporteur has no concession is refused with
        /// referential error TEL_157, and one whose valid concession has no coordinates with
        /// TEL_089. Through the null-conditional chain, a missing TarifBO also fails the first
        /// check. The waiting screen covers only the final study call and navigation.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void EtudierAffaire()
        {
            if (!this.PeutLancerActionSi(a => a.EtudierAffaire.EstActive))
            {
                return;
            }

            if (!this.TryGetAffaireSelectionne(out AffaireModel affaire))
            {
                return;
            }

            this.PortefeuilleContext.PortefeuilleRecentAddToCache(affaire.tarifList);

            this.PortefeuilleContext.DemarreDecision(affaire.TarifIdentifiant);
            var decisionTarification = this.PortefeuilleContext.GetDecisionTarification();

            if (decisionTarification.TarifBO?.Apporteur?.Concession == null)
            {
                var erreurs = new List<string> { ReferentielRepository.Erreurs.TEL_157.Libelle };
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreurs, null, null);
                return;
            }

            if (decisionTarification.TarifBO?.ConcessionValide?.Coordonnees == null)
            {
                var erreurs = new List<string> { ReferentielRepository.Erreurs.TEL_089.Libelle };
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreurs, null, null);
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                this.PortefeuilleContext.EtudieAffaire(affaire.TarifIdentifiant);
                this.ShellViewModel.OpenScreen(CodesGroupeVues.GroupeVueDecision, CodesGroupeVues.GroupeVueDecision, ViewModelNames.DecisionMain);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Multi-affaire action. PeutGererDevis requires one shared project with a quote action on
        /// each affaire. Every selected affaire is added to the recent portfolio before the quote
        /// workflow starts with all their identifiers.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void GererDevis()
        {
            List<AffaireModel> tarificationsSelectionnees = this.GetTarificationsSelectionnees();

            if (!this.PeutGererDevis(tarificationsSelectionnees))
            {
                return;
            }

            var tarifs = tarificationsSelectionnees.Select(a => a.TarifIdentifiant).ToList();

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                tarificationsSelectionnees.ForEach(a => this.PortefeuilleContext.PortefeuilleRecentAddToCache(a.tarifList));

                this.PortefeuilleContext.DemarreGestionDevis(tarifs);
                this.ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "GestionEnvoiDevis");
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        [AsyncAction(BlockInteraction = false)]
        public void GererMandat()
        {
            if (!this.PeutLancerActionSi(a => a.GererMandat.EstActive))
            {
                return;
            }

            if (!this.TryGetAffaireSelectionne(out AffaireModel affaireModel))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                // Clears the whole static search cache before mandate management starts, so the
                // next relaunch with the cache queries the context again.
                InvalidateCache();
                this.PortefeuilleContext.PortefeuilleRecentAddToCache(affaireModel.tarifList);
                this.PortefeuilleContext.DemarreGestionMandat(affaireModel.TarifIdentifiant);
                this.ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "GestionMandat");
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Follows the usual single-affaire sequence: guard, record in the recent portfolio, start
        /// the notes workflow, open its screen.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void GererNotes()
        {
            if (!this.PeutLancerActionSi(a => a.GererNotes.EstActive))
            {
                return;
            }

            if (!this.TryGetAffaireSelectionne(out AffaireModel affaireModel))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                this.PortefeuilleContext.PortefeuilleRecentAddToCache(affaireModel.tarifList);
                this.PortefeuilleContext.DemarreGestionNotes(affaireModel.TarifIdentifiant);
                this.ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "GestionNotes");
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Overload used by DemandeDocumentsDemanderArchivage. It opens the document module
        /// directly on the archive section and asks the screen to open its pieces check.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void GestionDoc(bool GoToArchive)
        {
            if (!this.PeutLancerActionSi(a => a.GestionDoc.EstActive))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                if (!this.TryGetAffaireSelectionne(out AffaireModel affaireModel))
                {
                    return;
                }

                // On efface les messages d'erreur si il y en a
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

                this.PortefeuilleContext.PortefeuilleRecentAddToCache(affaireModel.tarifList);
                this.GestionDocContext.DemarreGestionDoc(affaireModel.TarifIdentifiant, GestionDocNavigationItem.Archivage, true);
                this.ShellViewModel.OpenScreen("Dematerialisation", "GestionDoc", "GestionDoc", new[] { new KeyValuePair<string, object>("DoitOuvrirControlePieces", true) });
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Opens the document module for the selected affaire. For internal users without the QR
        /// restriction, the contractual pieces are then checked after navigation and the result is
        /// handed to GestionDocContext.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void GestionDoc()
        {
            if (!this.PeutLancerActionSi(a => a.GestionDoc.EstActive))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                if (!this.TryGetAffaireSelectionne(out AffaireModel affaireModel))
                {
                    return;
                }

                this.PortefeuilleContext.PortefeuilleRecentAddToCache(affaireModel.tarifList);

                this.GestionDocContext.DemarreGestionDoc(affaireModel.TarifIdentifiant);

                // On efface les messages d'erreur si il y en a
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

                this.ShellViewModel.OpenScreen("Dematerialisation", "GestionDoc", "GestionDoc");

                /// Transmettre une demande contractuelle dans TeleFi, depuis Atlas.
                if (!ContexteGlobal.UtilisateurEnCours.IsActif_InterdictionQrLot2 && !ContexteGlobal.UtilisateurEnCours.IsExterne)
                {
                    ControlePiecesContractuelles(affaireModel.TarifIdentifiant);
                }
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Checks the pieces without the archive flag, restarts document management on the same
        /// tariff, and only then stores the check result in GestionDocContext.
        /// </summary>
        private void ControlePiecesContractuelles(TarifIdentifiant tarifIdentifiant)
        {
            var resultatControlerContrat = this.GestionDocContext.ControlerPiecesContractuelles(tarifIdentifiant, false);

            this.GestionDocContext.DemarreGestionDoc(tarifIdentifiant);

            GestionDocContext.InitResultatControleContrat(resultatControlerContrat);
        }

        /// <summary>
        /// Generates the financing agreement. Only when the context reports success does it open
        /// the document module on the agreement section.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void ImprimerAccordFinancement()
        {
            if (!this.PeutLancerActionSi(a => a.ImprimerAccordFinancement.EstActive))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                if (!this.TryGetAffaireSelectionne(out AffaireModel affaireModel))
                {
                    return;
                }

                this.PortefeuilleContext.PortefeuilleRecentAddToCache(affaireModel.tarifList);
                bool resultat = this.PortefeuilleContext.GenererAccordFinancementAvecEcranAgence(affaireModel.TarifIdentifiant);
                if (!resultat)
                {
                    return;
                }

                this.GestionDocContext.DemarreGestionDoc(affaireModel.TarifIdentifiant, GestionDocNavigationItem.AccordFinancement);
                ShellViewModel.OpenScreen("Dematerialisation", "GestionDoc", "GestionDoc");
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Prints the contractual documents double-sided when the user's personalization asks for
        /// it, and single-sided when there is no personalization. It then warns if the resulting
        /// tariff holds no usable mandate.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void ImprimerDocumentContractuel()
        {
            if (!this.PeutLancerActionSi(a => a.ImprimerDocumentContractuel.EstActive))
            {
                return;
            }

            if (!this.TryGetAffaireSelectionne(out AffaireModel affaireModel))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                this.PortefeuilleContext.PortefeuilleRecentAddToCache(affaireModel.tarifList);
                this.PortefeuilleContext.DemarreImprimerDocumentsContractuels(affaireModel.TarifIdentifiant);

                var isImpressionRectoVerso = false;
                if (ContexteGlobal.PersonnalisationUtilisateur != null)
                {
                    isImpressionRectoVerso = ContexteGlobal.PersonnalisationUtilisateur.IsImpressionRectoVerso;
                }

                this.PortefeuilleContext.ImprimerDocumentsContractuels(affaireModel.TarifIdentifiant, isImpressionRectoVerso);

                TarifBOWrapper tarifApres = this.PortefeuilleContext.GetImprimerDocumentsContractuelsTarification();
                if (tarifApres != null && tarifApres.ATarifBO && !tarifApres.TarifBO.AMandatExploitable())
                {
                    var messages = new List<string>();
                    messages.Add("Aucun mandat n'a été imprimé pour cette affaire.");
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, messages, null);
                }
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Same preparation as ImprimerDocumentContractuel, but prints the delivery bundle and
        /// skips the mandate check.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void ImprimerLiasseLivraison()
        {
            if (!this.PeutLancerActionSi(a => a.ImprimerLiasseLivraison.EstActive))
            {
                return;
            }

            if (!this.TryGetAffaireSelectionne(out AffaireModel affaireModel))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                this.PortefeuilleContext.PortefeuilleRecentAddToCache(affaireModel.tarifList);
                this.PortefeuilleContext.DemarreImprimerDocumentsContractuels(affaireModel.TarifIdentifiant);

                var isImpressionRectoVerso = false;
                if (ContexteGlobal.PersonnalisationUtilisateur != null)
                {
                    isImpressionRectoVerso = ContexteGlobal.PersonnalisationUtilisateur.IsImpressionRectoVerso;
                }

                this.PortefeuilleContext.ImprimerLiasseLivraison(affaireModel.TarifIdentifiant, isImpressionRectoVerso);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        [AsyncAction(BlockInteraction = true)]
        public void MasquerPopupDau()
        {
            this.ShellViewModel.PopupMasquer();
        }

        [AsyncAction(BlockInteraction = true)]
        public void MasquerPopupQRCodeOutilVivaContact()
        {
            this.ShellViewModel.PopupMasquer();
        }

        /// <summary>
        /// Opens the selected affaire for modification. The edit lock is set through the context
        /// and the tariff id recorded in the global context before the dossier screen opens. A
        /// business exception is logged and shown to the user; any other exception is only logged.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void ModifierAffaire()
        {
            if (!this.PeutLancerActionSi(a => a.ModifierAffaire.EstActive))
            {
                return;
            }

            if (!this.TryGetAffaireSelectionne(out AffaireModel affaireModel))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                this.PortefeuilleContext.PortefeuilleRecentAddToCache(affaireModel.tarifList);

                this.PortefeuilleContext.ModifierAffaire(affaireModel.TarifIdentifiant);
                // Pose du verrou avant montée de la vue
                this.PortefeuilleContext.TarificationEnCoursDeModif(ContexteGlobal.UtilisateurEnCours, affaireModel.TarifIdentifiant.Id, true);
                // Records in the global context which tariff is under modification;
                // DebloquerDossier releases the same lock.
                ContexteGlobal.IdTarifEnCoursModif = affaireModel.TarifIdentifiant.Id;

                this.ShellViewModel.OpenScreen("MontageDossier");
            }
            catch (ExceptionMetier e)
            {
                this.Logger.Error(e.Message, e);

                List<string> erreursMontantLettres = new List<string>()
                    {
                        e.Message,
                    };
                this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreursMontantLettres, null, null);
            }
            catch (Exception e)
            {
                this.Logger.Error(e.Message, e);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Allowed for any non-empty selection when every affaire permits changing the service, or
        /// every affaire permits changing the manager; mixed permissions allow neither. There is no
        /// single-selection guard and no waiting screen.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void ModifierGestion()
        {
            List<AffaireModel> tarificationsSelectionnees = this.GetTarificationsSelectionnees();
            bool atLeastOne = !tarificationsSelectionnees.IsNullOrEmpty();
            bool peutModifierGestionService = atLeastOne && tarificationsSelectionnees.All(a => a.ActionsPossibles.ModifierServiceGestion.EstActive);
            bool peutModifierGestionnaire = atLeastOne && tarificationsSelectionnees.All(a => a.ActionsPossibles.ModifierGestionnaire.EstActive);

            if (!peutModifierGestionService && !peutModifierGestionnaire)
            {
                return;
            }

            var tarifs = tarificationsSelectionnees.Select(a => a.TarifIdentifiant).ToList();

            this.PortefeuilleContext.DemarreModificationDeGestion(tarifs);
            this.ShellViewModel.OpenScreen<PorteFeuilleModifierGestionViewModel>();
        }

        /// <summary>
        /// Follows the usual single-affaire sequence, starting the event notification workflow.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void NotifierEvenement()
        {
            if (!this.PeutLancerActionSi(a => a.NotifierEvenement.EstActive))
            {
                return;
            }

            if (!this.TryGetAffaireSelectionne(out AffaireModel affaireModel))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                this.PortefeuilleContext.PortefeuilleRecentAddToCache(affaireModel.tarifList);
                this.PortefeuilleContext.DemarreNotificationEvenement(affaireModel.TarifIdentifiant);
                this.ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "GestionEvenements");
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Rebuilds the menu from the current selection while model notifications are off. For zero
        /// or several affaires, an action is active only if the selection is non-empty and every
        /// selected affaire has it both active and multi-affaire. For example, two affaires that
        /// both allow an action, one of them not multi-affaire, leave it inactive. For exactly one
        /// affaire, its flags are copied unchanged.
        /// </summary>
        public void NotifyOfActionsPossiblesChanged()
        {
            if (this.Model == null)
            {
                return;
            }

            this.Model.EnablePropertyChangedNotification = false;
            var tarificationsSelectionnees = this.GetTarificationsSelectionnees();
            var tarificationsNonVide = !tarificationsSelectionnees.IsNullOrEmpty();
            if (tarificationsSelectionnees.Count != 1)
            {
                // With zero or several affaires, pass-without-follow-up is forced visible and
                // reactivation is hidden; the visibility of other entries is left as it was.
                Model.ActionsPossibles.PasserSansSuite.EstVisible = true;
                Model.ActionsPossibles.Reactiver.EstVisible = false;
                foreach (var actionsPossible in this.Model.ActionsPossibles.ActionsPossibles)
                {
                    this.Model.ActionsPossibles.ActionsPossibles[actionsPossible.Key].EstActive =
                        tarificationsNonVide &&
                        tarificationsSelectionnees.All(a => a.ActionsPossibles.ActionsPossibles[actionsPossible.Key].EstActive) &&
                        tarificationsSelectionnees.All(a =>
                            a.ActionsPossibles.ActionsPossibles[actionsPossible.Key].EstMultiAffaire);
                }

                // These overwrite whatever the loop computed for the quote entries, applying the
                // shared-project rules instead.
                this.Model.ActionsPossibles.EnvoyerDevis.EstActive = PeutEnvoyerDevis(tarificationsSelectionnees);
                this.Model.ActionsPossibles.AfficherDevis.EstActive = PeutAfficherDevis(tarificationsSelectionnees);
                this.Model.ActionsPossibles.GestionDevis.EstActive =
                    this.Model.ActionsPossibles.EnvoyerDevis.EstActive ||
                    this.Model.ActionsPossibles.AfficherDevis.EstActive;
            }
            else
            {
                // The single affaire's keys drive this loop, so each key it holds must also exist
                // in the model's dictionary.
                foreach (KeyValuePair<string, ActionPossibleModel> actionsPossible in tarificationsSelectionnees[0].ActionsPossibles.ActionsPossibles)
                {
                    Model.ActionsPossibles.ActionsPossibles[actionsPossible.Key].EstActive = actionsPossible.Value.EstActive;
                    Model.ActionsPossibles.ActionsPossibles[actionsPossible.Key].EstVisible = actionsPossible.Value.EstVisible;
                    Model.ActionsPossibles.ActionsPossibles[actionsPossible.Key].EstMultiAffaire = actionsPossible.Value.EstMultiAffaire;
                }
            }

            // Counts the entries that are both visible and marked as client actions, after either
            // branch.
            this.Model.NbActionsPossible = this.Model.ActionsPossibles.ActionsPossibles.Where(ap => ap.Value.EstVisible && ap.Value.EstActionClient).Count();
            this.Model.EnablePropertyChangedNotification = true;

            // On efface les messages d'erreur si il y en a
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
        }

        /// <summary>
        /// Fetches the DAU URL for the single selected tariff, or with id -1 when none or several
        /// are selected. It then sets the popup message: a fixed text for users without IsUserDau,
        /// empty otherwise.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void ObtenirUrlDau()
        {
            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                if (this.TryGetTarificationIdentifiantSelectionne(out TarifIdentifiant tarifIdentifiant))
                {
                    this.Model.UrlDau = this.GestionDocContext.ObtenirUrlDau(tarifIdentifiant.Id);
                }
                else
                {
                    this.Model.UrlDau = this.GestionDocContext.ObtenirUrlDau(-1);
                }

                if (!ContexteGlobal.UtilisateurEnCours.IsUserDau)
                {
                    this.Model.MessageToDisplayInPopupDau =
                        "Veuillez vous logger avec vos identifiants individuels pour avoir accès à la Téléfi 4. Si vous n'en avez pas, contactez votre RS.";
                }
                else
                {
                    this.Model.MessageToDisplayInPopupDau = string.Empty;
                }
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Fetches and stores the contact-tool URL for the single selected tariff. A loading flag
        /// on the model is set during the call and reset in finally; without a single selection
        /// nothing happens.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void ObtenirUrlOutilVivaContact()
        {
            if (!this.PeutLancerActionSi(a => a.OuvrirOutilVivaContact.EstActive))
            {
                return;
            }

            if (this.TryGetTarificationIdentifiantSelectionne(out TarifIdentifiant tarifIdentifiant))
            {
                try
                {
                    this.ShellViewModel.EcranAttenteDemarrer();
                    this.Model.EstEnCoursChargementUrlOutilVivaContact = true;
                    this.Model.UrlOutilVivaContact = this.GestionDocContext.ObtenirUrlOutilVivaContact(tarifIdentifiant, out string res);
                }
                finally
                {
                    this.Model.EstEnCoursChargementUrlOutilVivaContact = false;
                    this.ShellViewModel.EcranAttenteArreter();
                }
            }
        }

        [AsyncAction(BlockInteraction = true)]
        public void OnLoad()
        {
            /// Relancer la dernière recherche affaire lors du le retour sur le portefeuille
            var viewModelPath = this.ShellViewModel.ViewModelPathPrecedent;
            // venantEtude is true when the previous screen's module is dossier building or sales
            // tools. The context decides whether to relaunch; when it does, the last search runs
            // again with the five-minute cache allowed.
            bool venantEtude = viewModelPath.ModuleName == "MontageDossier" ||
                viewModelPath.ModuleName == "OutilsAideVente";

            if (!this.PortefeuilleContext.DoitRelancerDerniereRechercheAffaire(venantEtude))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                this.RelanceDerniereRechercheAffaires(true);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Records the affaire, clears notifications, then lets GestionDocContext open the external
        /// document tool for its tariff.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void OuvrirOutilTherefore()
        {
            if (!this.PeutLancerActionSi(a => a.OuvrirOutilTherefore.EstActive))
            {
                return;
            }

            if (!this.TryGetAffaireSelectionne(out AffaireModel affaireModel))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                this.PortefeuilleContext.PortefeuilleRecentAddToCache(affaireModel.tarifList);

                // On efface les messages d'erreur si il y en a
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

                this.GestionDocContext.OuvrirOutilTherefore(affaireModel.TarifIdentifiant);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Fetches the URL first when none is stored, then opens it in the given browser.
        /// Afterwards it fetches the URL again, leaving a newly fetched URL in the model for the
        /// next call. Both fetches go through ObtenirUrlOutilVivaContact and its guard.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void OuvrirOutilVivaContact(BrowserInfo browserInfo)
        {
            if (!this.PeutLancerActionSi(a => a.OuvrirOutilVivaContact.EstActive))
            {
                return;
            }

            if (!this.TryGetAffaireSelectionne(out AffaireModel affaireModel))
            {
                return;
            }

            if (string.IsNullOrEmpty(this.Model.UrlOutilVivaContact))
            {
                this.ObtenirUrlOutilVivaContact();
            }

            this.PortefeuilleContext.PortefeuilleRecentAddToCache(affaireModel.tarifList);

            this.GestionDocContext.OuvrirOutilVivaContact(browserInfo, this.Model.UrlOutilVivaContact);
            this.ObtenirUrlOutilVivaContact();
        }

        /// <summary>
        /// Same as OuvrirOutilVivaContact, using the default browser.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void OuvrirOutilVivaContactAvecNavigateurParDefaut()
        {
            this.OuvrirOutilVivaContact(Browsers.Default);
        }

        /// <summary>
        /// Fetches the DAU URL when none is stored, then opens it in the given browser through
        /// GestionDocContext.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void OuvrirPopupDau(BrowserInfo browserInfo)
        {
            if (string.IsNullOrEmpty(this.Model.UrlDau))
            {
                this.ObtenirUrlDau();
            }

            this.GestionDocContext.OuvrirOutilVivaContact(browserInfo, this.Model.UrlDau);
        }

        [AsyncAction(BlockInteraction = false)]
        public void OuvrirPopupDauAvecNavigateurParDefaut()
        {
            this.OuvrirPopupDau(Browsers.Default);
        }

        /// <summary>
        /// Opens the synthesis screen for the selected tariff. Before that, it records whether the
        /// affaire's electronic signature is finished, for the return navigation, and adds the
        /// affaire to the recent portfolio.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void OuvrirSyntheseAffaire()
        {
            if (!this.PeutLancerActionSi(a => a.OuvrirSyntheseAffaire.EstActive))
            {
                return;
            }

            if (!this.TryGetTarificationIdentifiantSelectionne(out TarifIdentifiant tarifIdentifiant))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                if (this.TryGetAffaireSelectionne(out AffaireModel affaireModel))
                {
                    /// Utilisé pour la navigation retour
                    this.PortefeuilleContext.SignatureTerminee = affaireModel.EstSignatureElectroniqueTerminee;
                    this.PortefeuilleContext.PortefeuilleRecentAddToCache(affaireModel.tarifList);
                }

                this.PortefeuilleContext.DemarreSyntheseTarification(tarifIdentifiant);
                this.ShellViewModel.OpenScreen<Portefeuille02ViewModel>();
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Asks for confirmation before the selection is read. On success it shows a message naming
        /// the affaire, then reruns the last search without the cache so the affaire's new state is
        /// fetched.
        /// </summary>
        public void PasserSansSuite()
        {
            if (!this.PeutLancerActionSi(a => a.PasserSansSuite.EstActive))
            {
                return;
            }

            var result = MessageBox.Show("Etes vous sûr de vouloir passer l'affaire en sans suite?", "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            if (!this.TryGetTarificationIdentifiantSelectionne(out TarifIdentifiant tarifIdentifiant))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                PortefeuilleContext.PasserSansSuite(tarifIdentifiant);

                //Affichage message
                List<string> messages = new List<string>();
                // The affaire number is shown when there is one, otherwise the tariff id; for
                // example, a tariff with no affaire number and id 42 is reported as "42".
                messages.Add(string.Format(Portefeuille02Resource.SansSuiteSuccess, tarifIdentifiant.ANumeroAffaire ? tarifIdentifiant.NumeroAffaire : tarifIdentifiant.Id.ToString()));
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, messages);

                // Rechargement
                RelanceDerniereRechercheAffaires(false);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Same confirmation, message and cache-free relaunch as PasserSansSuite, but reactivates
        /// the affaire and records it in the recent portfolio first.
        /// </summary>
        public void Reactiver()
        {
            if (!this.PeutLancerActionSi(a => a.Reactiver.EstActive))
            {
                return;
            }

            var result = MessageBox.Show("Etes vous sûr de vouloir réactiver ce dossier ?", "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            if (!this.TryGetAffaireSelectionne(out AffaireModel affaireModel))
            {
                return;
            }

            var tarifIdentifiant = affaireModel.TarifIdentifiant;

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                this.PortefeuilleContext.PortefeuilleRecentAddToCache(affaireModel.tarifList);
                this.PortefeuilleContext.Reactiver(tarifIdentifiant);

                // Affichage message
                List<string> messages = new List<string>();
                messages.Add(string.Format(PortefeuilleResource.AnnulerSansSuiteSucces, tarifIdentifiant.ANumeroAffaire ? tarifIdentifiant.NumeroAffaire : tarifIdentifiant.Id.ToString()));
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, messages);

                // Rechargement
                RelanceDerniereRechercheAffaires(false);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }
        /// <summary>
        /// Releases the edit lock of the selected tariff through the same context call
        /// ModifierAffaire makes with true. The information message appears only when the context
        /// returns true.
        /// </summary>
        public void DebloquerDossier()
        {

            if (!this.TryGetTarificationIdentifiantSelectionne(out TarifIdentifiant tarifIdentifiant))
            {
                return;
            }

            try
            {
                if (PortefeuilleContext.TarificationEnCoursDeModif(ContexteGlobal.UtilisateurEnCours, tarifIdentifiant.Id, false))
                {
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, new List<string>(new[]
                        { "Le dossier est débloqué, veuillez à présent actualiser le portefeuille" }));
                }
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Each search action checks its own Peut* rule, converts the matching sub-model into
        /// criteria and runs the search without the cache, inside the waiting screen.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void RechercheAffairesAgence()
        {
            if (!this.PeutRechercheAffairesAgence)
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                CritereRechercheAffaires critereRechercheAffaires = this.Model.PorteFeuilleAgence.ToCritereRechercheAffaires();
                this.RechercheAffaires(critereRechercheAffaires);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Agency advanced search, built from the shared advanced sub-model.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void RechercheAffairesAgenceAvancee()
        {
            if (!this.PeutRechercheAffairesAgenceAvancee)
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                CritereRechercheAffaires critereRechercheAffaires = this.Model.PorteFeuilleRechercheAffaire.ToCritereRechercheAffairesAgence();
                this.RechercheAffaires(critereRechercheAffaires);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Anteriority search on the contractant name, shown on tab 4 in agency mode.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void RechercheAffairesAnterioriteTiersGestionnaires()
        {
            if (!this.PeutRechercherAnterioriteGestionnaire)
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                CritereRechercheAffaires critereRechercheAffaires = this.Model.PorteFeuilleRechercheAnterioriteTiersGestionnaire.ToCritereRechercheAffairesAnterioriteTiersGestionnaire();
                this.RechercheAffaires(critereRechercheAffaires);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Dispatches the advanced search button by mode. In concession mode, a user with IsUserDau
        /// gets the DAU URL and popup instead of a search.
        /// </summary>
        public void RechercheAffairesAvancees()
        {
            if (this.EstEnModeConcession)
            {
                if (ContexteGlobal.UtilisateurEnCours.IsUserDau)
                {
                    this.ObtenirUrlDau();
                    this.AfficherPopupDau("PopupDau");
                }
                else
                {
                    this.RechercheAffairesConcessionAvancee();
                }
            }
            else if (this.EstEnModeAgence)
            {
                this.RechercheAffairesAgenceAvancee();
            }
            else if (this.EstEnModeConcessionMultiSite)
            {
                this.RechercheAffairesConcessionMultiSiteAvancee();
            }
        }

        /// <summary>
        /// Concession searches pass the negated study right into the criteria conversion, as
        /// GetInitialModel does.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void RechercheAffairesConcession()
        {
            if (!this.PeutRechercheAffairesConcession)
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                CritereRechercheAffaires criterereRechercheAffaires = this.Model.PorteFeuilleApporteur.ToCritereRechercheAffaires(!this.PortefeuilleContext.AdroitAuPortefeuilleEtude);
                this.RechercheAffaires(criterereRechercheAffaires);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        [AsyncAction(BlockInteraction = true)]
        public void RechercheAffairesConcessionAvancee()
        {
            if (!this.PeutRechercheAffairesConcessionAvancee)
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                CritereRechercheAffaires criterereRechercheAffaires = this.Model.PorteFeuilleRechercheAffaire.ToCritereRechercheAffairesConcession(!this.PortefeuilleContext.AdroitAuPortefeuilleEtude);
                this.RechercheAffaires(criterereRechercheAffaires);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Multi-site search, allowed according to PeutRechercheAffairesConcessionMultiSite.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void RechercheAffairesConcessionMultiSite()
        {
            if (!this.PeutRechercheAffairesConcessionMultiSite)
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                CritereRechercheAffaires critereRechercheAffaires = this.Model.PorteFeuilleApporteurMultiSite.ToCritereRechercheAffaires();
                this.RechercheAffaires(critereRechercheAffaires);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Multi-site advanced search, which needs an affaire number and, outside the in-progress
        /// phase, a concession code.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void RechercheAffairesConcessionMultiSiteAvancee()
        {
            if (!this.PeutRechercheAffairesConcessionMultiSiteAvancee)
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                CritereRechercheAffaires critereRechercheAffaires = this.Model.PorteFeuilleRechercheAffaire.ToCritereRechercheAffairesConcessionMultiSite();
                this.RechercheAffaires(critereRechercheAffaires);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }
        /// <summary>
        /// Runs only on the recent-portfolio tab, the only tab whose results come from
        /// RafraichisPortefeuilleRecentAgence.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void ActualiserPortefeuilleRecentAgence()
        {
            if (!this.PeutActualiserPortefeuilleRecent || TabIndexCourant != TAB_INDEX_PORTEFEUILLE_RECENT)
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                this.RafraichisPortefeuilleRecentAgence();
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Empties the results, re-raises every derived flag and rebuilds the action menu for the
        /// now empty selection.
        /// </summary>
        public void RemiseAZeroResultat()
        {
            this.Affaires = new BindableCollection<AffaireModel>();
            this.NotifyOfPropertiesChanged();
            this.NotifyOfActionsPossiblesChanged();
        }

        /// <summary>
        /// Enforces a limit of four selected services. With four selected,
        /// AQuatreServicesSelectionnes is true, agency selection is disabled and only the selected
        /// four stay selectable; with three, every agency is selectable. The list is rebuilt from
        /// new AgenceModel copies, and the results are always cleared, even when web affaires skip
        /// the limit.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void SelectionnerAgence()
        {
            IPortefeuilleParAgence portefeuilleParAgence = this.GetPortefeuilleParAgence();
            if (portefeuilleParAgence == null)
            {
                return;
            }

            if (!portefeuilleParAgence.AffairesWeb)
            {
                this.AQuatreServicesSelectionnes = portefeuilleParAgence.ListAgence.Count(o => o.EstSelectionnee) >= 4;
                portefeuilleParAgence.PeutSelectionnerAgence = !this.AQuatreServicesSelectionnes;
                IEnumerable<AgenceModel> list =
                    portefeuilleParAgence.ListAgence.Select(list1 => new AgenceModel
                    {
                        Code = list1.Code,
                        Libelle = list1.Libelle,
                        EstSelectionnee = list1.EstSelectionnee,
                        PeutEtreSelectionnee = !this.AQuatreServicesSelectionnes || list1.EstSelectionnee
                    });

                portefeuilleParAgence.ListAgence = new BindableCollection<AgenceModel>(list);
            }

            this.RemiseAZeroResultat();
        }

        /// <summary>
        /// When the referential parameter ActiverVivacontactT4 is on, users with IsUserDau or
        /// blocked from electronic signature get the DAU popup instead. Otherwise the signature
        /// workflow starts and the finished flag is kept for return navigation. The signature
        /// context returns the screen to open: First, and Second when non-empty, are passed to
        /// OpenScreen after the module name.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void SignerElectroniquement()
        {
            if (!this.PeutLancerActionSi(a => a.SignerElectroniquement.EstActive))
            {
                return;
            }

            if (this.ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(this.ReferentielRepository.ParametreContainer.ActiverVivacontactT4, false))
            {
                // SE bien gérée dans V3

                if (ContexteGlobal.UtilisateurEnCours.IsUserDau || ContexteGlobal.UtilisateurEnCours.IsActif_BloquageSignatureElectroniqueTelefi3)
                {
                    this.AfficherPopupDau("PopupDau");
                    return;
                }
            }

            if (!this.TryGetTarificationIdentifiantSelectionne(out TarifIdentifiant tarifIdentifiant))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                this.PortefeuilleContext.DemarreSignatureElectronique(tarifIdentifiant);
                var tarifBOWrapper = this.PortefeuilleContext.GetSignatureElectroniqueTarification();
                if (this.TryGetAffaireSelectionne(out AffaireModel affaireModel))
                {
                    /// Utilisé pour la navigation retour
                    this.PortefeuilleContext.SignatureTerminee = affaireModel.EstSignatureElectroniqueTerminee;
                }

                Pair<string, string> ecranSignature = this.SignatureElectroniqueContext.InitSignatureElectroniqueContext(tarifBOWrapper.TarifIdentifiant);
                if (!string.IsNullOrEmpty(ecranSignature.Second))
                {
                    this.ShellViewModel.OpenScreen("SignatureElectronique", ecranSignature.First, ecranSignature.Second);
                }
                else
                {
                    this.ShellViewModel.OpenScreen("SignatureElectronique", ecranSignature.First);
                }
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// The waiting screen starts before the confirmation dialog, and declining still goes
        /// through finally. Any error during invalidation is logged, not shown to the user.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void InvaliderSE()
        {
            if (!this.PeutLancerActionSi(a => a.InvaliderSE.EstActive))
            {
                return;
            }

            if (!this.TryGetTarificationIdentifiantSelectionne(out TarifIdentifiant tarifIdentifiant))
            {
                return;
            }

            this.ShellViewModel.EcranAttenteDemarrer();

            try
            {
                var result = MessageBox.Show("Etes vous sûr de vouloir invalider la SE?", "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result != MessageBoxResult.Yes)
                {
                    return;
                }

                SignatureElectroniqueContext.InvaliderSE(ContexteGlobal.UtilisateurEnCours, tarifIdentifiant.Id);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        #endregion Actions
    }
}
