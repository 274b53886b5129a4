/*
 * Holds the outcome of one evaluation: the details of the applicable prestations, and for each of
 * five dimensions (couverture, franchise, garantie, niveau de prix, tranche d'âge) the applicable
 * metadata list and a default value. The constructor turns null lists into empty ones, so the A…
 * flags and loops never see a null list, while the defaults may remain null. The details are kept
 * private and can only be read through TryGetPrestationApplicables. That method returns a new
 * list, minus any detail whose IdPrestation matches an exclusion entry.
 * PrestationMontantCalculateur relies on this filter to avoid counting an optional prestation that
 * is already in the main result.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    public class PrestationEvaluationResultat
    {
        public PrestationEvaluationResultat(List<IPrestationApplicableDetail> prestationsApplicablesDetails,
            List<ICouvertureMetadata> couverturesApplicables,
            ICouvertureMetadata couvertureParDefaut,
            List<IFranchiseMetadata> franchisesApplicables,
            IFranchiseMetadata franchiseParDefaut,
            List<IGarantieMetadata> garantiesApplicables,
            IGarantieMetadata garantieParDefaut,
            List<INiveauPrixMetadata> niveauxPrixApplicables,
            INiveauPrixMetadata niveauPrixParDefaut,
            List<ITrancheAgeMetadata> tranchesAgeApplicables,
            ITrancheAgeMetadata trancheAgeParDefaut)
        {
            // A null list becomes an empty list here. The default values are stored as given and
            // can be null even when their list has entries.
            this.PrestationsApplicablesDetails = prestationsApplicablesDetails ?? new List<IPrestationApplicableDetail>();
            CouverturesApplicables = couverturesApplicables ?? new List<ICouvertureMetadata>();
            CouvertureParDefaut = couvertureParDefaut;
            FranchisesApplicables = franchisesApplicables ?? new List<IFranchiseMetadata>();
            FranchiseParDefaut = franchiseParDefaut;
            GarantiesApplicables = garantiesApplicables ?? new List<IGarantieMetadata>();
            GarantieParDefaut = garantieParDefaut;
            NiveauxPrixApplicables = niveauxPrixApplicables ?? new List<INiveauPrixMetadata>();
            NiveauPrixParDefaut = niveauPrixParDefaut;
            TranchesAgeApplicables = tranchesAgeApplicables ?? new List<ITrancheAgeMetadata>();
            TrancheAgeParDefaut = trancheAgeParDefaut;
        }

        /// <summary>
        /// Each A… flag is true when its list holds at least one entry. An empty list and a null
        /// list both give false.
        /// </summary>
        public bool ACouvertureApplicable { get { return (CouverturesApplicables != null && CouverturesApplicables.Count > 0); } }
        public bool AFranchiseApplicable { get { return (FranchisesApplicables != null && FranchisesApplicables.Count > 0); } }
        public bool AGarantieApplicable { get { return (GarantiesApplicables != null && GarantiesApplicables.Count > 0); } }
        public bool ANiveauPrixApplicable { get { return (NiveauxPrixApplicables != null && NiveauxPrixApplicables.Count > 0); } }
        /// <summary>
        /// This flag is private like the details it tests, so outside code learns about the details
        /// only from the return value of TryGetPrestationApplicables.
        /// </summary>
        private bool APrestationsApplicablesDetails { get { return (PrestationsApplicablesDetails != null && PrestationsApplicablesDetails.Count > 0); } }
        public bool ATrancheAgeApplicable { get { return (TranchesAgeApplicables != null && TranchesAgeApplicables.Count > 0); } }

        public ICouvertureMetadata CouvertureParDefaut { get; private set; }
        public List<ICouvertureMetadata> CouverturesApplicables { get; private set; }
        public IFranchiseMetadata FranchiseParDefaut { get; private set; }
        public List<IFranchiseMetadata> FranchisesApplicables { get; private set; }
        public IGarantieMetadata GarantieParDefaut { get; private set; }
        public List<IGarantieMetadata> GarantiesApplicables { get; private set; }
        public INiveauPrixMetadata NiveauPrixParDefaut { get; private set; }
        public List<INiveauPrixMetadata> NiveauxPrixApplicables { get; private set; }
        private List<IPrestationApplicableDetail> PrestationsApplicablesDetails { get; set; }
        public ITrancheAgeMetadata TrancheAgeParDefaut { get; private set; }
        public List<ITrancheAgeMetadata> TranchesAgeApplicables { get; private set; }

        /// <summary>
        /// Calls the filtering overload with an empty exclusion list, so every stored detail is
        /// returned.
        /// </summary>
        public bool TryGetPrestationApplicables(out List<IPrestationApplicableDetail> prestationsApplicables)
        {
            return TryGetPrestationApplicables(new List<IPrestationApplicableDetail>(), out prestationsApplicables);
        }

        /// <summary>
        /// Builds a new list of the stored details that are not excluded, and returns true only if
        /// that list is non-empty. The items are the same objects as the stored details, so when a
        /// caller sets amounts on them, the stored details change too.
        /// </summary>
        public bool TryGetPrestationApplicables(List<IPrestationApplicableDetail> prestationsAExclure, out List<IPrestationApplicableDetail> prestationsApplicables)
        {
            // The out list is assigned before the early return, so callers get an empty, non-null
            // list even when the method returns false.
            prestationsApplicables = new List<IPrestationApplicableDetail>();

            if (!APrestationsApplicablesDetails)
            {
                return false;
            }

            prestationsApplicables = new List<IPrestationApplicableDetail>();

            foreach (var it in PrestationsApplicablesDetails)
            {
                // Matching uses IdPrestation, not the reference. For example, details with ids 1,
                // 2 and 3 and an exclusion with id 2 give [1, 3] and true, while exclusions with
                // ids 1, 2 and 3 give [] and false.
                long prestationApplicableId = it.PrestationApplicable.IdPrestation;

                // Null entries in the exclusion list are skipped. A null exclusion list itself
                // throws NullReferenceException here, but only when there is at least one stored
                // detail.
                if (!prestationsAExclure.Exists(p => p != null && p.PrestationApplicable.IdPrestation == prestationApplicableId))
                {
                    prestationsApplicables.Add(it);
                }
            }

            // Returns false when every detail was excluded, not only when there were no details at
            // all.
            return prestationsApplicables.Count > 0;
        }
    }
}
