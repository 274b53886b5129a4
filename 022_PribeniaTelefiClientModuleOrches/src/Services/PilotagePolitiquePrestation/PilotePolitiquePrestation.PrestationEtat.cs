/*
 * Keeps a request's per-service state (IPrestationEtat) in line with the rules: it reloads the
 * possible policies, re-evaluates each service, clears user choices that no longer fit, and
 * recomputes flags and amounts. Most methods return a bool that says whether they changed
 * anything, so callers can chain them and re-evaluate only when needed.
 * NotifieChangementMontantPrestationSiNecessaire runs a fixed sequence of update steps over the
 * same demande and PropertyChangerResult. It then rolls selected services' amounts up into their
 * packages. State is shared through demande.MetaDonneesPolitiquePrestation, chiefly EtatEnCours
 * and PackagesPrestasEnCours.
 */
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques;
using Common.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    public partial class PilotePolitiquePrestation
    {
        #region private methods

        /// <summary>
        /// Replaces the request's list of possible policies with a fresh lookup and records the
        /// property change in result. The method always returns true, so callers treat this step as
        /// a change every time, even when the new list matches the old one.
        /// </summary>
        private bool MiseAJourPolitiquesPrestationPossiblesSiNecessaire(IDemande demande, PropertyChangerResult result)
        {
            List<IPolitiquePrestationPossible> politiquesPrestationPossibles = this.GetPolitiquesPrestationPossibles(demande);
            demande.MetaDonneesPolitiquePrestation.ListPolitiquePrestationPossible = politiquesPrestationPossibles;
            // The change is registered through an expression on the property path, so listeners
            // learn that the list was replaced whatever its content.
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.ListPolitiquePrestationPossible);

            // This branch only chooses the log message: a null or empty list logs the "none" line
            // instead of the count and ids.
            if (! politiquesPrestationPossibles.IsNullOrEmpty())
            {
                Logger.Debug(m => m("Les {0} politiques prestation possibles pour la demande sont les suivantes: {1}", politiquesPrestationPossibles.Count, string.Join(", ", politiquesPrestationPossibles.Select(p => "'" + p.IdPolitiquePrestation + "'").ToArray())));
            }
            else
            {
                Logger.Debug(m => m("Il n'y a aucune politique prestation possible pour la demande"));
            }

            return true;
        }

        /// <summary>
        /// Evaluates one service state through the supplied delegate, forces default selections,
        /// then aligns the state's applicable services and its value lists with the final
        /// evaluation. Returns true if any part of the state changed. newPrestationsAExclure
        /// receives the applicable details computed here, so the caller can pass them on when
        /// evaluating later services.
        /// </summary>
        private bool MiseAJourPrestationEtatSiNecessaire(IPrestationEtat prestationEtat, Func<IPrestationEtat, PrestationEvaluationResultat> getEvaluationResultat, List<IPrestationApplicableDetail> prestationsApplicablesDetailsAExclure, IDemande demande, out List<IPrestationApplicableDetail> newPrestationsAExclure)
        {
            var hasChanged = false;
            // Captured before any change, so the check at the end can detect a service that has
            // just stopped being applicable.
            var previouslyApplicable = prestationEtat.EstApplicable;

            PrestationEvaluationResultat evaluationResultat = getEvaluationResultat(prestationEtat);

            List<IPrestationApplicableDetail> newPrestationsAExcluret = null;

            // Each call uses |=, which is not short-circuiting, so all three forcing steps run
            // even when an earlier one already reported a change.
            hasChanged |= ForceTrancheAgeSelectionneeSiNecessaire(prestationEtat, demande, evaluationResultat);
            hasChanged |= ForceValeursSelectionneesParDefautSiNecessaire(prestationEtat, demande);
            hasChanged |= ForceSelectionParObligationSiNecessaire(prestationEtat, demande);

            if (hasChanged)
            {
                // Forced selections can alter what applies, so the evaluation is redone on the
                // updated state before its results are used.
                evaluationResultat = getEvaluationResultat(prestationEtat);
            }

            // Computes the applicable details from the evaluation, given the details to exclude.
            // Only the out list is read after this call.
            evaluationResultat.TryGetPrestationApplicables(prestationsApplicablesDetailsAExclure, out newPrestationsAExcluret);

            // A company contractant, a service that applies to the contractant and a personal
            // insurance together leave no applicable services. hasChanged is set even when the
            // list was already empty.
            if (this.ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant) && this.ReferentielRepository.TypesApplicationPrestation.EstContractant(prestationEtat.Metadata.TypeApplicationPrestation) && prestationEtat.Metadata.EstUneAssuranceDePersonne)
            {
                Logger.Debug("Pas de prestations applicables car le contractant est une Entreprise");
                prestationEtat.PrestationsApplicables.Clear();
                hasChanged = true;
            }
            else if (! prestationEtat.PrestationsApplicables.ListEquals(newPrestationsAExcluret, (l, r) => l.PrestationApplicable.IdPrestation.CompareTo(r.PrestationApplicable.IdPrestation)))
            {
                // The lists are compared by IdPrestation. On any mismatch, the whole list is
                // replaced by the evaluated one rather than patched.
                prestationEtat.PrestationsApplicables.Clear();
                prestationEtat.PrestationsApplicables.AddRange(newPrestationsAExcluret);
                hasChanged = true;
            }

            // These lists come from the last evaluation, which includes any forced selections.
            List<ICouvertureMetadata> couverturesApplicables = evaluationResultat.CouverturesApplicables;
            List<IFranchiseMetadata> franchisesApplicables = evaluationResultat.FranchisesApplicables;
            List<IGarantieMetadata> garantiesApplicables = evaluationResultat.GarantiesApplicables;
            List<INiveauPrixMetadata> niveauxPrixApplicables = evaluationResultat.NiveauxPrixApplicables;
            List < ITrancheAgeMetadata > tranchesAgeApplicables = evaluationResultat.TranchesAgeApplicables;

            // The obligation is recomputed after the forcing steps, and the flag is written only
            // when its value differs.
            var doitEtreSelectionneParObligation = this.DoitEtreSelectionneParObligation(demande, prestationEtat);
            if (prestationEtat.EstSelectionneeParObligation != doitEtreSelectionneParObligation)
            {
                prestationEtat.EstSelectionneeParObligation = doitEtreSelectionneParObligation;
                hasChanged = true;
            }

            // Each value list is replaced only when its content differs, so hasChanged reflects
            // real changes and unchanged lists keep their instances.
            if (!couverturesApplicables.ListEquals(prestationEtat.Couvertures.Valeurs))
            {
                prestationEtat.Couvertures.Valeurs = couverturesApplicables;
                hasChanged = true;
            }
            if (!franchisesApplicables.ListEquals(prestationEtat.Franchises.Valeurs))
            {
                prestationEtat.Franchises.Valeurs = franchisesApplicables;
                hasChanged = true;
            }
            if (!garantiesApplicables.ListEquals(prestationEtat.Garanties.Valeurs))
            {
                prestationEtat.Garanties.Valeurs = garantiesApplicables;
                hasChanged = true;
            }
            if (!niveauxPrixApplicables.ListEquals(prestationEtat.NiveauxPrix.Valeurs))
            {
                prestationEtat.NiveauxPrix.Valeurs = niveauxPrixApplicables;
                hasChanged = true;
            }
            if (!tranchesAgeApplicables.ListEquals(prestationEtat.TranchesAge.Valeurs))
            {
                prestationEtat.TranchesAge.Valeurs = tranchesAgeApplicables;
                hasChanged = true;
            }

            // A user selection is dropped only when the state changed and the service went from
            // applicable to not applicable. For example, previouslyApplicable true and
            // EstApplicable now false clears the selection. A service that was never applicable
            // keeps it.
            if (hasChanged && prestationEtat.EstSelectionneeParUtilisateur && previouslyApplicable && ! prestationEtat.EstApplicable)
            {
                prestationEtat.EstSelectionneeParUtilisateur = false;
            }


            newPrestationsAExclure = newPrestationsAExcluret;
            return hasChanged;
        }

        /// <summary>
        /// For the contractant, the co-contractant and the caution, clears the user's age-band
        /// choice when that person's personal insurance state exists, is flagged not applicable and
        /// the person has no birth date. Returns true if at least one choice was cleared.
        /// </summary>
        private bool MiseAJourTrancheAgeSelectionneeParUtilisateurPourAssuranceDePersonneSiNecessaire(IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            var hasChanged = false;

            var dataContratant = demande.MetaDonneesPolitiquePrestation.EtatEnCours.GetPrestationEtatAssuranceDePersonneContractant();
            var dataCoContractant = demande.MetaDonneesPolitiquePrestation.EtatEnCours.GetPrestationEtatAssuranceDePersonneCoContractant();
            var dataCaution = demande.MetaDonneesPolitiquePrestation.EtatEnCours.GetPrestationEtatAssuranceDePersonneCaution();

            // The applicability flag read here is set by
            // MiseAJourFlagsAssuranceDePersonneApplicableSiNecessaire, which the caller runs just
            // before this method.
            if (dataContratant != null && ! demande.MetaDonneesPolitiquePrestation.EstPrestationAssuranceDePersonnePourContractantApplicable)
            {
                if (!demande.Contractant.DateNaissance.HasValue && dataContratant.TranchesAge.AValeurSelectionneeParUtilisateur)
                {
                    dataContratant.TranchesAge.ValeurSelectionneeParUtilisateur = null;
                    hasChanged = true;
                }
            }

            if (dataCoContractant != null && ! demande.MetaDonneesPolitiquePrestation.EstPrestationAssuranceDePersonnePourCoContractantApplicable)
            {
                if (!demande.CoContractant.DateNaissance.HasValue && dataCoContractant.TranchesAge.AValeurSelectionneeParUtilisateur)
                {
                    dataCoContractant.TranchesAge.ValeurSelectionneeParUtilisateur = null;
                    hasChanged = true;
                }
            }

            if (dataCaution != null && ! demande.MetaDonneesPolitiquePrestation.EstPrestationAssuranceDePersonnePourCautionApplicable)
            {
                if (!demande.Caution.DateNaissance.HasValue && dataCaution.TranchesAge.AValeurSelectionneeParUtilisateur)
                {
                    dataCaution.TranchesAge.ValeurSelectionneeParUtilisateur = null;
                    hasChanged = true;
                }
            }

            return hasChanged;
        }

        /// <summary>
        /// Same as the four-argument overload, with raising of the amount-changed event allowed.
        /// </summary>
        private bool NotifieChangementMontantPrestationSiNecessaire(IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            return NotifieChangementMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result, true);
        }

        /// <summary>
        /// Runs the update steps in a fixed order: EtatEnCours is refreshed first because the later
        /// flag and amount steps read it. Returns true only when the amount changed and the event
        /// was raised. When peutDeclencherEvenementMontantPrestationChanged is false, the event is
        /// not raised and the method returns false, even if amounts moved.
        /// </summary>
        private bool NotifieChangementMontantPrestationSiNecessaire(IDemande demande, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result, bool peutDeclencherEvenementMontantPrestationChanged)
        {
            try
            {
                this.MiseAJourEtatEnCoursSiNecessaire(demande, metaDonneesManipulateur, result);

                this.MiseAJourActivationCoContractantSiNecessaire(demande, metaDonneesManipulateur, result);
                this.MiseAJourActivationCautionSiNecessaire(demande, metaDonneesManipulateur, result);

                this.MiseAJourFlagSelectionPrestationMaintenanceSiNecessaire(demande, metaDonneesManipulateur, result);

                this.MiseAJourFlagLA11SansEntretienSiNecessaire(demande, metaDonneesManipulateur, result);

                this.MiseAJourFlagLA11EntetienObligatoire(demande, metaDonneesManipulateur, result);

                this.MiseAJourFlagSelectionPrestationRPUSiNecessaire(demande, metaDonneesManipulateur, result);

                this.MiseAJourFlagSelectionPrestationIDEALSiNecessaire(demande, metaDonneesManipulateur, result);

                // Age-band choices are reset only when the personal insurance applicability flags
                // changed in this pass.
                if (this.MiseAJourFlagsAssuranceDePersonneApplicableSiNecessaire(demande, metaDonneesManipulateur, result))
                {
                    this.MiseAJourTrancheAgeSelectionneeParUtilisateurPourAssuranceDePersonneSiNecessaire(demande, metaDonneesManipulateur, result);
                }

                this.MiseAJourFlagsSelectionPrestationAssuranceDePersonneSiNecessaire(demande, metaDonneesManipulateur, result);

                this.MiseAJourFlagsSelectionPrestationAssuranceDePersonneSeniorSiNecessaire(demande, metaDonneesManipulateur, result);

                this.MiseAJourFlagPrestationObligatoireNonApplicableSiNecessaire(demande, metaDonneesManipulateur, result);

                // The amount result is kept for the event decision, because the steps after it do
                // not report changes.
                var montantPrestationChanged = this.MiseAJourMontantPrestationSiNecessaire(demande, metaDonneesManipulateur, result);

                this.MiseAJourMontantsAssuranceDePersonnePourTAEASiNecessaire(demande, metaDonneesManipulateur, result);

                // Package totals are recomputed after every service amount is updated, otherwise
                // they would sum stale amounts.
                MisAJourMontantsPrestationDansLesPackages(demande);

                if (montantPrestationChanged && peutDeclencherEvenementMontantPrestationChanged)
                {
                    this.OnMontantPrestationChanged(result);
                    return true;
                }

                return false;
            }
            finally
            {
                // Being in finally, the trace is written even when a step throws. The detail
                // string is built only when trace logging is on.
                if (Logger.IsTraceEnabled)
                {
                    string detailInfoEtatEncours = this.DetailsProvider.GetDetailInfoEtatEnCours(demande);
                    Logger.Trace(m => m("Voici le détails de l'état en cours des prestations:\n{0}", detailInfoEtatEncours));
                }
            }
        }

        /// <summary>
        /// For each package that has a matching service state in EtatEnCours, sets that state's TTC
        /// and HT amounts to the sums over selected states whose code belongs to the package.
        /// Example: a package holding A (TTC 10, selected) and B (TTC 5, not selected) gets TTC 10.
        /// With nothing selected, it gets 0.
        /// </summary>
        private static void MisAJourMontantsPrestationDansLesPackages(IDemande demande)
        {
            var packs = demande.MetaDonneesPolitiquePrestation.PackagesPrestasEnCours;
            var prestas = demande.MetaDonneesPolitiquePrestation.EtatEnCours;
            if (packs == null || prestas == null)
            {
                return;
            }

            packs.ForEach(pack =>
            {
                // Find returns the first state with the package code. A package without its own
                // state is skipped and its amounts stay untouched.
                var packPresta = prestas.Find(pre => pre.Metadata.Code == pack.CodePackage);
                if (packPresta == null) {
                    return;
                }
                var prestasSelectionnees = prestas.Where(presta => (pack.PrestasCommercialesPackage.Select(p => p.Metadata.Code).Contains(presta.Metadata.Code)) && presta.EstSelectionnee).ToList();
                packPresta.MontantPrestationTTC = prestasSelectionnees.Sum(p => p.MontantPrestationTTC);
                packPresta.MontantPrestationHT = prestasSelectionnees.Sum(p => p.MontantPrestationHT);

            });
        }

        /// <summary>
        /// Builds a comma-separated list of commercial labels, taking from each non-empty list the
        /// first non-empty label. Counts are appended when several lists are passed. Example: three
        /// lists whose labels are A, A and B give "A (x2), B". A list with no label contributes an
        /// empty key.
        /// </summary>
        private string ObtientAssuranceDePersonneLibelleCommercial(params List<IPrestationApplicableDetail>[] prestationApplicableDetails)
        {
            if (prestationApplicableDetails.IsNullOrEmpty())
            {
                return string.Empty;
            }

            Dictionary<string, int> assuranceDePersonneLibelleCommercials = new Dictionary<string, int>();

            foreach (List<IPrestationApplicableDetail> prestationApplicableDetail in prestationApplicableDetails)
            {
                if (!prestationApplicableDetail.IsNullOrEmpty())
                {
                    string libelleCommercial = prestationApplicableDetail
                        .Where(pa => pa.PrestationApplicable != null && !string.IsNullOrEmpty(pa.PrestationApplicable.LibelleCommercial))
                        .Select(pa => pa.PrestationApplicable.LibelleCommercial)
                        .FirstOrDefault() ?? string.Empty;

                    if (assuranceDePersonneLibelleCommercials.ContainsKey(libelleCommercial))
                    {
                        assuranceDePersonneLibelleCommercials[libelleCommercial]++;
                    }
                    else
                    {
                        assuranceDePersonneLibelleCommercials.Add(libelleCommercial, 1);
                    }
                }
            }

            if (assuranceDePersonneLibelleCommercials.Count == 0)
            {
                return string.Empty;
            }

            // With a single list, no "(xN)" suffix is ever added, even when a label repeats.
            bool mustAddPackageCountInfos = prestationApplicableDetails.Length > 1;
            StringBuilder stringBuilder = new StringBuilder(64);

            foreach (KeyValuePair<string, int> assuranceDePersonneCodeIncidents in assuranceDePersonneLibelleCommercials)
            {
                if (mustAddPackageCountInfos && assuranceDePersonneCodeIncidents.Value > 1)
                {
                    stringBuilder.AppendFormat("{0} (x{1}), ", assuranceDePersonneCodeIncidents.Key, assuranceDePersonneCodeIncidents.Value);
                }
                else
                {
                    stringBuilder.AppendFormat("{0}, ", assuranceDePersonneCodeIncidents.Key);
                }
            }

            // Every entry ends with ", ", and the dictionary is non-empty here, so the final two
            // characters are always that separator and are trimmed.
            if (stringBuilder.Length > 1)
            {
                stringBuilder.Remove(stringBuilder.Length - 2, 2);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Tells whether this policy still applies to the request by rerunning the finder on this
        /// policy alone. The filters it uses depend on DoitChargerPolitiquePrestationPossible.
        /// Returns true only when exactly one policy comes back and it equals the input.
        /// </summary>
        private bool PeutAppliquerPolitiquePrestation(PolitiquePrestation politiquePrestation, IDemande demande)
        {
            if (politiquePrestation == null)
            {
                return false;
            }

            bool doitChargerPolitiquePrestationPossible = demande.MetaDonneesPolitiquePrestation.DoitChargerPolitiquePrestationPossible;
            // The delegate restricts the finder's search to the single policy with this
            // IdPrestation identifier, looked up in each container.
            Func<IPolitiquePrestationContainer, List<PolitiquePrestation>> getPolitiguesPrestations = c => new List<PolitiquePrestation>() { c.GetPolitiquePrestation(politiquePrestation.IdPolitiquePrestation) };
            IPolitiqueFiltre[] politiqueFiltres = this.PolitiquePrestationFinder.GetPolitiqueFiltres(doitChargerPolitiquePrestationPossible);
            List<PolitiquePrestation> politiquesPrestations = this.PolitiquePrestationFinder.GetPolitiquesPrestationApplicables(demande, getPolitiguesPrestations, politiqueFiltres);

            // No result, or more than one, means the policy cannot be applied as given.
            if (politiquesPrestations == null || politiquesPrestations.Count != 1)
            {
                return false;
            }
            return politiquePrestation.EqualsExtension(politiquesPrestations[0]);
        }

        /// <summary>
        /// Default selection is refused only for services that apply to the contractant and are
        /// personal insurances. This holds when the contractant is a company or the business
        /// category is tied to La11. Every other combination allows it.
        /// </summary>
        private bool PeutSelectionnerParDefautPrestationEtat(IPrestationEtat prestationEtat, IDemande demande)
        {
            if (this.ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant))
            {
                if (! this.ReferentielRepository.TypesApplicationPrestation.EstContractant(prestationEtat.Metadata.TypeApplicationPrestation))
                {
                    return true;
                }
                return (! prestationEtat.Metadata.EstUneAssuranceDePersonne);
            }

            if (this.ReferentielRepository.CategoriesAffaire.EstAssocieeALa11(demande.MetaDonneesPolitiquePrestation.CategorieAffaire))
            {
                if (! this.ReferentielRepository.TypesApplicationPrestation.EstContractant(prestationEtat.Metadata.TypeApplicationPrestation))
                {
                    return true;
                }
                return (! prestationEtat.Metadata.EstUneAssuranceDePersonne);
            }

            return true;
        }

        /// <summary>
        /// Clears every user-made choice on the state: the selection flag, the forced deselection,
        /// and the chosen value of each list. A value is cleared only when the metadata says the
        /// service has that dimension. Returns true if anything was cleared.
        /// </summary>
        private bool PrestationEtatAnnuleMiseAJourUtilisateur(IPrestationEtat prestationEtat)
        {
            var hasChanged = false;

            if (prestationEtat.EstSelectionneeParUtilisateur)
            {
                prestationEtat.EstSelectionneeParUtilisateur = false;
                hasChanged = true;
            }

            if (prestationEtat.ForceDeselectionneeParUtilisateur)
            {
                prestationEtat.ForceDeselectionneeParUtilisateur = false;
                hasChanged = true;
            }

            if (prestationEtat.Metadata.ACouverture && prestationEtat.Couvertures.AValeurSelectionneeParUtilisateur)
            {
                prestationEtat.Couvertures.ValeurSelectionneeParUtilisateur = null;
                hasChanged = true;
            }

            if (prestationEtat.Metadata.AFranchise && prestationEtat.Franchises.AValeurSelectionneeParUtilisateur)
            {
                prestationEtat.Franchises.ValeurSelectionneeParUtilisateur = null;
                hasChanged = true;
            }

            if (prestationEtat.Metadata.AGarantie && prestationEtat.Garanties.AValeurSelectionneeParUtilisateur)
            {
                prestationEtat.Garanties.ValeurSelectionneeParUtilisateur = null;
                hasChanged = true;
            }

            if (prestationEtat.Metadata.ANiveauPrix && prestationEtat.NiveauxPrix.AValeurSelectionneeParUtilisateur)
            {
                prestationEtat.NiveauxPrix.ValeurSelectionneeParUtilisateur = null;
                hasChanged = true;
            }

            if (prestationEtat.Metadata.ATrancheAge && prestationEtat.TranchesAge.AValeurSelectionneeParUtilisateur)
            {
                prestationEtat.TranchesAge.ValeurSelectionneeParUtilisateur = null;
                hasChanged = true;
            }

            return hasChanged;
        }

        /// <summary>
        /// Shorthand for the three-argument overload with true as its last argument.
        /// </summary>
        private void ResetFlags(IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur, PropertyChangerResult result)
        {
            ResetFlags(metaDonneesManipulateur, result, true);
        }

        #endregion private methods
    }
}
