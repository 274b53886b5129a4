/*
 * Keeps the service-selection state of a demand in line with its current service policy.
 * DefinitPolitiquePrestationEnCours installs a policy and builds fresh per-service states through
 * GetEtatInitial. The other methods change those IPrestationEtat objects in place inside
 * demande.MetaDonneesPolitiquePrestation.EtatEnCours: they recompute mandatory selection, exclude
 * incompatible services, and bring default and user-chosen coverage, franchise, guarantee, price
 * level and age band back to what PrestationEvaluationResultatProvider reports as applicable.
 * Nearly every method returns true only when it changed some state, and the activation methods
 * record their changes on the PropertyChangerResult they are given.
 */
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques;
using Pribenia.Telefi.Bo.PolPresta;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    public partial class PilotePolitiquePrestation
    {
        #region Methods

        /// <summary>
        /// Copies the current, normal and promo policies from the finder result into the metadata
        /// and records a property change for each. It then derives the label, rebuilds the
        /// per-service states and empties the package list, so nothing from the previous policy is
        /// kept.
        /// </summary>
        private void DefinitPolitiquePrestationEnCours(PolitiquePrestationFinder.PolitiquePrestationApplicableResultat politiquePrestationApplicableResultat, IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            metaDonneesManipulateur.PolitiquePrestationEnCours = politiquePrestationApplicableResultat.PolitiquePrestation;
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.PolitiquePrestationEnCours);

            metaDonneesManipulateur.PolitiquePrestationNormaleEnCours = politiquePrestationApplicableResultat.PolitiquePrestationNormale;
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.PolitiquePrestationNormaleEnCours);

            metaDonneesManipulateur.PolitiquePrestationPromoEnCours = politiquePrestationApplicableResultat.PolitiquePrestationPromo;
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.PolitiquePrestationPromoEnCours);

            // The label reads the policy through demande.MetaDonneesPolitiquePrestation, not
            // through the manipulator. With no current policy it gets string.Empty and the policy
            // id is never dereferenced.
            var idPolitiquePrestationEnCours = demande.MetaDonneesPolitiquePrestation.APolitiquePrestationEnCours ? demande.MetaDonneesPolitiquePrestation.PolitiquePrestationEnCours.IdPolitiquePrestation : string.Empty;
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesPolitiquePrestation.PolitiquePrestationLibelle, demande, idPolitiquePrestationEnCours);

            // GetEtatInitial also reads the current policy from the demand, so it builds states
            // for whatever policy the demand exposes at this point.
            var prestationEtats = GetEtatInitial(demande, metaDonneesManipulateur);
            metaDonneesManipulateur.EtatEnCours = prestationEtats;
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.EtatEnCours);

            // Packages always start empty after a policy change, even if the new policy equals the
            // old one.
            metaDonneesManipulateur.PackagesPrestasEnCours = new List<IPackagePrestation>();
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.PackagesPrestasEnCours);
        }

        /// <summary>
        /// Decides whether a service must be selected whatever the user chooses. The flag can only
        /// be switched on, never back off, so the order of the checks below does not change the
        /// result.
        /// </summary>
        private bool DoitEtreSelectionneParObligation(IDemande demande, IPrestationEtat prestationEtat)
        {
            var estSelectionneeParObligation = false;

            // For maintenance-family services, any of four financing-type checks or the Atout
            // maintenance product makes the service mandatory.
            if (prestationEtat.Metadata.ContientUnePrestationDeFamilleMaintenance)
            {
                var demandeDejaAbonneeMaintenanceMaterielle =
                    ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestion(demande.Tarif.TypeFinancement) ||
                    ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(demande.Tarif.TypeFinancement);

                var typeFinancementAvecMaintenanceObligatoire =
                    ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseSocieteGestion(demande.Tarif.TypeFinancement) ||
                    ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques(demande.Tarif.TypeFinancement);

                var estAbonneMaintenanceAtout =
                    ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial);

                var estAbonneMaintenanceTablette = ReferentielRepository.ProduitCommercialRepository.EstLoaPlus(demande.Tarif.ProduitCommercial);

                // Example: a maintenance service on a financing type for which
                // EstLocationLongueDureeEngagementRepriseSocieteGestion is true gives true here,
                // whatever the product.
                var prestationDitObligatoire =
                    demandeDejaAbonneeMaintenanceMaterielle ||
                    typeFinancementAvecMaintenanceObligatoire ||
                    estAbonneMaintenanceAtout;

                estSelectionneeParObligation |= prestationDitObligatoire;
            }

            // The current price policy can also impose the service; this applies to every family,
            // not only maintenance.
            estSelectionneeParObligation |= _politiquePrixService.EstPrestationObligatoire(demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours, prestationEtat.Metadata);

            // A package service is always mandatory for the Atout tranquillité product.
            if (prestationEtat.Metadata.ContientUnePrestationPackage
                && ReferentielRepository.ProduitCommercialRepository.EstAtoutTranquillite(demande.Tarif.ProduitCommercial))
            {
                estSelectionneeParObligation = true;
            }

            // An RPU-family service is always mandatory for the LoaPlus product.
            if (prestationEtat.Metadata.ContientUnePrestationDeFamilleRPU && // RPU
                ReferentielRepository.ProduitCommercialRepository.EstLoaPlus(demande.Tarif.ProduitCommercial))
            {
                estSelectionneeParObligation = true;
            }

            return estSelectionneeParObligation;
        }

        /// <summary>
        /// Marks as excluded each selected service that is incompatible with prestationEtatEnCours,
        /// as long as prestationEtatEnCours is not itself excluded. An excluded service also loses
        /// its default selection. Returns true if at least one state was changed.
        /// </summary>
        private bool ExcluPrestationsIncompatibles(IPrestationEtat prestationEtatEnCours, IDemande demande)
        {
            var miseAJour = false;
            // The filter keeps states that are mandatory or modified by the user; a state selected
            // only by default is not checked. ToList takes a snapshot before any EstExclue is
            // changed inside the loop.
            foreach (IPrestationEtat prestationEtat in demande.MetaDonneesPolitiquePrestation.EtatEnCours
                        .Where(p => p.EstSelectionneeParObligation ||
                                    ((p.EstModifieeParUtilisateur || p.EstSelectionneeParDefaut) &&
                                     p.EstModifieeParUtilisateur)).ToList())
            {
                bool estIncompatible = APrestationsIncompatibles(prestationEtatEnCours, prestationEtat);

                // The check is on the current service, not the compared one, so an already
                // excluded current service never excludes others.
                if (estIncompatible && !prestationEtatEnCours.EstExclue)
                {
                    prestationEtat.EstExclue = true;
                    if (prestationEtat.EstSelectionneeParDefaut)
                    {
                        prestationEtat.EstSelectionneeParDefaut = false;
                    }

                    miseAJour = true;
                }
            }

            return miseAJour;
        }

        /// <summary>
        /// When the user's coverage choice is no longer applicable, tries each applicable coverage
        /// in order and keeps the first one for which the evaluation yields applicable services.
        /// Example: applicable [A, B, C] with B the first that evaluates: the choice becomes B. If
        /// none works, or the list is empty, the user choice is cleared.
        /// </summary>
        private bool ForceCouvertureSelectionneeParUtilisateurSiNecessaire(
            IPrestationEtat prestationEtat,
            IDemande demande,
            PrestationEvaluationResultat evaluationResultat,
            bool peutForcerCouvertureSelectionnee)
        {
            // Exits with false when forcing is not allowed, the service has no coverage, nothing
            // is selected, or the selected coverage is still applicable.
            if (peutForcerCouvertureSelectionnee == false ||
                prestationEtat.Metadata.ACouverture == false ||
                prestationEtat.Couvertures.AValeurSelectionnee == false ||
                evaluationResultat.CouverturesApplicables.Contains(prestationEtat.Couvertures.ValeurSelectionnee))
            {
                return false;
            }

            PrestationEvaluationResultat evaluationResultatAvecCouvertureSelectionneeParUtilisateur = null;
            List<IPrestationApplicableDetail> prestationApplicablesAvecCouvertureSelectionneeParUtilisateur;
            // Each try writes the candidate into the state before evaluating, because the provider
            // evaluates the state as it stands.
            foreach (ICouvertureMetadata couverture in evaluationResultat.CouverturesApplicables)
            {
                prestationEtat.Couvertures.ValeurSelectionneeParUtilisateur = couverture;
                evaluationResultatAvecCouvertureSelectionneeParUtilisateur = PrestationEvaluationResultatProvider.GetEvaluationResultat(prestationEtat, demande);
                if (evaluationResultatAvecCouvertureSelectionneeParUtilisateur.TryGetPrestationApplicables(out prestationApplicablesAvecCouvertureSelectionneeParUtilisateur))
                {
                    break;
                }
            }

            // After a loop with no success, the state still holds the last candidate, so this test
            // removes it. A null result means the loop never ran.
            if (evaluationResultatAvecCouvertureSelectionneeParUtilisateur == null ||
                evaluationResultatAvecCouvertureSelectionneeParUtilisateur.TryGetPrestationApplicables(out prestationApplicablesAvecCouvertureSelectionneeParUtilisateur) == false)
            {
                prestationEtat.Couvertures.ValeurSelectionneeParUtilisateur = null;
            }

            // Returns true even when the choice was only cleared, since the state changed either
            // way.
            return true;
        }

        /// <summary>
        /// Same scheme as the coverage method, applied to the franchise choice and the applicable
        /// franchises.
        /// </summary>
        private bool ForceFranchiseSelectionneeParUtilisateurSiNecessaire(
            IPrestationEtat prestationEtat,
            IDemande demande,
            PrestationEvaluationResultat evaluationResultat,
            bool peutForcerFranchiseSelectionnee)
        {
            if (peutForcerFranchiseSelectionnee == false ||
                prestationEtat.Metadata.AFranchise == false ||
                prestationEtat.Franchises.AValeurSelectionnee == false ||
                evaluationResultat.FranchisesApplicables.Contains(prestationEtat.Franchises.ValeurSelectionnee))
            {
                return false;
            }

            PrestationEvaluationResultat evaluationResultatAvecFranchiseSelectionneeParUtilisateur = null;
            List<IPrestationApplicableDetail> prestationApplicablesAvecFranchiseSelectionneeParUtilisateur;
            foreach (IFranchiseMetadata franchise in evaluationResultat.FranchisesApplicables)
            {
                prestationEtat.Franchises.ValeurSelectionneeParUtilisateur = franchise;
                evaluationResultatAvecFranchiseSelectionneeParUtilisateur = PrestationEvaluationResultatProvider.GetEvaluationResultat(prestationEtat, demande);
                if (evaluationResultatAvecFranchiseSelectionneeParUtilisateur.TryGetPrestationApplicables(out prestationApplicablesAvecFranchiseSelectionneeParUtilisateur))
                {
                    break;
                }
            }

            if (evaluationResultatAvecFranchiseSelectionneeParUtilisateur == null ||
                evaluationResultatAvecFranchiseSelectionneeParUtilisateur.TryGetPrestationApplicables(out prestationApplicablesAvecFranchiseSelectionneeParUtilisateur) == false)
            {
                prestationEtat.Franchises.ValeurSelectionneeParUtilisateur = null;
            }

            return true;
        }

        /// <summary>
        /// Same scheme as the coverage method, applied to the guarantee choice and the applicable
        /// guarantees.
        /// </summary>
        private bool ForceGarantieSelectionneeParUtilisateurSiNecessaire(
            IPrestationEtat prestationEtat,
            IDemande demande,
            PrestationEvaluationResultat evaluationResultat,
            bool peutForcerGarantieSelectionnee)
        {
            if (peutForcerGarantieSelectionnee == false ||
                prestationEtat.Metadata.AGarantie == false ||
                prestationEtat.Garanties.AValeurSelectionnee == false ||
                evaluationResultat.GarantiesApplicables.Contains(prestationEtat.Garanties.ValeurSelectionnee))
            {
                return false;
            }

            PrestationEvaluationResultat evaluationResultatAvecGarantieSelectionneeParUtilisateur = null;
            List<IPrestationApplicableDetail> prestationApplicablesAvecGarantieSelectionneeParUtilisateur;
            foreach (IGarantieMetadata garantie in evaluationResultat.GarantiesApplicables)
            {
                prestationEtat.Garanties.ValeurSelectionneeParUtilisateur = garantie;
                evaluationResultatAvecGarantieSelectionneeParUtilisateur = PrestationEvaluationResultatProvider.GetEvaluationResultat(prestationEtat, demande);
                if (evaluationResultatAvecGarantieSelectionneeParUtilisateur.TryGetPrestationApplicables(out prestationApplicablesAvecGarantieSelectionneeParUtilisateur))
                {
                    break;
                }
            }

            if (evaluationResultatAvecGarantieSelectionneeParUtilisateur == null ||
                evaluationResultatAvecGarantieSelectionneeParUtilisateur.TryGetPrestationApplicables(out prestationApplicablesAvecGarantieSelectionneeParUtilisateur) == false)
            {
                prestationEtat.Garanties.ValeurSelectionneeParUtilisateur = null;
            }

            return true;
        }

        /// <summary>
        /// Same scheme as the coverage method, applied to the price-level choice and the applicable
        /// price levels.
        /// </summary>
        private bool ForceNiveauPrixSelectionneParUtilisateurSiNecessaire(
            IPrestationEtat prestationEtat,
            IDemande demande,
            PrestationEvaluationResultat evaluationResultat,
            bool peutForcerNiveauPrixSelectionne)
        {
            if (peutForcerNiveauPrixSelectionne == false ||
                prestationEtat.Metadata.ANiveauPrix == false ||
                prestationEtat.NiveauxPrix.AValeurSelectionnee == false ||
                evaluationResultat.NiveauxPrixApplicables.Contains(prestationEtat.NiveauxPrix.ValeurSelectionnee))
            {
                return false;
            }

            PrestationEvaluationResultat evaluationResultatAvecNiveauPrixSelectionneeParUtilisateur = null;
            List<IPrestationApplicableDetail> prestationApplicablesAvecNiveauPrixSelectionneParUtilisateur;
            foreach (INiveauPrixMetadata garantie in evaluationResultat.NiveauxPrixApplicables)
            {
                prestationEtat.NiveauxPrix.ValeurSelectionneeParUtilisateur = garantie;
                evaluationResultatAvecNiveauPrixSelectionneeParUtilisateur = PrestationEvaluationResultatProvider.GetEvaluationResultat(prestationEtat, demande);
                if (evaluationResultatAvecNiveauPrixSelectionneeParUtilisateur.TryGetPrestationApplicables(out prestationApplicablesAvecNiveauPrixSelectionneParUtilisateur))
                {
                    break;
                }
            }

            if (evaluationResultatAvecNiveauPrixSelectionneeParUtilisateur == null ||
                evaluationResultatAvecNiveauPrixSelectionneeParUtilisateur.TryGetPrestationApplicables(out prestationApplicablesAvecNiveauPrixSelectionneParUtilisateur) == false)
            {
                prestationEtat.NiveauxPrix.ValeurSelectionneeParUtilisateur = null;
            }

            return true;
        }

        /// <summary>
        /// Recomputes the mandatory flag and writes it only when it differs, so the result tells
        /// whether anything changed.
        /// </summary>
        private bool ForceSelectionParObligationSiNecessaire(IPrestationEtat prestationEtat, IDemande demande)
        {
            var prestationDitObligatoire = DoitEtreSelectionneParObligation(demande, prestationEtat);

            if (prestationEtat.EstSelectionneeParObligation == prestationDitObligatoire)
            {
                return false;
            }

            prestationEtat.EstSelectionneeParObligation = prestationDitObligatoire;

            return true;
        }

        /// <summary>
        /// Aligns the age band with the age of the person the service applies to. A known birth
        /// date fixes the band and locks it; otherwise the evaluation's applicable bands decide and
        /// the user may still change it.
        /// </summary>
        private bool ForceTrancheAgeSelectionneeSiNecessaire(IPrestationEtat prestationEtat, IDemande demande, PrestationEvaluationResultat evaluationResultat)
        {
            if (prestationEtat.Metadata.ATrancheAge == false)
            {
                return false;
            }

            var miseAJourTrancheAgeSelectionneeParDefaut = false;
            var miseAJourTrancheAgeSelectionneeParUtilisateur = false;

            // The tiers is picked by the service's application type, so the age used depends on
            // who the service covers.
            var tiers = demande.GetTiers(prestationEtat.Metadata.TypeApplicationPrestation);
            if (tiers.DateNaissance != null)
            {
                var ageEnAnnee = tiers.AgeEnAnnee;
                // Takes the first band whose range contains the age; if no band matches,
                // trancheAge is null and the default and any user choice are set to null. Example:
                // age 34 with bands 18-25, 26-40 and 41-60 gives 26-40.
                var trancheAge = prestationEtat.Metadata.TranchesAge.Where(trancheAgeMetadata => trancheAgeMetadata.Tranche.IsInRange(ageEnAnnee)).FirstOrDefault();

                if (prestationEtat.TranchesAge.ValeurSelectionneeParDefaut != trancheAge)
                {
                    prestationEtat.TranchesAge.ValeurSelectionneeParDefaut = trancheAge;
                    miseAJourTrancheAgeSelectionneeParDefaut = true;
                }

                // A user choice is overwritten to match the age-derived band, and only if the user
                // had made one; no user choice is created here.
                if (prestationEtat.TranchesAge.AValeurSelectionneeParUtilisateur &&
                    prestationEtat.TranchesAge.ValeurSelectionneeParUtilisateur != trancheAge)
                {
                    prestationEtat.TranchesAge.ValeurSelectionneeParUtilisateur = trancheAge;
                    miseAJourTrancheAgeSelectionneeParUtilisateur = true;
                }

                // The band follows from the birth date, so editing it is turned off.
                prestationEtat.PeutModifierTrancheAgeSelectionnee = false;
            }
            else
            {
                // Without a birth date, the default becomes the first applicable band. If none is
                // applicable, the current default is left unchanged.
                if (evaluationResultat.ATrancheAgeApplicable &&
                    prestationEtat.TranchesAge.ValeurSelectionneeParDefaut != evaluationResultat.TranchesAgeApplicables[0])
                {
                    prestationEtat.TranchesAge.ValeurSelectionneeParDefaut = evaluationResultat.TranchesAgeApplicables[0];
                    miseAJourTrancheAgeSelectionneeParDefaut = true;
                }

                // A user choice outside the applicable bands is cleared rather than replaced.
                if (prestationEtat.TranchesAge.AValeurSelectionneeParUtilisateur &&
                    evaluationResultat.TranchesAgeApplicables.Contains(prestationEtat.TranchesAge.ValeurSelectionneeParUtilisateur) == false)
                {
                    prestationEtat.TranchesAge.ValeurSelectionneeParUtilisateur = null;
                    miseAJourTrancheAgeSelectionneeParUtilisateur = true;
                }

                prestationEtat.PeutModifierTrancheAgeSelectionnee = true;
            }

            return miseAJourTrancheAgeSelectionneeParDefaut || miseAJourTrancheAgeSelectionneeParUtilisateur;
        }

        /// <summary>
        /// Recomputes the four default values of a service that has at least one of coverage,
        /// franchise, guarantee or price level. Returns true if any default changed.
        /// </summary>
        private bool ForceValeursSelectionneesParDefautSiNecessaire(IPrestationEtat prestationEtat, IDemande demande)
        {
            // On ne prend pas en compte les prestations non paramétrées
            if (prestationEtat.Metadata.ACouverture == false &&
                prestationEtat.Metadata.AFranchise == false &&
                prestationEtat.Metadata.AGarantie == false &&
                prestationEtat.Metadata.ANiveauPrix == false)
            {
                return false;
            }

            // A first evaluation with the state as is; it is used only for the early exit below.
            var evaluationResultat = PrestationEvaluationResultatProvider.GetEvaluationResultat(prestationEtat, demande);

            List<IPrestationApplicableDetail> prestationApplicables = null;
            // When the user picked some value and that selection already yields applicable
            // services, the defaults are left as they are.
            if ((prestationEtat.Couvertures.AValeurSelectionneeParUtilisateur ||
                 prestationEtat.Franchises.AValeurSelectionneeParUtilisateur ||
                 prestationEtat.Garanties.AValeurSelectionneeParUtilisateur ||
                 prestationEtat.NiveauxPrix.AValeurSelectionneeParUtilisateur) &&
                evaluationResultat.TryGetPrestationApplicables(out prestationApplicables))
            {
                return false;
            }

            // The second evaluation uses an explicit context, and its default values are the ones
            // copied into the state.
            var evaluationContext =
                new PrestationEvaluationContext(false, false, true, true, true, true, true);

            evaluationResultat = PrestationEvaluationResultatProvider.GetEvaluationResultat(prestationEtat, demande, evaluationContext);

            var miseAJourValeurSelectionneeParDefaut = false;

            // Each of the four defaults is compared and replaced separately, and the flag records
            // whether any of them changed.
            if (prestationEtat.Couvertures.ValeurSelectionneeParDefaut != evaluationResultat.CouvertureParDefaut)
            {
                prestationEtat.Couvertures.ValeurSelectionneeParDefaut = evaluationResultat.CouvertureParDefaut;
                miseAJourValeurSelectionneeParDefaut = true;
            }

            if (prestationEtat.Garanties.ValeurSelectionneeParDefaut != evaluationResultat.GarantieParDefaut)
            {
                prestationEtat.Garanties.ValeurSelectionneeParDefaut = evaluationResultat.GarantieParDefaut;
                miseAJourValeurSelectionneeParDefaut = true;
            }

            if (prestationEtat.Franchises.ValeurSelectionneeParDefaut != evaluationResultat.FranchiseParDefaut)
            {
                prestationEtat.Franchises.ValeurSelectionneeParDefaut = evaluationResultat.FranchiseParDefaut;
                miseAJourValeurSelectionneeParDefaut = true;
            }

            if (prestationEtat.NiveauxPrix.ValeurSelectionneeParDefaut != evaluationResultat.NiveauPrixParDefaut)
            {
                prestationEtat.NiveauxPrix.ValeurSelectionneeParDefaut = evaluationResultat.NiveauPrixParDefaut;
                miseAJourValeurSelectionneeParDefaut = true;
            }

            return miseAJourValeurSelectionneeParDefaut;
        }

        /// <summary>
        /// Returns false right away when the current selection already yields applicable services.
        /// Otherwise it lets each of the four forcing methods try to repair its own dimension, and
        /// each one is gated by its own flag.
        /// </summary>
        private bool ForceValeursSelectionneesParUtilisateurSiNecessaire(IPrestationEtat prestationEtat, IDemande demande, bool peutForcerCouvertureSelectionnee, bool peutForcerFranchiseSelectionnee, bool peutForcerGarantieSelectionnee, bool peutForcerNiveauPrixSelectionne)
        {
            // This single evaluation is passed to all four forcing methods, so each of them tests
            // applicability against the state as it was before any of them ran.
            var evaluationResultat = PrestationEvaluationResultatProvider.GetEvaluationResultat(prestationEtat, demande);

            List<IPrestationApplicableDetail> prestationApplicables = null;
            if (evaluationResultat.TryGetPrestationApplicables(out prestationApplicables))
            {
                return false;
            }

            // The results are stored in variables before being combined, so all four methods
            // always run; a plain || chain would stop after the first true.
            var couvertureSelectionneeParUtilisateur = ForceCouvertureSelectionneeParUtilisateurSiNecessaire(prestationEtat, demande, evaluationResultat, peutForcerCouvertureSelectionnee);
            var franchiseSelectionneeParUtilisateur = ForceFranchiseSelectionneeParUtilisateurSiNecessaire(prestationEtat, demande, evaluationResultat, peutForcerFranchiseSelectionnee);
            var garantieSelectionneeParUtilisateur = ForceGarantieSelectionneeParUtilisateurSiNecessaire(prestationEtat, demande, evaluationResultat, peutForcerGarantieSelectionnee);
            var niveauPrixSelectionneParUtilisateur = ForceNiveauPrixSelectionneParUtilisateurSiNecessaire(prestationEtat, demande, evaluationResultat, peutForcerNiveauPrixSelectionne);

            return couvertureSelectionneeParUtilisateur || franchiseSelectionneeParUtilisateur || garantieSelectionneeParUtilisateur || niveauPrixSelectionneParUtilisateur;
        }

        // Récupérer les options à cocher en fonction du type de prestation de la politique
        private List<IPrestationEtat> GetEtatInitial(IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur)
        {
            // The policy is read from the demand; states are built from the metadata the manager
            // returns for that policy and this demand.
            var politiquePrestationEnCours = demande.MetaDonneesPolitiquePrestation.PolitiquePrestationEnCours;

            var result = metaDonneesManipulateur.PrestationMetadataManager.GetPrestationMetadata(
                politiquePrestationEnCours, demande).ToListOfIPrestationEtat();

            foreach (IPrestationEtat prestationEtat in result)
            {
                // The mandatory flag is set before the user-state reset, and the same is done one
                // level down for the optional states.
                var estSelectionneeParObligation = DoitEtreSelectionneParObligation(demande, prestationEtat);
                prestationEtat.EstSelectionneeParObligation = estSelectionneeParObligation;

                // Mise à jour de l'état "Selectionnée par l'utilisateur" d'une prestation à partir de PrestationPossible
                // et de sa valeur par défaut
                PrestationEtatAnnuleMiseAJourUtilisateur(prestationEtat);

                if (prestationEtat.APrestationOptionnelleEtat)
                {
                    foreach (IPrestationEtat prestationEtatOptionnel in prestationEtat.PrestationsOptionnellesEtats)
                    {
                        var estSelectionneeParObligationOptionnelle = DoitEtreSelectionneParObligation(demande, prestationEtatOptionnel);
                        prestationEtatOptionnel.EstSelectionneeParObligation = estSelectionneeParObligationOptionnelle;
                        PrestationEtatAnnuleMiseAJourUtilisateur(prestationEtatOptionnel);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Lists the policies offered as alternatives. Without the flag only promo policies are
        /// loaded and every non-null result is kept. With the flag all policies are loaded and
        /// every one except the current one is kept.
        /// </summary>
        private List<IPolitiquePrestationPossible> GetPolitiquesPrestationPossibles(IDemande demande)
        {
            // The filters are built with a narrower condition than the loading choice: the flag
            // and a status of at least transferred to agency must both hold.
            var filtresPolitiques = PolitiquePrestationFinder.GetPolitiqueFiltres(demande.MetaDonneesPolitiquePrestation.DoitChargerPolitiquePrestationPossible && ReferentielRepository.Statuts.EstTransfereEnAgenceOuPlus(demande.Statut)); // 0002060

            // By default only promo policies are requested from the container.
            var getPolitiquesPrestationAction = new System.Func<IPolitiquePrestationContainer, List<PolitiquePrestation>>(c => c.GetPolitiquesPrestationsPromos());
            if (demande.MetaDonneesPolitiquePrestation.DoitChargerPolitiquePrestationPossible)
            {
                // Chargement de toutes les politique possage
                getPolitiquesPrestationAction =
                    new System.Func<IPolitiquePrestationContainer, List<PolitiquePrestation>>(c =>
                        c.GetPolitiquesPrestations());
            }

            var politiquesPrestationApplicables = PolitiquePrestationFinder.GetPolitiquesPrestationApplicables(demande, getPolitiquesPrestationAction, filtresPolitiques);

            var politiquesPrestationPossiblesFiltree = new List<PolitiquePrestation>();
            politiquesPrestationApplicables.ForEach(p =>
            {
                if (p == null)
                {
                    return;
                }

                // With the flag off the first operand keeps every policy; with it on, only the
                // policies other than the current one pass. The comparison is by reference.
                if (demande.MetaDonneesPolitiquePrestation.DoitChargerPolitiquePrestationPossible == false ||
                    p != demande.MetaDonneesPolitiquePrestation.PolitiquePrestationEnCours &&
                    demande.MetaDonneesPolitiquePrestation.DoitChargerPolitiquePrestationPossible)
                {
                    politiquesPrestationPossiblesFiltree.Add(p);
                }
            });

            // The filtered list is converted with the demand as context, and null entries have
            // already been dropped.
            return PolitiquePrestationConverter.ToListOfIPolitiquePrestationPossible(politiquesPrestationPossiblesFiltree, demande);
        }

        /// <summary>
        /// Switches the caution on when a service of caution type is chosen by the user and the
        /// demand asks for a service for caution. It never switches it off. Without a current
        /// policy nothing is done.
        /// </summary>
        private bool MiseAJourActivationCautionSiNecessaire(IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            if (demande.MetaDonneesPolitiquePrestation.APolitiquePrestationEnCours == false)
            {
                // Cas de la modification d'une prestation contractée
                return false;
            }

            // Only user-modified states count here; a caution service selected only by obligation
            // does not activate the caution.
            bool unePrestationCautionEstSelectionnee = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Where(prestationEtat =>
                prestationEtat.EstModifieeParUtilisateur && ReferentielRepository.TypesApplicationPrestation.EstCaution(prestationEtat.Metadata.TypeApplicationPrestation)).Any();

            var miseAJour = false;
            // The result of ChangePropertyWithNotificationIfNecessary is returned as the update
            // flag.
            if (unePrestationCautionEstSelectionnee && demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCaution)
            {
                miseAJour = result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.EstActive, demande, true);
            }

            return miseAJour;
        }

        /// <summary>
        /// Works like the caution method for the co-contractor, with one difference below.
        /// </summary>
        private bool MiseAJourActivationCoContractantSiNecessaire(IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            if (demande.MetaDonneesPolitiquePrestation.APolitiquePrestationEnCours == false)
            {
                // Cas de la modification d'une prestation contractée
                return false;
            }

            // Unlike the caution check, a co-contractor service selected by obligation counts as
            // well as one modified by the user.
            bool unePrestationCoContractantEstSelectionnee = demande.MetaDonneesPolitiquePrestation.EtatEnCours.Where(prestationEtat =>
                (prestationEtat.EstModifieeParUtilisateur || prestationEtat.EstSelectionneeParObligation) && ReferentielRepository.TypesApplicationPrestation.EstCoContractant(prestationEtat.Metadata.TypeApplicationPrestation)).Any();

            var miseAJour = false;
            if (unePrestationCoContractantEstSelectionnee && demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCoContractant)
            {
                miseAJour = result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.EstActive, demande, true);
            }

            return miseAJour;
        }

        #endregion
    }
}
