/*
 * Keeps a credit request's current price policy and everything derived from it in step: applicable
 * limit, duration context, usury and reference rates, minimum rate, price levels, rate grid, file
 * fee, adjustment contract, possible alternative policies and the authorised financing products.
 * Three entry points drive it: AChangerPolitiquePrixEnCours after a property edit,
 * ChargementPolitiquePrixTarifSauvegarde when a saved tariff is loaded, and SetPolitiquesPrix when
 * a fresh policy container arrives, plus ControleApresMoteur after the financial engine run. Each
 * step is a MiseAJour...SiNecessaire method that reads the request, writes into its
 * MetaDonneesPolitiquePrix or Tarif, and records changes in the shared PropertyChangerResult.
 * Later steps read values written by earlier ones and use the tester to decide whether to run, so
 * call order matters. Listeners learn of a new current policy through the
 * PolitiquePrixEnCoursChanged event.
 */
using Pribenia.Telefi.Bo.PolPrix;
using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Tortetec.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionContratAjustement;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites;
using Common.Logging;
using ProduitCommercialOrchestration = Pribenia.Telefi.Bo.Tarification.ProduitCommercial;
using TypeEngagementRepriseOrchestration = Pribenia.Telefi.Bo.Tarification.TypeEngagementReprise;
using TypeFinancementOrchestration = Pribenia.Telefi.Bo.Tarification.TypeFinancement;
using ProduitFinancierOrchestration = Pribenia.Telefi.Bo.Tarification.ProduitFinancier;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
    /// <summary>
    /// Registered as one shared instance, so the class keeps no per-request state in fields: every
    /// value it computes is written onto the IDemande passed in, and the readonly fields only hold
    /// collaborators.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self)]
    public class PilotePolitiquePrix
    {
        /// <summary>
        /// Created from the logger factory in the constructor; trace and debug output below is
        /// built only when the matching level is enabled or lazily through the lambda overloads.
        /// </summary>
        private readonly ILog _logger;
        /// <summary>
        /// Reference data source: product and commercial-product predicates, rate types,
        /// periodicities, parameters, market rates, statuses and the financing product list.
        /// </summary>
        private readonly IReferentielRepository _referentielRepository;
        /// <summary>
        /// Queried with the PropertyChangerResult to decide which steps must rerun, for example
        /// whether the current policy, the desired duration or a usury criterion has changed.
        /// </summary>
        private readonly PilotePolitiquePrixPropertyChangedTester _tester;

        /// <summary>
        /// Finds the applicable policy for a request and the filtered lists of applicable policies;
        /// used both to pick a policy and to check that a given policy still qualifies.
        /// </summary>
        private readonly PolitiquePrixFinder _politiquePrixFinder;
        private readonly PolitiquePrixConverter _politiquePrixConverter;
        /// <summary>
        /// Finds the limit that applies to a policy for the request, and the subset of a limit list
        /// that passes given filters.
        /// </summary>
        private readonly LimiteConditionsFinder _limiteConditionsFinder;
        private readonly GrilleTauxBuilder _grilleTauxBuilder;
        private readonly PiloteNiveauPrix _piloteNiveauPrix;
        private readonly PilotePolitiquePrixDetailsProvider _detailsProvider;
        private readonly TauxParser _tauxParser;
        private readonly ConverterServices _converterServices;
        /// <summary>
        /// Chooses a replacement financing product, with its related types and products, when the
        /// current one is no longer authorised.
        /// </summary>
        private readonly ProduitFinancementFinder _produitFinancementFinder;
        /// <summary>
        /// Supplies the adjustment contract and its HT/TTC amounts for the request.
        /// </summary>
        private readonly PiloteContratAjustement _piloteContratAjustement;

        public PilotePolitiquePrix(IReferentielRepository referentielRepository, PilotePolitiquePrixPropertyChangedTester tester, 
            PolitiquePrixFinder politiquePrixFinder, PolitiquePrixConverter politiquePrixConverter, LimiteConditionsFinder limiteConditionsFinder, GrilleTauxBuilder grilleTauxBuilder, PiloteNiveauPrix piloteNiveauPrix, PilotePolitiquePrixDetailsProvider detailsProvider, TauxParser tauxParser, 
            ConverterServices converterServices, ProduitFinancementFinder produitFinancementFinder, PiloteContratAjustement piloteContratAjustement, ICommonLoggerFactory commonLoggerFactory)
        {
            // Each dependency is checked eagerly so a missing registration fails at construction
            // rather than in the middle of a recalculation.
            _referentielRepository = referentielRepository ?? throw new ArgumentNullException(nameof(referentielRepository));
            _tester = tester ?? throw new ArgumentNullException(nameof(tester));

            _politiquePrixFinder = politiquePrixFinder ?? throw new ArgumentNullException(nameof(politiquePrixFinder));
            _politiquePrixConverter = politiquePrixConverter ?? throw new ArgumentNullException(nameof(politiquePrixConverter));
            _limiteConditionsFinder = limiteConditionsFinder ?? throw new ArgumentNullException(nameof(limiteConditionsFinder));
            _grilleTauxBuilder = grilleTauxBuilder ?? throw new ArgumentNullException(nameof(grilleTauxBuilder));
            _piloteNiveauPrix = piloteNiveauPrix ?? throw new ArgumentNullException(nameof(piloteNiveauPrix));
            _detailsProvider = detailsProvider ?? throw new ArgumentNullException(nameof(detailsProvider));
            _tauxParser = tauxParser ?? throw new ArgumentNullException(nameof(tauxParser));
            _converterServices = converterServices ?? throw new ArgumentNullException(nameof(converterServices));
            _produitFinancementFinder = produitFinancementFinder ?? throw new ArgumentNullException(nameof(produitFinancementFinder));
            _piloteContratAjustement = piloteContratAjustement ?? throw new ArgumentNullException(nameof(piloteContratAjustement));
            // The factory is only used here to build the logger, so it is checked by hand instead
            // of being stored.
            if (commonLoggerFactory == null) throw new ArgumentNullException(nameof(commonLoggerFactory));
            _logger = commonLoggerFactory.Create<PilotePolitiquePrix>();
        }

        /// <summary>
        /// Raised only after a recalculation in which the tester reports that the current policy
        /// changed; the args carry the new policy and the result that lists every property touched.
        /// </summary>
        public event EventHandler<PolitiquePrixEnCoursChangedEventArgs> PolitiquePrixEnCoursChanged;
        protected void OnPolitiquePrixEnCoursChanged(PolitiquePrix politiquePrix, PropertyChangerResult result)
        {
            // Null-conditional invoke so raising with no subscriber does nothing.
            PolitiquePrixEnCoursChanged?.Invoke(this,
                new PolitiquePrixEnCoursChangedEventArgs(politiquePrix, result));
        }


        /// <summary>
        /// Reacts to edits recorded in result and returns true only when the current policy
        /// changed, in which case the event is also raised; an exception in any step skips the
        /// event because it propagates after the trace block in finally.
        /// </summary>
        public bool AChangerPolitiquePrixEnCours(IDemande demande, PropertyChangerResult result)
        {
            try
            {
                // Duration and usury come first because the policy and limit lookups that follow
                // read DureeContext and TauxUsure from the request.
                MiseAJourDureeContextSiNecessaire(demande, result);
                MiseAJourTauxUsureSiNecessaire(demande, result, forceMiseAJour: false);

                // Everything in this block depends on the policy just chosen, so it runs only when
                // MiseAJourPolitiquePrixEnCoursSiNecessaire actually replaced it.
                if (MiseAJourPolitiquePrixEnCoursSiNecessaire(demande, result))
                {
                    // A new policy discards any rate typed by the user, then rebuilds the policy
                    // price levels, their applicability and the default level before revisiting
                    // authorised financing products and the current product.
                    MiseAJourTauxSaisiParDefautSiNecessaire(demande, result);
                    MiseAJourPolitiquePrixNiveauPrixSiNecessaire(demande, result);
                    MiseAJourNiveauxPrixApplicablesSiNecessaire(demande, result);
                    MiseAJourNiveauPrixParDefautSiNecessaire(demande, result);
                    MiseAJourProduitsFinancementAutorisesParLimitesSiNecessaire(demande, result);
                    MiseAJourProduitFinancementEnCoursSiNecessaire(demande, result);
                }

                // A new limit can carry a different DureeMini, so the duration context is
                // reapplied to raise DureeContext to that minimum when needed.
                if (MiseAJourLimiteApplicableSiNecessaire(demande, result))
                {
                    MiseAJourDureeContextSiNecessaire(demande, result);
                }
                // Runs after the limit step because it returns early when no limit applies and the
                // price level and grid steps read the limit.
                MiseAJourCalculsSiNecessaire(demande, result);

                // The file fee is looked up from the current policy using the loan amount and
                // desired duration, so it follows the policy and calculation steps.
                MiseAJourFraisDossierSiNecessaire(demande, result);

                // Compared by contract id; amounts are refreshed even when the contract stays the
                // same.
                MiseAJourContratAjustementSiNecessaire(demande, result);

                // Le calcul des politiques possibles utilise les VP de la demande, il faut donc le faire à la fin après tous les calculs
                MiseAJourPolitiquesPrixPossiblesSiNecessaire(demande, result);

                // La gestion du pilotage des produits financements pour les limites a besoin des politiques possibles
                MiseAJourProduitsFinancementAutorisesParLimitesSiNecessaire(demande, result);
            }
            finally
            {
                // Runs in finally so the state reached is traced even when a step throws; the
                // detail strings are built only at trace level.
                if (_logger.IsTraceEnabled)
                {
                    var detailsPolitiquePrix = _detailsProvider.GetDetailInfoPolitiquePrix(demande);
                    var detailsLimite = _detailsProvider.GetDetailInfoLimite(demande);
                    var detailsFraisDossier = _detailsProvider.GetDetailInfoFraisDossier(demande);
                    var detailsNiveauxPrix = _detailsProvider.GetDetailInfoNiveauPrix(demande);

                    _logger.Trace(m => m("Détails de la politique prix en cours :\n{0}", detailsPolitiquePrix));
                    _logger.Trace(m => m("Détails de la limite en cours :\n{0}", detailsLimite));
                    _logger.Trace(m => m("Détails du frais de dossier en cours :\n{0}", detailsFraisDossier));
                    _logger.Trace(m => m("Détails des niveaux de prix de la politique prix en cours :\n{0}", detailsNiveauxPrix));
                }
            }

            // The event fires only when the tester sees a policy change in result, whatever the
            // individual steps returned.
            if (!_tester.AChangePolitiquePrixEnCours(result))
            {
                return false;
            }

            // Reads the policy back from the request because the steps above may have replaced it
            // more than once.
            OnPolitiquePrixEnCoursChanged(demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours, result);

            return true;
        }

        /// <summary>
        /// Action lors du sauvegarde/chargement de données
        /// </summary>
        public void ChargementPolitiquePrixTarifSauvegarde(IPolitiquePrixContainer politiquesPrix, IDemande demande, bool doitChargerPolitiquePrixPossible, PropertyChangerResult result)
        {
            // Unlike AChangerPolitiquePrixEnCours, this path never raises
            // PolitiquePrixEnCoursChanged; callers see the changes only through result.
            try
            {
                // The container and the keep-possible-policies flag are stored first because
                // PeutAppliquerPolitiquePrix, the finder and GetPolitiquesPrixPossibles all read
                // them from the request.
                demande.MetaDonneesPolitiquePrix.PolitiquesPrix = politiquesPrix;
                demande.MetaDonneesPolitiquePrix.DoitChargerPolitiquePrixPossible = doitChargerPolitiquePrixPossible;

                // A loaded tariff has no edit history for the tester, so the duration context is
                // set directly from the tariff duration, 0 when absent.
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesPolitiquePrix.DureeContext, demande, demande.Tarif.Duree.GetValueOrDefault(0));

                // Forced because no usury criterion change is recorded in result when loading.
                MiseAJourTauxUsureSiNecessaire(demande, result, forceMiseAJour: true);
                // Starts from the policy code stored with the saved tariff; a code absent from the
                // container yields a policy that PeutAppliquerPolitiquePrix rejects.
                PolitiquePrix politiquePrixEnCoursToApply = politiquesPrix.GetPolitiquePrix(demande.MetaDonneesConversionTarif.CodePolitiquePrix);

                // Comme il est possible que la politique prix ne soit plus possible sur la demande par rapport au contexte ou a la valeur source du tarif, il faut pouvoir recalculer la pol prix en cours
                if (!PeutAppliquerPolitiquePrix(politiquePrixEnCoursToApply, demande))
                {
                    // Fallback when the saved policy is null or no longer passes the finder's
                    // filters for the current request.
                    politiquePrixEnCoursToApply = _politiquePrixFinder.GetPolitiquePrixApplicable(demande);
                }

                // Always applied, even when the saved policy is kept, so code, type, periodicity,
                // reference and minimum rates are written for the loaded request.
                DefinitPolitiquePrixEnCours(politiquePrixEnCoursToApply, demande, result);

                // The return value is ignored here; DureeContext was already set from the tariff
                // above.
                MiseAJourLimiteApplicableSiNecessaire(demande, result);

                MiseAJourCalculsSiNecessaire(demande, result);
                MiseAJourFraisDossierSiNecessaire(demande, result);

                MiseAJourContratAjustementSiNecessaire(demande, result);

                // Le calcul des politiques possibles utilise les VP de la demande, il faut donc le faire à la fin après tous les calculs
                MiseAJourPolitiquesPrixPossiblesSiNecessaire(demande, result);

                // La gestion du pilotage des produits financements pour les limites a besoin des politiques possibles
                MiseAJourProduitsFinancementAutorisesParLimitesSiNecessaire(demande, result);
            }
            finally
            {
                if (_logger.IsTraceEnabled)
                {
                    var detailsPolitiquePrix = _detailsProvider.GetDetailInfoPolitiquePrix(demande);
                    var detailsLimite = _detailsProvider.GetDetailInfoLimite(demande);
                    var detailsFraisDossier = _detailsProvider.GetDetailInfoFraisDossier(demande);
                    var detailsNiveauxPrix = _detailsProvider.GetDetailInfoNiveauPrix(demande);

                    _logger.Trace(m => m("Détails de la politique prix en cours :\n{0}", detailsPolitiquePrix));
                    _logger.Trace(m => m("Détails de la limite en cours :\n{0}", detailsLimite));
                    _logger.Trace(m => m("Détails du frais de dossier en cours :\n{0}", detailsFraisDossier));
                    _logger.Trace(m => m("Détails des niveaux de prix de la politique prix en cours :\n{0}", detailsNiveauxPrix));
                }
            }
        }

        /// <summary>
        /// Méthode à appeler après le Run du Moteur Financier V2
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="result"></param>
        public void ControleApresMoteur(IDemande demande, PropertyChangerResult result)
        {
            // Same opening steps as AChangerPolitiquePrixEnCours, since the engine run may have
            // changed the tariff duration or amounts.
            MiseAJourDureeContextSiNecessaire(demande, result);
            MiseAJourTauxUsureSiNecessaire(demande, result, forceMiseAJour: false);

            // For the AtoutMaintenance and LoaPlus commercial products the engine's rate does not
            // drive the price level, so the current level is left alone.
            if (!_referentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial.Code) &&
                !_referentielRepository.ProduitCommercialRepository.EstLoaPlus(demande.Tarif.ProduitCommercial.Code))
            {
                MiseAJourNiveauxPrixEnCoursDepuisTauxTarifSiNecessaire(demande, result);

            }

            // Only when a target rate mode copies a barème rate into the typed rate and that copy
            // changed something are the derived calculations rerun.
            if (MiseAJourTauxSaisiSiNecessaire(demande, result))
            {
                MiseAJourCalculsSiNecessaire(demande, result);
            }
        }

        /// <summary>
        /// Service de mise a jour des politiques prix
        /// </summary>
        public void SetPolitiquesPrix(IDemande demande, IPolitiquePrixContainer politiquesPrix, bool doitChargerPolitiquePrixPossible)
        {
            // Stored before any lookup because the finder reads the container and flag from the
            // request.
            demande.MetaDonneesPolitiquePrix.PolitiquesPrix = politiquesPrix;
            demande.MetaDonneesPolitiquePrix.DoitChargerPolitiquePrixPossible = doitChargerPolitiquePrixPossible;

            // Ne pas utiliser la Syncro d'autres PropertyChanged UI risque se propager à la collection MetaDonneesPolitiquePrix.PolitiquesPrix.PolitiquesPrix
            var result = new PropertyChangerResult();

            // La demande est complét, on peut faire le check de toute les limites et toutes les politiques prix
            PolitiquePrix politiquePrixAAppliquer = _politiquePrixFinder.GetPolitiquePrixApplicable(demande);

            // MiseAJourPolitiqueEnCoursSiNecessaire
            DefinitPolitiquePrixEnCours(politiquePrixAAppliquer, demande, result);

            // Les taux usure depend du produit financier et des montants qui sont actuellement saisies dans la demande mais pourrait changer en fonction du contexte
            MiseAJourTauxUsureSiNecessaire(demande, result, forceMiseAJour: true);

            // le type taux pourrait changer en fonction du tarif cible qui peut etre alimenté depuis la regle BRMS RegleIntegrationAlimenterTarifCible
            MiseAJourTypeTauxCourantSiNecessaire(demande, result);

            // La gestion du pilotage des produits financements pour les limites a besoin des politiques possibles et ne gere pas
            // une politique pris vide.
            MiseAJourProduitsFinancementAutorisesParLimitesSiNecessaire(demande, result);

            // donc il faut verifier que le produit financement en cours (tel qu'il a été défini dans Tarif_Source, dans l'IM ou à la sérialisation) est autorisé
            MiseAJourProduitFinancementEnCoursSiNecessaire(demande, result);

            // Only the policy and limit details are traced here, unlike the fuller trace in the
            // other entry points.
            if (_logger.IsTraceEnabled)
            {
                var details = _detailsProvider.GetDetailInfoPolitiquePrix(demande);
                var detailsLimite = _detailsProvider.GetDetailInfoLimite(demande);
                _logger.Trace(m => m("Détails de la Politique prix en cours :\n{0}", details));
                _logger.Trace(m => m("Détails de la limite en cours :\n{0}", detailsLimite));
            }

            // Il est peut probable que la pol prix change
            if (_tester.AChangePolitiquePrixEnCours(result))
            {
                // Passes the locally chosen policy, which is the one DefinitPolitiquePrixEnCours
                // stored on the request.
                OnPolitiquePrixEnCoursChanged(politiquePrixAAppliquer, result);
            }
        }


        /// <summary>
        /// Défini manuellement la politique prix sélectionnée
        /// </summary>
        /// <param name="politiquePrixAAppliquer"></param>
        /// <param name="demande"></param>
        /// <param name="result"></param>
        private void DefinitPolitiquePrixEnCours(PolitiquePrix politiquePrixAAppliquer, IDemande demande,
            PropertyChangerResult result)
        {
            // A null policy is a valid input meaning no policy: the fields below then receive
            // empty values or the monthly periodicity instead of throwing.
            var hasPolitiquePrixAAppliquer = politiquePrixAAppliquer != null;

            // Assigned and reported unconditionally, so PolitiquePrixEnCours always appears in
            // result after this call even when the same policy is reapplied.
            demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours = politiquePrixAAppliquer;
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrix.PolitiquePrixEnCours);

            // An empty string is stored as the code when there is no policy, never null.
            var politiquePrixAppliqueeCode = hasPolitiquePrixAAppliquer
                ? politiquePrixAAppliquer.IdPolitiquePrix
                : string.Empty;
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesPolitiquePrix.PolitiquePrixCode, demande,
                politiquePrixAppliqueeCode);

            var politiquePrixAppliqueeLibelle = hasPolitiquePrixAAppliquer
                ? politiquePrixAAppliquer.IdPolitiquePrix
                : string.Empty;
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesPolitiquePrix.PolitiquePrixLibelle, demande,
                politiquePrixAppliqueeLibelle);

            // The rate type id is turned into the string key used by TypesTaux.Get; with no policy
            // the empty key is passed to the same lookup.
            var typeTauxCode = hasPolitiquePrixAAppliquer
                ? politiquePrixAAppliquer.TypeTaux.IdTypeTaux.ToString()
                : string.Empty;
            // When a pledge with positive pledge fees exists, the current TICA rate is copied into
            // the typed TICA rate whenever a policy is applied.
            if (demande.MetaDonneesGage.AvecGage && demande.MetaDonneesGage.FraisGage.Montant > 0)
            {
                demande.Tarif.TauxTICASaisi = demande.Tarif?.TauxTICA;
            }
            // Stored before GetTauxReference and the usury step read the request, because
            // MiseAJourTauxUsureSiNecessaire uses TypeTauxPolitiquePrixEnCours to decide on TEG to
            // TAEG conversion.
            ITypeTaux typeTauxPolitiquePrixEnCours = _referentielRepository.TypesTaux.Get(typeTauxCode);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesPolitiquePrix.TypeTauxPolitiquePrixEnCours,
                demande, typeTauxPolitiquePrixEnCours);

            // P21-5826 : forçage de la périodicité car dans ce cas la politique peut être nulle. A terme il faudra un accès au référentiel pour récupérer la périodicité
            var periodicite = hasPolitiquePrixAAppliquer
                ? _referentielRepository.Periodicites.Get(politiquePrixAAppliquer.Periodicite.Code)
                : _referentielRepository.Periodicites.Mensuel;
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesPolitiquePrix.Periodicite, demande,
                periodicite);

            // Must follow the PolitiquePrixEnCours assignment above, because GetTauxReference
            // reads the current policy from the request rather than from the parameter.
            var tauxReference = GetTauxReference(demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesPolitiquePrix.TauxReference, demande,
                tauxReference);

            // Recomputed here so the minimum rate follows the new policy even when
            // MiseAJourCalculsSiNecessaire later returns early for lack of an applicable limit.
            MiseAJourTauxMinimumSiNecessaire(demande, result);
        }


        /// <summary>
        /// Retourne les politique prix possible pour la demande donnée.
        /// </summary>
        /// <param name="demande"></param>
        /// <returns></returns>
        private List<IPolitiquePrixPossible> GetPolitiquesPrixPossibles(IDemande demande)
        {
            // Si le maintient des pol prix est demandé (via doitChargerPolitiquePrixPossible) et que le status autorise chargerPolitiquePrix (statut >=TransfereEnAgence)
            var chargerPolitiquePrix = demande.MetaDonneesPolitiquePrix.DoitChargerPolitiquePrixPossible &&
                          _referentielRepository.Statuts.EstTransfereEnAgenceOuPlus(demande.Statut);

            // The filter set depends on whether the request keeps its possible policies and has
            // reached the agency transfer status.
            IPolitiqueFiltre[] allPolitiqueFiltres = _politiquePrixFinder.GetPolitiqueFiltres(chargerPolitiquePrix);


            // Nouveau mode promo :
            // Il faut que la demande possède une politique prix autre que "Sans politique prix" pour charger des pol prix parmi les "pollprix non promo".
            // On va rechercher les politiques promos.
            Func<IPolitiquePrixContainer, List<PolitiquePrix>> politiquesPrixLoader = c => c.GetPolitiquesPrixPromos();

            // Après on les recharger sans forcément appliquer les critères "Politique Promo" car les promotions peuvent s'appliquer soient sur certains produit commerciaux ou produit financiers.
            // On ne veut pas bloquer le cas où il n'y a pas de promotions disponibles pour les produits. 
            if (demande.MetaDonneesPolitiquePrix.DoitChargerPolitiquePrixPossible)
            {
                // When possible policies must be kept, every policy in the container is
                // considered, not just the promotional ones.
                politiquesPrixLoader = c => c.GetPolitiquesPrix();
            }

            // The finder applies the filters to whatever list the chosen loader returns from the
            // request's container.
            List<PolitiquePrix> politiquesPrixApplicables = _politiquePrixFinder.GetPolitiquesPrixApplicables(demande, politiquesPrixLoader, allPolitiqueFiltres);
            // Each retained policy is paired with its applicable limit because the converter needs
            // both to build an IPolitiquePrixPossible.
            var politiquesPrixPossiblesAvecLimiteApplicable = new List<Pair<PolitiquePrix, LimiteConditions>>();

            politiquesPrixApplicables.ForEach(p =>
            {
                // Null entries can come from the loader, so they are skipped instead of
                // dereferenced.
                if (p == null)
                    return;

                // A policy with no applicable limit for this request is dropped: it cannot be
                // offered.
                LimiteConditions limiteApplicable = _limiteConditionsFinder.GetLimiteApplicable(p, demande);

                // Example: three applicable policies, one with no limit, give at most two possible
                // policies.
                if (limiteApplicable == null)
                    return;

                // Sans maintien des politiques prix, la politique fait partie du résultat
                // Avec maintien, elle n'en fait partie que si elle n'est pas la politique prix en cours
                if (!demande.MetaDonneesPolitiquePrix.DoitChargerPolitiquePrixPossible || p != demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours && demande.MetaDonneesPolitiquePrix.DoitChargerPolitiquePrixPossible)
                    politiquesPrixPossiblesAvecLimiteApplicable.Add(new Pair<PolitiquePrix, LimiteConditions>(p, limiteApplicable));
            });

            // The result may be empty; MiseAJourPolitiquesPrixPossiblesSiNecessaire logs that case
            // separately.
            return _politiquePrixConverter.ToListOfIPolitiquePrixPossible(politiquesPrixPossiblesAvecLimiteApplicable, demande);
        }

        /// <summary>
        /// Builds a map from each active financing product to whether the current policy's limits
        /// allow it; the ProduitFinancementAutorisationManager stores this map.
        /// </summary>
        private IDictionary<IProduitFinancement, bool> GetProduitsFinancementPossibles(IDemande demande)
        {
            // With no current policy or a policy without limit conditions, every active product is
            // authorised.
            if (demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours == null || demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.LimitePolitiquePrix == null || demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.LimitePolitiquePrix.ListeLimiteCondition == null || demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.LimitePolitiquePrix.ListeLimiteCondition.Count == 0)
                return _referentielRepository.ProduitsFinancement.GetAllActiveDictionary(t => true);
            // Otherwise every product starts unauthorised and is switched on only by a matching
            // limit.
            var resultat = _referentielRepository.ProduitsFinancement.GetAllActiveDictionary(t => false);
            var toutesLimites = demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.LimitePolitiquePrix.ListeLimiteCondition.ToList();
            // Filters that ignore the financing product are used, so a limit is not rejected just
            // because the request's current product differs from the one under test.
            ILimiteFiltre[] limitesFiltres = _limiteConditionsFinder.GetLimiteFiltresIndependantsProduitFinancement();
            // Limits that target none of the four criteria are dropped. The rest get a weight of 8
            // for commercial product, 4 for financial product, 2 for engagement type and 1 for
            // tariff type: a limit naming a commercial product and an engagement type weighs
            // 8+2=10, one naming only a financial product weighs 4, and heavier, more specific
            // limits come first.
            var limitesClassees = (from l in _limiteConditionsFinder.GetLimitesApplicables(demande, toutesLimites, limitesFiltres)
                            let cibleProduitCommercial = !string.IsNullOrEmpty(l.ProduitCommercial)
                            let cibleProduitFinancier = !string.IsNullOrEmpty(l.ProduitFinancier)
                            let cibleTypeEngagementReprise = !string.IsNullOrEmpty(l.TypeEngagementReprise)
                            let cibleTypeTarification = !string.IsNullOrEmpty(l.TypeTarifcation)
                            where cibleProduitCommercial || cibleProduitFinancier || cibleTypeEngagementReprise || cibleTypeTarification
                            let ordre = (cibleProduitCommercial ? 8 : 0) + (cibleProduitFinancier ? 4 : 0) + (cibleTypeEngagementReprise ? 2 : 0) + (cibleTypeTarification ? 1 : 0)
                            orderby ordre descending, l.ProduitCommercial, l.ProduitFinancier, l.TypeEngagementReprise, l.TypeTarifcation
                            select new { CibleProduitCommercial = cibleProduitCommercial, ProduitCommercialCode = l.ProduitCommercial, CibleProduitFinancier = cibleProduitFinancier, ProduitFinancierCode = l.ProduitFinancier,
                                         CibleTypeEngagementReprise = cibleTypeEngagementReprise, TypeEngagementRepriseCode = l.TypeEngagementReprise, CibleTypeTarification = cibleTypeTarification, TypeTarifcationCode = l.TypeTarifcation, Ordre = ordre }
                            ).ToList();
            // The active product list is read again so each product can be tested against the
            // criteria of every classified limit.
            var produitsFinancement = _referentielRepository.ProduitsFinancement.GetAllActive();
            foreach (var limite in limitesClassees)
            {
                foreach (var pf in produitsFinancement)
                {
                    // A product marked true stays true, so the final map holds true for every
                    // product matching all targeted criteria of at least one classified limit.
                    if (resultat[pf])
                        continue; // déjà traité (autorisé suppémentaire), il faut continuer car on peut avoir un ordre différent
                    // Each criterion is checked only if the limit targets it; an untargeted
                    // criterion accepts every product.
                    if (!limite.CibleProduitCommercial || (limite.CibleProduitCommercial && pf.EstPourProduitCommercial(limite.ProduitCommercialCode)))
                    {
                        // The financial product, engagement type and tariff type criteria are
                        // checked through the product's financing type, not the product itself.
                        var typeF = _referentielRepository.TypesFinancement.Get(pf.TypeFinancementCode);
                        if (!limite.CibleProduitFinancier || (limite.CibleProduitFinancier && typeF.EstTypeFinancementPourProduitFinancier(limite.ProduitFinancierCode)))
                        {
                            if (!limite.CibleTypeEngagementReprise || (limite.CibleTypeEngagementReprise && typeF.EstTypeFinancementPourTypeEngagementReprise(limite.TypeEngagementRepriseCode)))
                            {
                                if (!limite.CibleTypeTarification || (limite.CibleTypeTarification && typeF.EstTypeFinancementPourTypeTarification(limite.TypeTarifcationCode)))
                                {
                                    resultat[pf] = true;
                                }
                            }
                        }
                    }
                }
            }
            // Example: one limit targets commercial product A only; every active product for A
            // becomes true and all others stay false.
            return resultat;
        }

        /// <summary>
        /// Returns market rate plus the policy's DeltaValide plus the introducer's spread, or 0
        /// when there is no current policy.
        /// </summary>
        private double GetTauxReference(IDemande demande)
        {
            var tauxReference = 0.0;

            if (demande.MetaDonneesPolitiquePrix.APolitiquePrixEnCours)
            {
                // Market rate for the request's market; .Value is read directly, so a missing
                // market rate is not handled here.
                double tauxMarche = _referentielRepository.TauxMarches.Get(demande.Marche).Value;
                double deltaValide = demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.DeltaValide;

                var spreadTaux = 0.0;
                // Le spread ne s'applique pas au promo à partir du moment où la CP actuelle est promo
                if (demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.EstPolitiquePromo() == false &&
                    demande.Apporteur != null)
                {
                    spreadTaux = demande.Apporteur.SpreadTaux;
                }

                tauxReference = tauxMarche + deltaValide + spreadTaux;
            }

            return tauxReference;
        }

        /// <summary>
        /// Returns 99 when usury does not apply, 0 when a threshold or rate parameter cannot be
        /// parsed, otherwise the parameter rate of the amount bracket, converted to TAEG when the
        /// applicable type is TAEG.
        /// </summary>
        private double GetTauxUsure(IDemande demande, ITypeTaux typeTauxApplicable)
        {
            // 99 is the value returned when the financial product is not a credit or when the
            // professional-use exemption applies.
            var tauxUsure = 99.0;
            // Defaults to true when the parameter cannot be read as a boolean, which keeps the
            // professional-use exemption active.
            bool desactiverTauxUsureUsagePro = _referentielRepository.ParametreContainer.GetParametreValueAsBoolean(_referentielRepository.ParametreContainer.DesactiverTauxUsureUsagePro, true);
            // Pas de taux usure si le produit financier est un LLD / LOA ou un OA 
            if (demande.Tarif.ProduitFinancier == null ||
                _referentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier))
            {
                // Pas de taux usure si l'usage du bien est professionnel et le contractant pas de type Public (professionpubl == true)
                if (desactiverTauxUsureUsagePro && _referentielRepository.TypesUsage.EstProfessionnel(demande.Bien.TypeUsage) && !_referentielRepository.TypesContractant.EstEntreprisePublique(demande.Contractant.TypeContractant))
                {
                    // Professional use with a non-public contractant and the exemption enabled:
                    // the 99 default is kept.
                    return tauxUsure;
                }

                // Any of the three thresholds failing to parse makes the whole usury rate 0,
                // before any bracket is chosen.
                double seuil1;
                if (
                    !_converterServices.TryParse(_referentielRepository.ParametreContainer.SeuilApplicationTauxUsure.Value,
                        out seuil1))
                {
                    return 0;
                }

                double seuil2;
                if (
                    !_converterServices.TryParse(_referentielRepository.ParametreContainer.SeuilApplicationTauxUsure2.Value,
                        out seuil2))
                {
                    return 0;
                }

                double seuil3;
                if (
                    !_converterServices.TryParse(_referentielRepository.ParametreContainer.SeuilApplicationTauxUsure3.Value,
                        out seuil3))
                {
                    return 0;
                }

                string tauxUsureParametre;
                // Brackets on the TTC loaned amount: up to seuil1, then (seuil1, seuil2], (seuil2,
                // seuil3], and above seuil3. Example with thresholds 3000, 6000 and 10000: an
                // amount of 6000 falls in the second bracket and 12000 in the fourth.
                if (demande.Tarif.MontantValeurPreteeTTC <= seuil1)
                {
                    tauxUsureParametre = _referentielRepository.ParametreContainer.TauxUsureMontantSeuil1.Value;
                }
                else if (seuil1 < demande.Tarif.MontantValeurPreteeTTC && demande.Tarif.MontantValeurPreteeTTC <= seuil2)
                {
                    tauxUsureParametre = _referentielRepository.ParametreContainer.TauxUsureMontantSeuil2.Value;
                }
                else if (seuil2 < demande.Tarif.MontantValeurPreteeTTC && demande.Tarif.MontantValeurPreteeTTC <= seuil3)
                {
                    tauxUsureParametre = _referentielRepository.ParametreContainer.TauxUsureMontantSeuil3.Value;
                }
                else
                {
                    tauxUsureParametre = _referentielRepository.ParametreContainer.TauxUsureMontantSeuil4.Value;
                }

                double tauxUsureParametreValeur;
                // An unparsable bracket rate gives 0 rather than the 99 default.
                tauxUsure = _converterServices.TryParse(tauxUsureParametre, out tauxUsureParametreValeur)
                    ? tauxUsureParametreValeur
                    : 0;

                if (_referentielRepository.TypesTaux.EstTAEG(typeTauxApplicable))
                {
                    // The parameter rates are treated as TEG values here and converted only when
                    // the applicable type is TAEG.
                    tauxUsure = ConvertirTegEnTaeg(tauxUsure);
                }
            }
            return tauxUsure;
        }

        /// <summary>
        /// Le seuil est convertit en taeg en tenant compte de l'assurance, pour récuperer le taux d'usure
        /// </summary>
        /// <param name="teg"></param>
        /// <returns></returns>
        private static double ConvertirTegEnTaeg(double teg)
        {
            //TAEG = (100 * (((1 + (TEG/1200))^12)-1))
            return 100 * (Math.Pow(1 + (teg / 1200), 12) - 1);
        }

        /// <summary>
        /// Chain of derived values rerun only when the policy, a delta criterion or a typed-rate
        /// criterion changed, and only when a limit applies; the grid is built last from the levels
        /// set before it.
        /// </summary>
        private void MiseAJourCalculsSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            // Any one of the three change kinds is enough to continue.
            if (!_tester.AChangePolitiquePrixEnCours(result) && !_tester.AChangeCritereDelta(result) && !_tester.AChangeCritereTauxSaisi(result))
                return;

            if (!demande.MetaDonneesPolitiquePrix.ALimiteConditionsApplicable)
                return;

            // Policy levels feed applicability, which feeds the default level, which can replace
            // the tariff's current level before the sale tranches are read.
            MiseAJourPolitiquePrixNiveauPrixSiNecessaire(demande, result);

            MiseAJourNiveauxPrixApplicablesSiNecessaire(demande, result);

            MiseAJourNiveauPrixParDefautSiNecessaire(demande, result);

            MiseAJourNiveauxPrixEnCoursDepuisNiveauPrixParDefautSiNecessaire(demande, result);

            MiseAJourTableauNiveauPrixVenteSiNecessaire(demande, result);

            // Runs after the sale tranche table is refreshed, because the minimum rate can come
            // from that table's last entry.
            MiseAJourTauxMinimumSiNecessaire(demande, result);

            // The current rate type may switch to the typed rate's type, which the grid builder
            // can read.
            MiseAJourTypeTauxCourantSiNecessaire(demande, result);

            // Le calcul de la grille de taux a besoin du positionnement des niveaux de prix
            MiseAJourGrilleTauxSiNecessaire(demande, result);
        }

        /// <summary>
        /// Runs on every pass, not only after a policy change, because GetContratAjustement reads
        /// the request as it is now.
        /// </summary>
        private void MiseAJourContratAjustementSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            // Dans le cas où la politique prix et/ou la limite a changé alors il faut mettre à jour le contrat ajustement
            string contratAjustement = demande.MetaDonneesPolitiquePrix.AContratAjustement
                ? demande.MetaDonneesPolitiquePrix.ContratAjustement.IdContratAjustementPlus
                : null;
            ContratAjustementPlus newContratAjustement = _piloteContratAjustement.GetContratAjustement(demande);
            string contratAjustementIdAUtiliser = newContratAjustement?.IdContratAjustementPlus;

            // string.Equals also treats two nulls as equal, so a request that had and still has no
            // contract records no change.
            if (!string.Equals(contratAjustement, contratAjustementIdAUtiliser))
            {
                // Il n'y a plus de gestion d'une duree contrat pour un contrat ajustement depuis le backend, les dates sont saisies par l'utilisateur
                // La gestion d'une date trouvée depuis le backend est donc abandonnée
                demande.MetaDonneesPolitiquePrix.ContratAjustement = newContratAjustement;
                result.AddPropertyChange(d => d.MetaDonneesPolitiquePrix.ContratAjustement);
            }

            // First holds the TTC amount and Second the HT amount; either can be null and is
            // stored as such.
            Pair<double?, double?> montants = _piloteContratAjustement.GetMontantAjustement(demande);
            double? montantAjustementTTC = montants.First;
            double? montantAjustementHt = montants.Second;
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesPolitiquePrix.MontantContratAjustementTTC, demande, montantAjustementTTC);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesPolitiquePrix.MontantContratAjustementHT, demande, montantAjustementHt);

            _logger.Debug(m => m("Après la recherche du contrat d'ajustement, le contrat trouvé est le {0}: les valeurs d'ajustement sont {1}€ HT / {2}€TTC.", 
                contratAjustementIdAUtiliser ?? "<null>",
                montantAjustementHt.HasValue ? montantAjustementHt.ToString() : "<null>",
                montantAjustementTTC.HasValue ? montantAjustementTTC.ToString() : "<null>"));
        }

        /// <summary>
        /// DureeContext follows the last duration the user changed, desired duration first, then
        /// tariff duration, and is finally raised to the applicable limit's minimum.
        /// </summary>
        private void MiseAJourDureeContextSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            // Si la durée souhaitée change
            if (_tester.AChangeDureeSouhaitee(result))
            {
                // A cleared desired duration sets the context to 0.
                result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesPolitiquePrix.DureeContext, demande, demande.DureeSouhaitee.GetValueOrDefault(0));
            }

            // Si la durée du tarif change
            if (_tester.AChangeDureeTarif(result))
            {
                // Unlike the desired duration, a cleared tariff duration leaves the context
                // unchanged.
                if (demande.Tarif.Duree.HasValue)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesPolitiquePrix.DureeContext, demande, demande.Tarif.Duree.Value);
                }
            }

            /* MiseAJourDureeContextSiNecessaire
             * DureeContext = Max(DureeMini  , DureeContext)
             */
            if (demande.MetaDonneesPolitiquePrix.ALimiteConditionsApplicable)
                if (demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.DureeMini != null &&
                    demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.DureeMini.Value >
                    demande.MetaDonneesPolitiquePrix.DureeContext)
                    result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesPolitiquePrix.DureeContext, demande,
                        demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.DureeMini.Value);
        }

        /// <summary>
        /// The file fee depends on the current policy, financial product code, TTC amount and
        /// desired duration; without a policy the fee and its spreading bounds are cleared.
        /// </summary>
        private void MiseAJourFraisDossierSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            // An empty code is passed when the tariff has no financial product.
            string produitFinancierCode = demande.Tarif.ProduitFinancier != null ? demande.Tarif.ProduitFinancier.Code : string.Empty;

            // Without a current policy there is no file fee.
            var politiquePrixFraisDossier = demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours?.GetPolitiquePrixFraisDossier(produitFinancierCode, demande.Tarif.MontantValeurPreteeTTC, demande.DureeSouhaitee);

            bool changementFraisDossier;
            if (politiquePrixFraisDossier == null)
            {
                // A change is counted only if a fee was set before.
                changementFraisDossier = !demande.MetaDonneesPolitiquePrix.FraisDossier.EqualsExtension(null);
                demande.MetaDonneesPolitiquePrix.FraisDossier = null;
                demande.MetaDonneesPolitiquePrix.FraisDossierEtalementMin = 0;
                demande.MetaDonneesPolitiquePrix.FraisDossierEtalementMax = 0;
            }
            else
            {
                // Compared before overwriting so the change flag reflects the previous fee.
                changementFraisDossier = !politiquePrixFraisDossier.FraisDossier.EqualsExtension(demande.MetaDonneesPolitiquePrix
                    .FraisDossier);

                // These fields are written directly; only FraisDossier itself is reported in
                // result.
                demande.MetaDonneesPolitiquePrix.FraisDossier = politiquePrixFraisDossier.FraisDossier;
                demande.MetaDonneesPolitiquePrix.FraisDossierEtalementMin = politiquePrixFraisDossier.FraisDossier.NombreDureeDefautEtalement;
                demande.MetaDonneesPolitiquePrix.FraisDossierEtalementMax = politiquePrixFraisDossier.FraisDossier.NombreDureeMaxEtalement;
                demande.MetaDonneesPolitiquePrix.FraisDossierDureeMin = politiquePrixFraisDossier.DureeMini;
                demande.MetaDonneesPolitiquePrix.FraisDossierDureeMax = politiquePrixFraisDossier.DureeMaxi;
            }

            // The fee is reported when it changed or when the policy changed, even if the fee is
            // identical.
            if (!changementFraisDossier && !_tester.AChangePolitiquePrixEnCours(result))
            {
                return;
            }

            if (politiquePrixFraisDossier != null)
            {
                _logger.DebugFormat("Nouveau Frais de dossier: '{0}' Taux:'{1}'", politiquePrixFraisDossier.Code, politiquePrixFraisDossier.FraisDossier.TauxFrais);
            }

            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrix.FraisDossier);
        }

        /// <summary>
        /// Rebuilds the rate grid and replaces it only when its tranches differ, so an identical
        /// grid records no change.
        /// </summary>
        private void MiseAJourGrilleTauxSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            List<ITrancheGrilleTaux> grilleDeTaux = _grilleTauxBuilder.GetGrilleDeTaux(demande);

            if (demande.MetaDonneesPolitiquePrix.GrilleDeTaux.ListEquals(grilleDeTaux))
            {
                return;
            }

            demande.MetaDonneesPolitiquePrix.GrilleDeTaux = grilleDeTaux;
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrix.GrilleDeTaux);
        }

        /// <summary>
        /// Si le changement de limite applicable a impacté la sélection de l'utilisateur alors on rédefinit mais on retourne true
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private bool MiseAJourLimiteApplicableSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            // Can be null; the finder is still called with it.
            PolitiquePrix politiquePrix = demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours;

            LimiteConditions limiteApplicable = _limiteConditionsFinder.GetLimiteApplicable(politiquePrix, demande);

            // The comparison also covers null: going from no limit to a limit, or back, counts as
            // a change.
            if (demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.EqualsExtension(limiteApplicable))
            {
                return false;
            }

            // Stored even when the new limit is null, after which ALimiteConditionsApplicable
            // makes MiseAJourCalculsSiNecessaire stop early.
            demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable = limiteApplicable;
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrix.LimiteConditionsApplicable);
            return true;
        }

        /// <summary>
        /// Recorded only when the default level differs, through
        /// ChangePropertyWithNotificationIfNecessary.
        /// </summary>
        private void MiseAJourNiveauPrixParDefautSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            INiveauPrix niveauPrixParDefaut = _piloteNiveauPrix.GetNiveauPrixParDefaut(demande);

            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesPolitiquePrix.NiveauPrixParDefaut, demande, niveauPrixParDefaut);
        }

        /// <summary>
        /// Map from price level code to whether that level is usable with the current policy;
        /// replaced only when its content differs.
        /// </summary>
        private void MiseAJourNiveauxPrixApplicablesSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            IDictionary<string, bool> niveauxPrixApplicables = _piloteNiveauPrix.GetNiveauxPrixApplicables(demande);
            if (demande.MetaDonneesPolitiquePrix.NiveauxPrixApplicables.DictionaryEquals(niveauxPrixApplicables))
            {
                return;
            }

            demande.MetaDonneesPolitiquePrix.NiveauxPrixApplicables = niveauxPrixApplicables;
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrix.NiveauxPrixApplicables);
        }

        /// <summary>
        /// Keeps the tariff's price level when it is still applicable, otherwise falls back to the
        /// default level, which may be null.
        /// </summary>
        private static void MiseAJourNiveauxPrixEnCoursDepuisNiveauPrixParDefautSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            if (demande.Tarif.NiveauPrix == null)
                return;

            INiveauPrix niveauPrixCourant = demande.Tarif.NiveauPrix;

            // The current level's code must be a key of NiveauxPrixApplicables, because the
            // indexer is read directly.
            if (demande.MetaDonneesPolitiquePrix.NiveauxPrixApplicables[niveauPrixCourant.Code])
                return;

            niveauPrixCourant = demande.MetaDonneesPolitiquePrix.NiveauPrixParDefaut;

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.NiveauPrix, demande, niveauPrixCourant);
        }

        /// <summary>
        /// Chooses the price level that matches the rate the engine produced, for products other
        /// than the three AtoutMaintenance and LoaPlus kinds.
        /// </summary>
        private void MiseAJourNiveauxPrixEnCoursDepuisTauxTarifSiNecessaire(IDemande demande, PropertyChangerResult result)
        {

            if (_referentielRepository.ProduitCommercialRepository.EstAtoutMaintenancePrioris(demande.Tarif.ProduitCommercial.Code))
                return;

            if (_referentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial.Code))
                return;

            if (_referentielRepository.ProduitCommercialRepository.EstLoaPlus(demande.Tarif.ProduitCommercial.Code))
                return;

            // Stays 0 when the rate type is none of TICA, TEG or TAEG, or when there is no type.
            double? tauxTarifActuel = 0;
            ITypeTaux typeTaux = demande.MetaDonneesPolitiquePrix.TypeTauxPolitiquePrixEnCours;

            // A positive ER markup selects the barème variant of each rate instead of the plain
            // one.
            var baremeEtRevient = (demande.Tarif.TauxMajorationER != null && demande.Tarif.TauxMajorationER > 0);

            if (_referentielRepository.TypesTaux.EstTICA(typeTaux))
            {
                tauxTarifActuel = baremeEtRevient ? demande.Tarif.TauxTICABareme : demande.Tarif.TauxTICA;
            }
            else if (_referentielRepository.TypesTaux.EstTEG(typeTaux))
            {
                tauxTarifActuel = baremeEtRevient ? demande.Tarif.TauxTEGBareme : demande.Tarif.TauxTEG;
            }
            else if (_referentielRepository.TypesTaux.EstTAEG(typeTaux))
            {
                tauxTarifActuel = baremeEtRevient ? demande.Tarif.TauxTAEGBareme : demande.Tarif.TauxTAEG;
            }

            // Example: type TEG with no markup passes Tarif.TauxTEG; with a markup of 0.5 it
            // passes Tarif.TauxTEGBareme.
            var niveauPrix = _piloteNiveauPrix.GetNiveauPrixDepuisTauxTarif(demande, tauxTarifActuel);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.NiveauPrix, demande, niveauPrix);
        }

        /// <summary>
        /// Returns true only when a policy-changing criterion was edited and the policy chosen
        /// differs from the current one; in that case the new policy is fully applied.
        /// </summary>
        private bool MiseAJourPolitiquePrixEnCoursSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            if (!_tester.AChangeCritereChangementPolitiquePrix(result, demande))
                return false;

            PolitiquePrix politiquePrixAAppliquer = null;

            // S'il y'a forcage on prend dans la liste sinon on prend la politique possible indiqué
            if (_tester.AChangeCritereForcagePolitiquePrix(result) ||
                !string.IsNullOrEmpty(demande.PolitiquePrixPossibleCode))
            {
                politiquePrixAAppliquer =
                    demande.MetaDonneesPolitiquePrix.PolitiquesPrix.GetPolitiquePrix(demande.PolitiquePrixPossibleCode);
            }

            // Si la politique prix n'est plus possible ou n'est pas spécifié alors on recherche la politique prix applicable.
            if (!PeutAppliquerPolitiquePrix(politiquePrixAAppliquer, demande))
            {
                // Clearing the code keeps later passes from retrying a policy that no longer
                // qualifies.
                demande.PolitiquePrixPossibleCode = null;
                politiquePrixAAppliquer = _politiquePrixFinder.GetPolitiquePrixApplicable(demande);
            }

            // Reapplying the same policy is skipped so no change is recorded.
            if (demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.EqualsExtension(politiquePrixAAppliquer))
            {
                return false;
            }

            DefinitPolitiquePrixEnCours(politiquePrixAAppliquer, demande, result);

            return true;
        }

        /// <summary>
        /// Replaced and reported on every call without comparing, unlike the neighbouring level
        /// steps.
        /// </summary>
        private void MiseAJourPolitiquePrixNiveauPrixSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            demande.MetaDonneesPolitiquePrix.ListPolitiquePrixNiveauPrix = _piloteNiveauPrix.GetPolitiquePrixNiveauPrix(demande);
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrix.ListPolitiquePrixNiveauPrix);
        }

        /// <summary>
        /// Rebuilt and reported on every call; it uses the request's final values, which is why the
        /// entry points call it near the end.
        /// </summary>
        private void MiseAJourPolitiquesPrixPossiblesSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            List<IPolitiquePrixPossible> politiquesPrixPossibles = GetPolitiquesPrixPossibles(demande);
            demande.MetaDonneesPolitiquePrix.ListPolitiquePrixPossible = politiquesPrixPossibles;
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrix.ListPolitiquePrixPossible);

            if (!politiquesPrixPossibles.IsNullOrEmpty())
                _logger.Debug(m =>
                    m("Les {0} politiques prix possibles pour la demande sont les suivantes: {1}", politiquesPrixPossibles.Count,
                        string.Join(", ", politiquesPrixPossibles.Select(p => "'" + p.IdPolitiquePrix + "'").ToArray())));
            else
                _logger.Debug(m =>
                        m("Il n'y a aucune politique prix possible pour la demande"));
        }

        /// <summary>
        /// Keeps the current financing product when both the policy's manager and the request's
        /// referential manager authorise it; otherwise the finder picks replacement values for six
        /// tariff properties.
        /// </summary>
        private void MiseAJourProduitFinancementEnCoursSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            IProduitFinancement produitFinancementActuel = demande.Tarif.ProduitFinancement;
            if (demande.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager.EstProduitFinancementAutorise(produitFinancementActuel) && demande.ReferentielDemande.ProduitFinancementAutorisationManager.EstProduitFinancementAutorise(produitFinancementActuel)) return; // pas de changement
            ProduitFinancementFinder.ProduitFinancementFinderResultat result1 = _produitFinancementFinder.DetermineValeurs(demande);
            // Each property is reported only if its value actually changes.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.ProduitFinancement, demande, result1.ProduitFinancement);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TypeFinancement, demande, result1.TypeFinancement);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.ProduitCommercial, demande, result1.ProduitCommercial);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.ProduitFinancier, demande, result1.ProduitFinancier);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TypeEngagementReprise, demande, result1.TypeEngagementReprise);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.StructureFinanciere, demande, result1.StructureFinanciere);

            // P21-6986 : forcer la synchro du montant Option Achat avec montant dépot de garanti si c'est une demande en crédit
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMontantOptionAchat.SynchroniseMontantOptionAchatAvecMontantDepotGarantie, demande, true);
        }

        /// <summary>
        /// Recomputes the authorisation map; the manager's return value tells whether the stored
        /// authorisations changed, and only then is a change reported.
        /// </summary>
        private void MiseAJourProduitsFinancementAutorisesParLimitesSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            IDictionary<IProduitFinancement, bool> produitsFinancementPossibles = GetProduitsFinancementPossibles(demande);

            // on met a jour que si les produits financements ont changés
            if (!demande.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager.DefinitProduitsFinancementAutorisation(produitsFinancementPossibles)) return;
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager);
        }

        /// <summary>
        /// Sale tranches keyed by level code; replaced only when the content differs.
        /// </summary>
        private void MiseAJourTableauNiveauPrixVenteSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            Dictionary<string, ITrancheNiveauPrix> tableauNiveauPrixVenteToSet = _piloteNiveauPrix.GetTranchesNiveauPrix(demande);

            if (demande.MetaDonneesPolitiquePrix.TableauNiveauPrixVente.DictionaryEquals(tableauNiveauPrixVenteToSet))
                return;

            demande.MetaDonneesPolitiquePrix.TableauNiveauPrixVente = tableauNiveauPrixVenteToSet;
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrix.TableauNiveauPrixVente);
        }

        /// <summary>
        /// Minimum rate: the policy's TauxMini, or 0 without a policy, overridden by a positive
        /// TauxMin from the sale tranche table, then forced to 0 for AtoutMaintenance,
        /// AtoutMaintenancePrioris and LoaPlus products.
        /// </summary>
        private void MiseAJourTauxMinimumSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            // Le taux minimum est d'abord celui de la politique prix
            double tauxMini = demande.MetaDonneesPolitiquePrix.APolitiquePrixEnCours ? demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.TauxMini : 0;

            // S'il existe un tableau de vente niveau prix, le minimum du niveau prix le plus bas est prioritaire
            if (demande.MetaDonneesPolitiquePrix.TableauNiveauPrixVente != null &&
                demande.MetaDonneesPolitiquePrix.TableauNiveauPrixVente.Count > 0)
            {
                // Takes the last entry the dictionary enumerates.
                ITrancheNiveauPrix niveauPrixVenteBasMin = demande.MetaDonneesPolitiquePrix.TableauNiveauPrixVente.Values.LastOrDefault();

                // Example: policy minimum 2.5 and last tranche minimum 3.1 give 3.1; a last
                // tranche minimum of 0 leaves 2.5.
                if (niveauPrixVenteBasMin != null &&
                    niveauPrixVenteBasMin.TauxMin > 0)
                {
                    tauxMini = niveauPrixVenteBasMin.TauxMin;
                }
            }

            if (_referentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial.Code) ||
                _referentielRepository.ProduitCommercialRepository.EstAtoutMaintenancePrioris(demande.Tarif.ProduitCommercial.Code) ||
                _referentielRepository.ProduitCommercialRepository.EstLoaPlus(demande.Tarif.ProduitCommercial.Code))
            {
                tauxMini = 0;
            }

            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesPolitiquePrix.TauxMini, demande, tauxMini);
        }

        /// <summary>
        /// Clears all three typed rates and the typed rate code so a newly chosen policy does not
        /// inherit a rate typed under the previous one.
        /// </summary>
        private static void MiseAJourTauxSaisiParDefautSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTEGSaisi, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTAEGSaisi, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTICASaisi, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxSaisiCode, demande, null);
        }

        /// <summary>
        /// In target rate mode, copies the barème rate of the current type into the matching typed
        /// rate and clears the other two; returns whether that copied rate changed.
        /// </summary>
        private bool MiseAJourTauxSaisiSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            // Without target rate mode nothing is touched and no recalculation is requested.
            if (!demande.MetaDonneesMoteurFinancier.TauxCible)
                return false;

            ITypeTaux typeTaux = demande.MetaDonneesPolitiquePrix.TypeTauxPolitiquePrixEnCours;

            if (_referentielRepository.TypesTaux.EstTICA(typeTaux))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTEGSaisi, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTAEGSaisi, demande, null);
                return result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTICASaisi, demande, demande.Tarif.TauxTICABareme);
            }
            else if (_referentielRepository.TypesTaux.EstTEG(typeTaux))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTICASaisi, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTAEGSaisi, demande, null);
                return result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTEGSaisi, demande, demande.Tarif.TauxTEGBareme);
            }
            else if (_referentielRepository.TypesTaux.EstTAEG(typeTaux))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTEGSaisi, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTICASaisi, demande, null);
                return result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTAEGSaisi, demande, demande.Tarif.TauxTAEGBareme);
            }

            // Reached when there is no rate type or it is none of TICA, TEG or TAEG.
            return false;
        }

        /// <summary>
        /// The usury rate is recomputed when a usury criterion changed or when the caller forces
        /// it.
        /// </summary>
        private void MiseAJourTauxUsureSiNecessaire(IDemande demande, PropertyChangerResult result, bool forceMiseAJour)
        {
            if (!_tester.AChangeCritereTauxUsure(result) && !forceMiseAJour)
                return;

            // Without a policy rate type TEG is used, so the bracket rate is kept as is, without
            // the TAEG conversion.
            ITypeTaux typeTaux = demande.MetaDonneesPolitiquePrix.TypeTauxPolitiquePrixEnCours ??
                                 _referentielRepository.TypesTaux.TEG;
            var taux = GetTauxUsure(demande, typeTaux);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesPolitiquePrix.TauxUsure, demande, taux);
        }

        /// <summary>
        /// le type taux pourrait changer en fonction du tarif cible qui peut etre alimenté depuis la regle BRMS RegleIntegrationAlimenterTarifCible
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="result"></param>
        private void MiseAJourTypeTauxCourantSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            // A typed rate's own type wins over the policy's type; otherwise the policy's type,
            // possibly null, is kept.
            ITypeTaux typeTaux = demande.MetaDonneesPolitiquePrix.TypeTauxPolitiquePrixEnCours;
            TauxParserResult tauxSaisi;
            if (_tauxParser.TryGetTauxSaisi(demande, out tauxSaisi))
            {
                typeTaux = tauxSaisi.TypeTaux; 
            }
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesPolitiquePrix.TypeTauxCourant, demande, typeTaux);
        }

        /// <summary>
        /// Il n'est plus possible d'appliquer la politique prix lorsque l'on change l'objet "Demande" comme par exemple lors d'une sélection d'un objet à partir
        /// d'un liste. C'est pourquoi nous devons faire ce check après avoir changer l'objet "Demande".
        /// </summary>
        /// <param name="politiquePrix"></param>
        /// <param name="demande"></param>
        /// <returns></returns>
        private bool PeutAppliquerPolitiquePrix(PolitiquePrix politiquePrix, IDemande demande)
        {
            // A null policy never applies, which sends callers to the finder for a replacement.
            if (politiquePrix == null)
                return false;

            // Si le maintient des pol prix est demandé (via doitChargerPolitiquePrixPossible) et que le status autorise chargerPolitiquePrix (statut >=TransfereEnAgence)
            bool chargerPolitiquePrix = demande.MetaDonneesPolitiquePrix.DoitChargerPolitiquePrixPossible &&
                          _referentielRepository.Statuts.EstTransfereEnAgenceOuPlus(demande.Statut);

            // Same filter choice as in GetPolitiquesPrixPossibles, so both checks judge a policy
            // the same way.
            IPolitiqueFiltre[] allPolitiqueFiltres = _politiquePrixFinder.GetPolitiqueFiltres(chargerPolitiquePrix);

            // The loader returns only this policy, fetched from the request's container by id, so
            // the finder judges it alone.
            List<PolitiquePrix> politiquesPrixApplicables = _politiquePrixFinder.GetPolitiquesPrixApplicables(demande,
                c => new List<PolitiquePrix> {c.GetPolitiquePrix(politiquePrix.IdPolitiquePrix)}, allPolitiqueFiltres);

            // Anything other than exactly one result, including an empty or null list, means the
            // policy is rejected.
            if (politiquesPrixApplicables == null || politiquesPrixApplicables.Count != 1)
            {
                return false;
            }

            // The single result must equal the policy passed in, so a container entry with the
            // same id but a different value is rejected.
            return politiquePrix.EqualsExtension(politiquesPrixApplicables[0]);
        }
    }
}
