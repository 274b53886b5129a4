/*
 * Drives the level-3 tarification engine (TL3Tarification) for a request: it creates it, reloads
 * it when editing, modifies it or removes it, and keeps the request's file-fee data and financing
 * data in line with it. ModifierTarification is the main entry point: it syncs file fees from the
 * pricing policy, asks the validator whether to remove, create or modify the tarification, and
 * then runs the chosen path. ObtenirTarificationMoteurFinancierEnModification rebuilds the engine
 * from the stored conversion data through TL3Loader. Requests flagged EstAffaireVrAsynchrone take
 * the two-pass VR methods, which may call GestionCalculTarifAvecMontantAReintegrerPourVrAsync.
 * Most engine changes go through IMoteurTarificationService.ExecuteMoteurTarificationAction, and
 * every path ends with a financing update through IFinancementService, often followed by the
 * TarificationChanged event.
 */
using System;
using Pribenia.Tortetec.Financier;
using Pribenia.Tortetec.Tarification;
using Pribenia.Tortetec.Tarification.Tarification;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
    /// <summary>
    /// Service pilote du moteur financier.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service)]
    public class PiloteMoteurFinancier
    {
        /// <summary>
        /// Service logger.
        /// </summary>
        private readonly ILog _logger;

        /// <summary>
        /// Service d'arrondissement
        /// </summary>
        private readonly Arrondisseur _arrondisseur;

        /// <summary>
        /// Service de manipulation du référentiel.
        /// </summary>
        private readonly IReferentielRepository _referentielRepository;

        /// <summary>
        /// Service taxe calculateur.
        /// </summary>
        private readonly TaxeCalculateur _taxeCalculateur;

        /// <summary>
        /// L'instance de <see cref="IMoteurTarificationService"/> injectée dans l'instance de <see cref="PiloteMoteurFinancier"/>.
        /// </summary>
        private readonly IMoteurTarificationService _moteurTarificationService;

        /// <summary>
        /// L'instance de <see cref="IMoteurFinancierValidateur"/> injectée dans l'instance de <see cref="PiloteMoteurFinancier"/>.
        /// </summary>
        private readonly IMoteurFinancierValidateur _moteurFinancierValidateur;

        /// <summary>
        /// L'instance de <see cref="IFinancementService"/> injectée dans l'instance de <see cref="PiloteMoteurFinancier"/>.
        /// </summary>
        private readonly IFinancementService _financementService;

        /// <summary>
        /// L'instance de <see cref="IPalierService"/> injectée dans l'instance de <see cref="PiloteMoteurFinancier"/>.
        /// </summary>
        private readonly IPalierService _palierService;

        /// <summary>
        /// Registered as a singleton, so every field is shared by all callers and only holds
        /// injected services. No per-request state lives in the instance; all state sits on the
        /// request and its metadata manipulator.
        /// </summary>
        public PiloteMoteurFinancier(
            IReferentielRepository referentielRepository,
            TaxeCalculateur taxeCalculateur,
            Arrondisseur arrondisseur,
            IMoteurTarificationService moteurTarificationService,
            ICommonLoggerFactory commonLoggerFactory,
            IMoteurFinancierValidateur moteurFinancierValidateur,
            IFinancementService financementService,
            IPalierService palierService)
        {
            // Each dependency is checked when the object is built, so a missing registration fails
            // here and not later in the middle of a calculation.
            _referentielRepository = referentielRepository ?? throw new ArgumentNullException(nameof(referentielRepository));
            _taxeCalculateur = taxeCalculateur ?? throw new ArgumentNullException(nameof(taxeCalculateur));
            _arrondisseur = arrondisseur ?? throw new ArgumentNullException(nameof(arrondisseur));
            _moteurTarificationService = moteurTarificationService ?? throw new ArgumentNullException(nameof(moteurTarificationService));
            _moteurFinancierValidateur = moteurFinancierValidateur ?? throw new ArgumentNullException(nameof(moteurFinancierValidateur));
            _financementService = financementService ?? throw new ArgumentNullException(nameof(financementService));
            _palierService = palierService ?? throw new ArgumentNullException(nameof(palierService));

            // The logger factory is only used to build the logger and is not kept, so it is
            // checked on its own instead of through a field assignment.
            if (commonLoggerFactory == null)
            {
                throw new ArgumentNullException(nameof(commonLoggerFactory));
            }

            // The logger is typed on this class, so trace and debug output from every method below
            // comes under this category.
            _logger = commonLoggerFactory.Create<PiloteMoteurFinancier>();
        }

        
        /// <summary>
        /// Calcule le financement d'un contrat de Véhicule Reprise avec Montant à Réintégrer.
        /// </summary>
        /// <param name="demande"><see cref="IDemande"/> Demande à traiter.</param>
        /// <param name="metaDonneesManipulateur">Manipulateurs.</param>
        /// <param name="result">Evènements.</param>
        /// <param name="loyerSynchrone">Le premier loyer sans tenir compte du financement des hausses du VR.</param>
        /// <param name="montantPremierLoyer">Valeur du montant du premier loyer.</param>
        public void GestionCalculTarifAvecMontantAReintegrerPourVrAsync(
            IDemande demande
            , IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur
            , PropertyChangerResult result
            , double loyerSynchrone
            , double montantPremierLoyer)
        {
            // First pass: palier 0 is set through SetDonneePalier with PremierLoyer and Montant,
            // and the tarification service runs it on the engine. The amount read from Paliers[0]
            // just after this reflects that recomputation, not the synchronous rent passed in.
            _moteurTarificationService.ExecuteMoteurTarificationAction(
                demande,
                metaDonneesManipulateur,
                () => metaDonneesManipulateur.MoteurFinancierTarification.SetDonneePalier(0, EDonneePalier.PremierLoyer, 0, 0, EDonneePalier.Montant),
                true);
            
            // calcul du différentiel.
            var montantaReintegrer = Math.Abs(metaDonneesManipulateur.MoteurFinancierTarification.Paliers[0].GetMontant() - loyerSynchrone);

            // Second pass: palier 0 goes back to the loyerSynchrone amount, with Duree as the
            // other data kind. The gap worked out above is therefore not left in the palier; it is
            // handed to the financing service on the next line. Example: first pass gives 450,
            // loyerSynchrone is 420, so the gap is 30 and palier 0 returns to 420.
            _moteurTarificationService.ExecuteMoteurTarificationAction(
                demande,
                metaDonneesManipulateur,
                () => metaDonneesManipulateur.MoteurFinancierTarification.SetDonneePalier(0, EDonneePalier.Montant, loyerSynchrone, 0, EDonneePalier.Duree),
                true);
                
            // This is the only call in the class that passes a non-zero amount to reintegrate and
            // a first-rent value to the financing update. Every other call passes 0 for both.
            _financementService.MettreAJourDonneesDeFinancement(demande, metaDonneesManipulateur, result, montantaReintegrer, montantPremierLoyer);
        }

        
        /// <summary>
        /// Pilote de moteur financier pour l'affaire Vehicule Reprise asynchrone en modification.
        /// </summary>
        /// <param name="demande">Demande courante.</param>
        /// <param name="metaDonneesManipulateur">Wrapper métadonnées du moteur financiers.</param>
        /// <param name="result">Result.</param>
        /// <param name="tl3ControlProgressif">Données du control progressif.</param>
        /// <param name="valeurReprise">Valeur du montant de la reprise.</param>
        /// <param name="majTarif">Action pour la mise à jour des taux.</param>
        /// <param name="tauxMajorationEr">Taux de majoration des EMM.</param>
        /// <param name="montantPremierLoyer">Valeur du montant du premier loyer.</param>
        public void CalculsPourAffaireVrAsynchroneEnModification(
            IDemande demande
            , IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur
            , PropertyChangerResult result
            , TL3ControlProgressif tl3ControlProgressif
            , double valeurReprise
            , Action<ITarif> majTarif
            , double tauxMajorationEr
            , double montantPremierLoyer)
        {
            // Runs before anything is read from the engine. Control is switched back on and
            // progressive control is set up from the given data, so the first-rent amount read
            // later comes from a controlled tarification.
            _moteurTarificationService.ExecuteMoteurTarificationAction(
                demande,
                metaDonneesManipulateur,
                () =>
                {
                    // NePasControler must be false before InitControleProgressif runs; the two
                    // steps are kept in this order inside a single engine action.
                    metaDonneesManipulateur.MoteurFinancierTarification.NePasControler = false;
                    metaDonneesManipulateur.MoteurFinancierTarification.InitControleProgressif(tl3ControlProgressif);
                },
                true);
            // First financing refresh, with zero amounts. It happens before majTarif, so the rate
            // copy made by the callback sees the financing data produced by this pass.
            _financementService.MettreAJourDonneesDeFinancement(demande, metaDonneesManipulateur, result, 0D, 0D);

            // Mise à jour des informations du tarif.
            majTarif.Invoke(demande.Tarif);

            // 2- Passage en mt premier loyer pour récupérer le premier loyer sans tenir compte du financement de la hausse.
            var loyerSynchrone = metaDonneesManipulateur.MoteurFinancierTarification.Paliers[0].GetMontant();
            // Ajout du taux de majoration (non visible) à la valeur de rachat, sans l'appliquer.
            metaDonneesManipulateur.MoteurFinancierTarification.Demande.MtValeurRachat = valeurReprise + (valeurReprise * (tauxMajorationEr / 100D));
            // AMontantAReintegrer is set in ModifierTarification from the commercial product
            // checks. When it is true, the two-pass palier recalculation runs and the gap is
            // passed to the financing service. When it is false, palier 0 is only reset to the
            // synchronous rent.
            if (demande.Tarif.AMontantAReintegrer)
            {
                // By this point MtValeurRachat already includes the markup, so the first pass
                // inside this call works on the marked-up buyback value.
                GestionCalculTarifAvecMontantAReintegrerPourVrAsync(
                    demande
                    , metaDonneesManipulateur
                    , result
                    , loyerSynchrone
                    , montantPremierLoyer);
            }
            else
            {
                // Mise à jour des données du financement pour les API après le premier pilotage.
                _financementService.MettreAJourDonneesDeFinancement(demande, metaDonneesManipulateur, result, 0, 0);
                // The financing update above runs before palier 0 is set back to loyerSynchrone,
                // so the API data is taken from the state after the markup, not from the reset
                // palier.
                _moteurTarificationService.ExecuteMoteurTarificationAction(
                    demande,
                    metaDonneesManipulateur,
                    () => metaDonneesManipulateur.MoteurFinancierTarification.SetDonneePalier(0, EDonneePalier.Montant, loyerSynchrone, 0, EDonneePalier.Duree),
                    true);
            }
        }
        
        /// <summary>
        /// Pilote de moteur financier pour l'affaire Vehicule Reprise asynchrone en création.
        /// </summary>
        /// <param name="demande">Demande courante.</param>
        /// <param name="metaDonneesManipulateur">Wrapper métadonnées du moteur financiers.</param>
        /// <param name="result">Result.</param>
        /// <param name="typeApproche">Type de l'approche.</param>
        /// <param name="value">Donnée de l'approche.</param>
        /// <param name="miseAjourTauxBareme">Action mise à jour des taux.</param>
        public void CalculsPourAffaireVrAsynchroneEnCreation(
            IDemande demande
            , IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur
            , PropertyChangerResult result
            , ETypeApproche typeApproche
            , object value
            , Action<ITarif> miseAjourTauxBareme
            )
        {
            // The boolean result of TryGetValue is not checked. The rate used further down is
            // whatever the out parameter holds after the call.
            _referentielRepository.ParametreContainer.TauxMajorationER.TryGetValue(out double tauxMajorationEr);

            // On met le montant de la demande dans le MontantRepriseHT
            var montantRepriseHT = demande.Tarif.MontantRepriseHT ?? 0;
            // The tarification is created with the raw buyback amount. The markup is only added
            // after creation, in the else branch below. Example: MontantRepriseHT null gives 0
            // here.
            metaDonneesManipulateur.MoteurFinancierTarification.Demande.MtValeurRachat = montantRepriseHT;

            // Creation and the setup of progressive control happen in a single engine action. Its
            // boolean result picks the branch below, and a true result leads to removing the
            // tarification.
            var creationOk = _moteurTarificationService.ExecuteMoteurTarificationAction(
            demande,
            metaDonneesManipulateur,
            () =>
            {
                // The approach type and its value come from the caller (ToETypeApproche and
                // GetValueByTypeApprocheFinancement in ModifierTarification).
                metaDonneesManipulateur.MoteurFinancierTarification.CreerTarification(typeApproche, value);
                // The progressive-control data is rebuilt from the request inside the action, so
                // it matches the request as it is at creation time.
                var tl3ControlProgressif = demande.ToTL3ControlProgressif();

                // Progressive control is set up on the newly created tarification, inside the same
                // action as the creation.
                metaDonneesManipulateur.MoteurFinancierTarification.InitControleProgressif(tl3ControlProgressif);
            },
            true);

            // Captured right after creation, before the markup is applied to the buyback value. It
            // is the first-rent value later passed to
            // GestionCalculTarifAvecMontantAReintegrerPourVrAsync.
            var montantPremierLoyerSansMajoration = metaDonneesManipulateur.MoteurFinancierTarification.Demande.MtPremierLoyer;

            // The financing data is refreshed before the rate callback runs, so the rates copied
            // to the scale fields come from the newly created tarification.
            _financementService.MettreAJourDonneesDeFinancement(demande, metaDonneesManipulateur, result, 0D, 0D);

            // In ModifierTarification this callback copies TEG, TAEG, TICA and the periodic rate
            // into their Bareme fields and stores the markup rate.
            miseAjourTauxBareme.Invoke(demande.Tarif);

            // When the action returns true, the tarification is removed without clearing the
            // engine errors and warnings, so those messages stay on the request.
            if (creationOk)
            {
                // The removal below passes false for clearing, which is why the engine errors and
                // warnings raised during creation remain visible.
                _logger.Trace("Suppression de la tarification de niveau 3 sur la demande: elle est en erreur suite à la création.");
                // SupprimeMoteurFinancierTarification already refreshes the financing data once;
                // the call after it refreshes it a second time.
                SupprimeMoteurFinancierTarification(metaDonneesManipulateur, demande, result, false);

                // Mise à jour des données du financement pour les API après création de la TL3 sur la demande courante.
                _financementService.MettreAJourDonneesDeFinancement(demande, metaDonneesManipulateur, result, 0D, 0D);

            }
            else
            {
                // 2- Passage en mt premier loyer pour récupérer le premier loyer sans tenir compte du financement de la hausse.
                var loyerSynchrone = metaDonneesManipulateur.MoteurFinancierTarification.Paliers[0].GetMontant();

                // Ajout du taux de majoration (non visible) à la valeur de rachat, sans l'appliquer.
                metaDonneesManipulateur.MoteurFinancierTarification.Demande.MtValeurRachat = montantRepriseHT + (montantRepriseHT * (tauxMajorationEr / 100D));
                // The same choice as in the modification path. The markup was added just above, so
                // both branches work on the marked-up buyback value.
                if (demande.Tarif.AMontantAReintegrer)
                {
                    // The first rent captured before the markup is passed here, not a value read
                    // after the markup was applied.
                    GestionCalculTarifAvecMontantAReintegrerPourVrAsync(
                        demande
                        , metaDonneesManipulateur
                        , result
                        , loyerSynchrone
                        , montantPremierLoyerSansMajoration);
                }
                else
                {
                    // Mise à jour des données du financement pour les API après le deuxième pilotage.
                    _financementService.MettreAJourDonneesDeFinancement(demande, metaDonneesManipulateur, result, 0, 0);                    
                    // Palier 0 goes back to the synchronous rent after the financing update,
                    // matching the order used in the modification path.
                    _moteurTarificationService.ExecuteMoteurTarificationAction(
                        demande,
                        metaDonneesManipulateur,
                        () => metaDonneesManipulateur.MoteurFinancierTarification.SetDonneePalier(0, EDonneePalier.Montant, loyerSynchrone, 0, EDonneePalier.Duree),
                        true);
                }
            }
        }


        /// <summary>
        /// Supprime la tarification d'une demande.
        /// </summary>
        /// <param name="metaDonneesManipulateur">Manipulateur de métadonnées</param>
        /// <param name="demande">The <see cref="IDemande"/>.</param>
        /// <param name="result">The <see cref="PropertyChangerResult"/>.</param>
        /// <param name="forceVidageErreursEtAvertissementMoteurFinancier">Vrai s'il faut forcer le vidage des erreurs et des avertissements du moteur financier  ; sinon faux.</param>
        public void SupprimeMoteurFinancierTarification(IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur, IDemande demande, PropertyChangerResult result, bool forceVidageErreursEtAvertissementMoteurFinancier)
        {
            // Removing the tarification makes AMoteurFinancierTarification false, so the next
            // ModifierTarification call takes the creation branch.
            metaDonneesManipulateur.MoteurFinancierTarification = null;
            // The target palier state is reset together with the tarification: index 0 and both
            // target flags false, so no stale target survives the removal.
            metaDonneesManipulateur.PalierCibleIndex = 0;
            metaDonneesManipulateur.PalierCibleMontant = metaDonneesManipulateur.PalierCibleDuree = false;
            // Only the engine's own errors and warnings are cleared, and only when asked. The
            // removals that follow a failed creation pass false, so the messages from that
            // creation stay on the request.
            if (forceVidageErreursEtAvertissementMoteurFinancier)
            {
                demande.MetaDonneesValidation.VideErreursEtAvertissementsMoteurFinancier();
            }

            // The financing data is refreshed with zero amounts so that the API data reflects a
            // request that no longer has a tarification.
            _financementService.MettreAJourDonneesDeFinancement(demande, metaDonneesManipulateur, result, 0, 0);
        }



        /// <summary>
        /// Permet d'obtenir la tarification du moteur financier, lorsque l'on est en modification.
        /// </summary>
        /// <param name="demande">Demande à traiter.</param>
        /// <param name="result">Event.</param>
        public void ObtenirTarificationMoteurFinancierEnModification(IDemande demande, PropertyChangerResult result)
        {
            // A null request is ignored silently. No event is raised and no financing update is
            // made.
            if (demande == null)
            {
                return;
            }
            // Every later step writes to this manipulator, so the target palier and the reloaded
            // tarification are stored on the request's own metadata.
            var metaDonneesManipulateur = demande.GetMetaDonneesManipulateur();

            // The palier target flags are restored from the stored conversion data. A missing
            // value gives false for both flags and 0 for the index.
            metaDonneesManipulateur.PalierCibleDuree = demande.MetaDonneesConversionTarif.PalierCibleDuree ?? false;
            metaDonneesManipulateur.PalierCibleMontant = demande.MetaDonneesConversionTarif.PalierCibleBudget ?? false;
            metaDonneesManipulateur.PalierCibleIndex = demande.MetaDonneesConversionTarif.PalierCibleNumero ?? 0;
            // An index outside the stored palier list falls back to 0. Example: PalierCibleNumero
            // 3 with two paliers stored gives index 0.
            if (!demande.MetaDonneesConversionTarif.Paliers.IsIndexInRange(metaDonneesManipulateur.PalierCibleIndex))
            {
                metaDonneesManipulateur.PalierCibleIndex = 0;
            }

            // The existing tarification is dropped before reloading. Every early return below
            // therefore leaves the request without one.
            metaDonneesManipulateur.MoteurFinancierTarification = null;
            // The file-fee source has three cases: fees entered by the user (TTC values as the
            // source), an HT engine context (HT values from the conversion data), or a TTC
            // context. In each case the other side is derived from it through the loan VAT.
            demande.MetaDonneesMoteurFinancier.FraisDossierModifie = demande.MetaDonneesConversionTarif.FraisDossierIsFraisModifie;
            if (demande.MetaDonneesMoteurFinancier.FraisDossierModifie)
            {
                // The entered rate can be null. It is only rounded when it has a value, and the HT
                // values are derived from whatever the TTC fields hold.
                demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC = demande.MetaDonneesConversionTarif.FraisDossierTauxFraisSaisi;
                if (demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC.HasValue)
                {
                    // The TTC rate is rounded with precision argument 5 through Arrondisseur. The
                    // amounts below are not rounded.
                    demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC = _arrondisseur.Arrondis(demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC.Value, 5);
                }

                demande.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireTTC = demande.MetaDonneesConversionTarif.FraisDossierMontantForfaitaireSaisi;
                demande.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumTTC = demande.MetaDonneesConversionTarif.FraisDossierMontantMiniFraisSaisi;
                demande.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumTTC = demande.MetaDonneesConversionTarif.FraisDossierMontantMaxiFraisSaisi;

                // HT values are derived from the TTC values just set, so the rate is derived from
                // its rounded form.
                demande.MetaDonneesMoteurFinancier.FraisDossierTauxHT = _taxeCalculateur.GetMontantHTWithTvaLoyer(demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC);
                demande.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireHT = _taxeCalculateur.GetMontantHTWithTvaLoyer(demande.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireTTC);
                demande.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumHT = _taxeCalculateur.GetMontantHTWithTvaLoyer(demande.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumTTC);
                demande.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumHT = _taxeCalculateur.GetMontantHTWithTvaLoyer(demande.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumTTC);
            }
            else if (demande.EstContexteMoteurFinancierEnHT())
            {
                // In an HT context the stored conversion fee data is the source, and the TTC
                // values are computed from it.
                demande.MetaDonneesMoteurFinancier.FraisDossierTauxHT = demande.MetaDonneesConversionTarif.FraisDossier.TauxFrais;
                demande.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireHT = demande.MetaDonneesConversionTarif.FraisDossier.MontantForfaitaire;
                demande.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumHT = demande.MetaDonneesConversionTarif.FraisDossier.MontantMiniFrais;
                demande.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumHT = demande.MetaDonneesConversionTarif.FraisDossier.MontantMaxiFrais;

                // The TTC rate is derived from the HT rate and then rounded if it has a value, the
                // same treatment as for an entered rate.
                demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC = _taxeCalculateur.GetMontantTTCWithTvaLoyer(demande.MetaDonneesMoteurFinancier.FraisDossierTauxHT);
                if (demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC.HasValue)
                {
                    // Only the TTC rate is rounded, with precision argument 5.
                    demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC = _arrondisseur.Arrondis(demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC.Value, 5);
                }

                demande.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireTTC = _taxeCalculateur.GetMontantTTCWithTvaLoyer(demande.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireHT);
                demande.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumTTC = _taxeCalculateur.GetMontantTTCWithTvaLoyer(demande.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumHT);
                demande.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumTTC = _taxeCalculateur.GetMontantTTCWithTvaLoyer(demande.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumHT);
            }
            else
            {
                // In a TTC context the stored fee data is copied as is, and the rate is rounded
                // right away without a HasValue check.
                demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC = demande.MetaDonneesConversionTarif.FraisDossier.TauxFrais;
                demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC = _arrondisseur.Arrondis(demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC.Value, 5);
                demande.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireTTC = demande.MetaDonneesConversionTarif.FraisDossier.MontantForfaitaire;
                demande.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumTTC = demande.MetaDonneesConversionTarif.FraisDossier.MontantMiniFrais;
                demande.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumTTC = demande.MetaDonneesConversionTarif.FraisDossier.MontantMaxiFrais;

                // The HT values are derived from the TTC values just set, so the HT rate comes
                // from the rounded TTC rate.
                demande.MetaDonneesMoteurFinancier.FraisDossierTauxHT = _taxeCalculateur.GetMontantHTWithTvaLoyer(demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC);
                demande.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireHT = _taxeCalculateur.GetMontantHTWithTvaLoyer(demande.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireTTC);
                demande.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumHT = _taxeCalculateur.GetMontantHTWithTvaLoyer(demande.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumTTC);
                demande.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumHT = _taxeCalculateur.GetMontantHTWithTvaLoyer(demande.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumTTC);
            }

            // If the minimum data for a level-3 tarification is missing, the method stops here.
            // The file-fee values are already updated, and the tarification stays null from the
            // earlier reset.
            if (!_moteurFinancierValidateur.EstMinimumRequisPourCreationTL3Tarification(demande))
            {
                return;
            }

            // The loader inputs are built from the request: the request data, the file fees (which
            // need the manipulator), the stored paliers and the progressive-control data.
            var tl3Demande = demande.ToTL3Demande();
            var tl3FraisDossier = demande.ToTL3FraisDossier(metaDonneesManipulateur);
            var tl3Paliers = demande.ToListOfTL3Palier(demande.MetaDonneesConversionTarif.Paliers);
            var tl3ControlProgressif = demande.ToTL3ControlProgressif();
            TL3Tarification tl3Tarification = null;
            // The effective free rents default to 0 and are passed to the loader as the number of
            // free billing days.
            var nombreDeJoursFacturationGratuit = demande.MetaDonneesConversionTarif.LoyersOffertsEffectifs ?? 0;

            // The lambda form of Common.Logging builds the detail strings only when trace output
            // is enabled.
            _logger.Trace(m => m("Détails de la tl3Demande de niveau 3 avant l'appel TL3Loader().LoadTarificationNoControl:\n{0}", tl3Demande.ToDetailsString()));
            _logger.Trace(m => m("Détails de la tl3FraisDossier de niveau 3 avant l'appel TL3Loader().LoadTarificationNoControl:\n{0}", tl3FraisDossier.ToDetailsString()));
            _logger.Trace(m => m("Détails de la tl3Paliers de niveau 3 avant l'appel TL3Loader().LoadTarificationNoControl:\n{0}", tl3Paliers.ToDetailsString()));
 

            // A null buyback amount becomes 0. It is used both for the loader input and for the
            // later VR recalculation.
            var montantRepriseHT = demande.Tarif.MontantRepriseHT ?? 0;
            // on met le montant de la demande dans le MontantRepriseHT
            if (demande.Tarif.EstAffaireVrAsynchrone)
            {
                // Only VR requests carry the raw buyback value into the loader. The markup is
                // added later in CalculsPourAffaireVrAsynchroneEnModification.
                tl3Demande.MtValeurRachat = montantRepriseHT;
            }
            
            // Any loader failure is logged and the method returns, leaving the request without an
            // engine tarification.
            try
            {
                // A new TL3Loader is built for each call and rebuilds the engine schedule from the
                // stored paliers and the free days.
                tl3Tarification = new TL3Loader().LoadTarificationEchFinancier(tl3Demande, tl3FraisDossier, tl3Paliers, nombreDeJoursFacturationGratuit);
            }
            catch (Exception ex)
            {
                // Any loader exception is logged as a warning and the method returns, so the
                // financing data is not updated and no event is raised.
                _logger.Warn("Une erreur s'est produit lors du rechargement de la tarification de niveau 3", ex);
                return;
            }

            // As elsewhere, the TryGetValue result is not checked; the markup rate is whatever the
            // out variable holds.
            _referentielRepository.ParametreContainer.TauxMajorationER.TryGetValue(out double tauxMajorationEr);

            // Création de la tarification de niveau 3.
            metaDonneesManipulateur.MoteurFinancierTarification = tl3Tarification;

            // Null when the request is absent, in which case 0 is passed as the
            // first rent.
            var montantPremierLoyerSansMajoration = tl3Tarification?.Demande?.MtPremierLoyer;

            // Construction et initialisation de la demande de financement ainsi que du tarif et du nom des paliers.
            if (demande.Tarif.EstAffaireVrAsynchrone)
            {
                // VR path: the modification calculation runs with the reloaded tarification, the
                // raw buyback amount and the markup rate. The first rent falls back to 0 when the
                // loaded request is absent.
                CalculsPourAffaireVrAsynchroneEnModification(
                    demande, metaDonneesManipulateur, result, tl3ControlProgressif, montantRepriseHT, tarif =>
                        {
                            // The callback ignores its parameter and writes to demande.Tarif
                            // directly. The callee passes that same object, so the effect is
                            // identical.
                            demande.Tarif.TauxTEGBareme = demande.Tarif.TauxTEG;
                            demande.Tarif.TauxTAEGBareme = demande.Tarif.TauxTAEG;
                            demande.Tarif.TauxTICABareme = demande.Tarif.TauxTICA;
                            demande.Tarif.TauxPeriodeBareme = demande.Tarif.TauxPeriodique;
                            // The markup rate is stored on the tariff here. It is also passed
                            // separately so the callee can apply it to the buyback value.
                            demande.Tarif.TauxMajorationER = tauxMajorationEr;
                        }, tauxMajorationEr, montantPremierLoyerSansMajoration ?? 0);
                // Only the VR reload path raises TarificationChanged. The non-VR reload path below
                // updates the financing data without raising the event.
                OnTarificationChanged(result);
            }
            else
            {
                // Non-VR path: control is switched back on and progressive control is set up on
                // the reloaded tarification, in one engine action.
                _moteurTarificationService.ExecuteMoteurTarificationAction(demande, metaDonneesManipulateur, () =>
                {
                    metaDonneesManipulateur.MoteurFinancierTarification.NePasControler = false;
                    metaDonneesManipulateur.MoteurFinancierTarification.InitControleProgressif(tl3ControlProgressif);
                }, true);

                // The null check is there because this trace can run when the manipulator holds no
                // tarification.
                _logger.Trace(m => m("Détails de la tarification de niveau 3 après rechargement:\n{0}", metaDonneesManipulateur.MoteurFinancierTarification != null ? metaDonneesManipulateur.MoteurFinancierTarification.ToDetailsString() : "<null>"));

                // Mise à jour des données du financement pour les API.
                _financementService.MettreAJourDonneesDeFinancement(demande, metaDonneesManipulateur, result, 0D, 0D);
            }
        }


        /// <summary>
        /// Modifie la tarification d'un contrat.
        /// </summary>
        /// <param name="demande"><see cref="IDemande"/> Demande à traiter.</param>
        /// <param name="result">Liste des évènements.</param>
        public void ModifierTarification(IDemande demande, PropertyChangerResult result)
        {
            // A null request is ignored, with no event raised.
            if (demande == null)
            {
                return;
            }

            // This value is only used in the trace message of the VR branch. The VR branch reads
            // the rate again into its own variable.
            _referentielRepository.ParametreContainer.TauxMajorationER.TryGetValue(out double TauxMajorationER);
            var metaDonneesManipulateur = demande.GetMetaDonneesManipulateur();

            // The flag is worked out again on every call from three commercial product checks. It
            // decides which branch the VR methods take.
            demande.Tarif.AMontantAReintegrer = _referentielRepository.ProduitCommercialRepository.EstAtoutMaintenancePrioris(demande.Tarif.ProduitCommercial) || _referentielRepository.ProduitCommercialRepository.EstLoaPlus(demande.Tarif.ProduitCommercial) || _referentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial);

            // File fees are synced before validation, so the validator and any conversion below
            // see the values taken from the policy.
            SynchroniseDonneesFraisDossierSiNecessaire(demande, result);

            // The minimum-data check comes first. When it fails, no creation or modification is
            // attempted, whatever properties changed.
            var creationMoteurFinancierTarificationImpossible = !_moteurFinancierValidateur.EstMinimumRequisPourCreationTL3Tarification(demande);
            if (creationMoteurFinancierTarificationImpossible)
            {
                _logger.Debug("Création impossible de la tarification de niveau 3.");

                // When there is no tarification and no engine error or warning, there is nothing
                // to remove, so the method returns without an event.
                if (!metaDonneesManipulateur.AMoteurFinancierTarification && !demande.MetaDonneesValidation.ContientErreurMoteurFinancier && !demande.MetaDonneesValidation.ContientAvertissementMoteurFinancier)
                {
                    return;
                }

                _logger.Trace("Suppression de la tarification de niveau 3 sur la demande");
                // Removal here clears the engine errors and warnings, unlike removal after a
                // failed creation, and then the event is raised.
                SupprimeMoteurFinancierTarification(metaDonneesManipulateur, demande, result, true);
                OnTarificationChanged(result);
                return;
            }

            // The validator looks at the changed properties in the result. When none of them
            // affects the tarification, the method stops without an event.
            var manipulerMoteurFinancierTarification = _moteurFinancierValidateur.DoitManipulerMoteurFinancierTarification(result);
            if (!manipulerMoteurFinancierTarification)
            {
                _logger.Trace("Aucune propriété changée n'oblige à manipuler la tarification de niveau 3 de la demande.");
                return;
            }

            // A tarification is created when the validator asks for it or when none exists yet.
            // Otherwise the existing tarification is modified through the palier service.
            if (_moteurFinancierValidateur.DoitCreerMoteurFinancierTarification(metaDonneesManipulateur, result) || !metaDonneesManipulateur.AMoteurFinancierTarification)
            {
                _logger.Debug("Création de la tarification de niveau 3.");
                // An existing tarification, or any error or warning on the request (not only
                // engine ones), leads to a removal with clearing before the new one is built.
                if (metaDonneesManipulateur.AMoteurFinancierTarification || demande.MetaDonneesValidation.ContientErreur || demande.MetaDonneesValidation.ContientAvertissement)
                {
                    _logger.Trace("Suppression de la tarification de niveau 3 sur la demande: elle est déjà existante mais doit être recréée.");
                    SupprimeMoteurFinancierTarification(metaDonneesManipulateur, demande, result, true);
                }

                // Conversion de la sémantique de haut niveau de la demande en sémantique bas niveau du moteur financier de type tarification (ici TL3Tarification).
                _logger.Trace("Conversion de la demande actuelle en tarification de niveau 3.");
                // The conversion writes a new TL3Tarification into the manipulator. The creation
                // calls below act on this instance.
                metaDonneesManipulateur.MoteurFinancierTarification = demande.ToTL3Tarification(metaDonneesManipulateur);
                _logger.Trace(m => m("Détails de la tarification de niveau 3 après conversion de la demande actuelle:\n{0}", metaDonneesManipulateur.MoteurFinancierTarification.ToDetailsString()));

                // The approach type and its value are read from the request. They are passed as
                // they are to CreerTarification.
                var typeApproche = demande.ToETypeApproche();
                var value = demande.GetValueByTypeApprocheFinancement();
                _logger.Trace(m => m("Création de la tarification de niveau 3 en approche '{0}' et comme valeur '{1}'", typeApproche, value));

                // VR requests go through the two-pass creation, which handles removal on failure
                // itself. The event is always raised after it returns.
                if (demande.Tarif.EstAffaireVrAsynchrone)
                {
                    _logger.Trace(m => m("la tarification en cours est eligible à la VR assynchrone, taux de majoration utilisé: '{0}' %", TauxMajorationER));
                    // The markup rate is read again here and captured by the callback below.
                    _referentielRepository.ParametreContainer.TauxMajorationER.TryGetValue(out double tauxMajorationEr);
                    // The callback copies the current rates into their Bareme fields and stores
                    // the markup rate, after the first financing update inside the callee.
                    CalculsPourAffaireVrAsynchroneEnCreation(
                        demande, metaDonneesManipulateur, result, typeApproche, value,
                        tarif =>
                        {
                            demande.Tarif.TauxTEGBareme = demande.Tarif.TauxTEG;
                            demande.Tarif.TauxTAEGBareme = demande.Tarif.TauxTAEG;
                            demande.Tarif.TauxTICABareme = demande.Tarif.TauxTICA;
                            demande.Tarif.TauxPeriodeBareme = demande.Tarif.TauxPeriodique;
                            demande.Tarif.TauxMajorationER = tauxMajorationEr;
                        });
                    // Raised whatever the VR creation outcome, because the callee does not raise
                    // the event itself.
                    OnTarificationChanged(result);

                }
                else
                {
                    // Création de la nouvelle tarification de niveau 3.
                    var creationOk = _moteurTarificationService.ExecuteMoteurTarificationAction(demande,
                        metaDonneesManipulateur,
                        () =>
                        {
                            // Creation and the setup of progressive control run in one engine
                            // action. Its boolean result decides between removal and the financing
                            // update.
                            metaDonneesManipulateur.MoteurFinancierTarification.CreerTarification(typeApproche, value);
                            // The progressive-control data is built inside the action, at creation
                            // time.
                            var tl3ControlProgressif = demande.ToTL3ControlProgressif();
                            // Progressive control is set up on the tarification just created.
                            metaDonneesManipulateur.MoteurFinancierTarification.InitControleProgressif(tl3ControlProgressif);
                        }, true);

                    // When the result is true, the tarification is removed while keeping the
                    // engine messages, the event is raised, and the method returns before the
                    // final trace.
                    if (creationOk)
                    {
                        _logger.Trace("Suppression de la tarification de niveau 3 sur la demande: elle est en erreur suite à la création.");
                        // False means the engine errors and warnings from creation stay on the
                        // request.
                        SupprimeMoteurFinancierTarification(metaDonneesManipulateur, demande, result, false);
                        OnTarificationChanged(result);
                        return;
                    }
                    else
                    {
                        // Mise à jour des données du financement pour les API.
                        _financementService.MettreAJourDonneesDeFinancement(demande, metaDonneesManipulateur, result, 0D, 0D);
                        // On the other outcome, the financing data is refreshed before the event,
                        // so subscribers read the updated API data.
                        OnTarificationChanged(result);
                    }
                }

                // The null check is there because this trace can run after the VR branch, where a
                // failed creation leaves the manipulator without a tarification.
                _logger.Trace(m => m("Détails de la tarification de niveau 3 après l'appel à la méthode création de tarification:\n{0}", metaDonneesManipulateur.MoteurFinancierTarification != null ? metaDonneesManipulateur.MoteurFinancierTarification.ToDetailsString() : "<null>"));

            }
            else
            {
                // 4- On est en modification (le moteur financier de niveau 3 existe déjà), on pousse les événements à traiter à la TL3.
                _logger.Debug("Modification de la tarification de niveau 3");
                // The modification work is handed to the palier service with the current target
                // index and the PremierLoyer/Montant pair. OnTarificationChanged is passed as the
                // callback so that service can raise the event.
                _palierService.PalierModifier(demande, metaDonneesManipulateur.PalierCibleIndex, EDonneePalier.PremierLoyer, 0, EDonneePalier.Montant, result, OnTarificationChanged);
            }
        }
        

        /// <summary>
        /// Synchronise les frais de dossier 
        /// </summary>
        private void SynchroniseDonneesFraisDossierSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            // The policy is read before the early return. It can be null, in which case defaults
            // are used below.
            var policyFraisDossier = demande.MetaDonneesPolitiquePrix.FraisDossier;
            var aPolitiqueFraisDossier = policyFraisDossier != null;
            // Only a change of the policy's file fees in this result triggers the sync. Any other
            // change leaves the file-fee values as they are.
            if (!result.ContainsPropertyChange((IDemande d) => d.MetaDonneesPolitiquePrix.FraisDossier))
            {
                return;
            }

            // The manual-entry flag is cleared first, so later reloads treat the policy values,
            // not user input, as the fee source.
            result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierModifie, demande, false);

            // In an HT context the policy values are HT, and the TTC values are derived from them.
            if (demande.EstContexteMoteurFinancierEnHT())
            {
                // Without a policy, the rate, flat amount and minimum become 0 and the maximum
                // becomes 9999999. A missing minimum or maximum on the policy takes the same
                // defaults.
                result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierTauxHT, demande, _arrondisseur.Arrondis(aPolitiqueFraisDossier ? policyFraisDossier.TauxFrais : 0, 5));
                result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireHT, demande, aPolitiqueFraisDossier ? policyFraisDossier.MontantForfaitaire : 0);
                result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumHT, demande, aPolitiqueFraisDossier ? policyFraisDossier.MontantMiniFrais ?? 0 : 0);
                result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumHT, demande, aPolitiqueFraisDossier ? policyFraisDossier.MontantMaxiFrais ?? 9999999 : 9999999);

                // Only the rate is rounded (precision argument 5), after conversion to TTC. The
                // converted amounts are stored without rounding.
                result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierTauxTTC, demande, _arrondisseur.Arrondis(aPolitiqueFraisDossier ? _taxeCalculateur.GetMontantTTCWithTvaLoyer(policyFraisDossier.TauxFrais) : 0, 5));
                result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireTTC, demande, aPolitiqueFraisDossier ? _taxeCalculateur.GetMontantTTCWithTvaLoyer(policyFraisDossier.MontantForfaitaire) : 0);
                result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumTTC, demande, aPolitiqueFraisDossier ? _taxeCalculateur.GetMontantTTCWithTvaLoyer(policyFraisDossier.MontantMiniFrais ?? 0) : 0);
                result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumTTC, demande, aPolitiqueFraisDossier ? _taxeCalculateur.GetMontantTTCWithTvaLoyer(policyFraisDossier.MontantMaxiFrais ?? 9999999) : 9999999);
            }
            else
            {
                // In a TTC context the policy values are TTC, and the HT values are derived from
                // them with the same defaults.
                result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierTauxTTC, demande, _arrondisseur.Arrondis(aPolitiqueFraisDossier ? policyFraisDossier.TauxFrais : 0, 5));
                result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireTTC, demande, aPolitiqueFraisDossier ? policyFraisDossier.MontantForfaitaire : 0);
                result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumTTC, demande, aPolitiqueFraisDossier ? policyFraisDossier.MontantMiniFrais ?? 0 : 0);
                result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumTTC, demande, aPolitiqueFraisDossier ? policyFraisDossier.MontantMaxiFrais ?? 9999999 : 9999999);

                // The HT rate is derived from the policy rate and then rounded. The amounts are
                // converted without rounding.
                result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierTauxHT, demande, _arrondisseur.Arrondis(aPolitiqueFraisDossier ? _taxeCalculateur.GetMontantHTWithTvaLoyer(policyFraisDossier.TauxFrais) : 0, 5));
                result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireHT, demande, aPolitiqueFraisDossier ? _taxeCalculateur.GetMontantHTWithTvaLoyer(policyFraisDossier.MontantForfaitaire) : 0);
                result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumHT, demande, aPolitiqueFraisDossier ? _taxeCalculateur.GetMontantHTWithTvaLoyer(policyFraisDossier.MontantMiniFrais ?? 0) : 0);
                result.ChangePropertyWithNotificationIfNecessary((IDemande d) => d.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumHT, demande, aPolitiqueFraisDossier ? _taxeCalculateur.GetMontantHTWithTvaLoyer(policyFraisDossier.MontantMaxiFrais ?? 9999999) : 9999999);
            }
        }



        #region Evénements

        /// <summary>
        /// Evénement levé lorsque la tarification a changé.
        /// </summary>
        public event EventHandler<OrchestrateurResultEventArgs> TarificationChanged;

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Voir <see cref="PiloteMoteurFinancier.TarificationChanged" />.
        /// </summary>
        public void OnTarificationChanged(PropertyChangerResult result)
        {
            // The null-conditional call means nothing happens when there are no subscribers. Each
            // call wraps the given result in a new event argument.
            TarificationChanged?.Invoke(this, new OrchestrateurResultEventArgs(result));
        }


        #endregion

    }
}
