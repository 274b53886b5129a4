/*
 * Gathers the state of the service-policy selection: the current, normal and promo policies, the
 * list of possible policies, per-role selection and applicability flags, and the service and
 * personal-insurance amounts. It is a property bag; its only logic is the presence flags, which
 * compare references with null. A PrestationMetadataManager is created with each instance and
 * stays fixed for its lifetime. Keeping the three policy references and the amounts consistent
 * with one another is left to the callers.
 */
using System.Collections.Generic;
using System.Diagnostics;

using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    [DebuggerDisplay("MetaDonneesPolitiquePrestation[APolitiquePrestationEnCours='{APolitiquePrestationEnCours}' / MontantPrestationParPeriodeTTC='{MontantPrestationParPeriodeTTC}']")]
    public class MetaDonneesPolitiquePrestation : IMetaDonneesPolitiquePrestation, IMetaDonneesPolitiquePrestationManipulateur
    {
        /// <summary>
        /// Readonly and created in the constructor, so every instance owns exactly one manager for
        /// its whole life; the getter exposes it but offers no way to replace it.
        /// </summary>
        private readonly PrestationMetadataManager _prestationMetadataManager;

        public MetaDonneesPolitiquePrestation()
        {
            _prestationMetadataManager = new PrestationMetadataManager();
        }

        public bool ACategorieAffaire
        {
            get { return CategorieAffaire != null; }
        }

        /// <summary>
        /// Tests only PolitiquePrestationEnCours; setting PolitiquePrestationNormaleEnCours alone
        /// leaves this flag false.
        /// </summary>
        public bool APolitiquePrestationEnCours
        {
            get
            {
                return PolitiquePrestationEnCours != null;
            }
        }

        /// <summary>
        /// Reflects PolitiquePrestationPromoEnCours alone, independent of the current and normal
        /// policies.
        /// </summary>
        public bool APolitiquePrestationPromoEnCours
        {
            get { return PolitiquePrestationPromoEnCours != null; }
        }

        public bool ASelectionnerPrestationMaintenance { get; set; }

        public bool ASelectionnerPrestationPourCaution { get; set; }

        public bool ASelectionnerPrestationPourCoContractant { get; set; }

        public bool ASelectionnerPrestationPourContractant { get; set; }

        public bool ASelectionnerPrestationAssuranceDePersonneSeniorPourCaution { get; set; }

        public bool ASelectionnerPrestationAssuranceDePersonneSeniorPourCoContractant { get; set; }

        public bool ASelectionnerPrestationAssuranceDePersonneSeniorPourContractant { get; set; }

        public bool ASelectionnerPrestationRPU { get; set; }

        public bool ASelectionnerPrestationIDEAL { get; set; }

        public string AssuranceDePersonneLibelle { get; set; }

        /// <summary>
        /// The personal-insurance amounts are nullable, so null means no amount; the service
        /// amounts further down are plain doubles and read 0 when unset.
        /// </summary>
        public double? AssuranceDePersonneMontantGlobalHT { get; set; }

        public double? AssuranceDePersonneMontantGlobalTTC { get; set; }

        public double? AssuranceDePersonneMontantParPeriodeHT { get; set; }

        public double? AssuranceDePersonneMontantParPeriodeTTC { get; set; }

        public ICategorieAffaire CategorieAffaire { get; set; }

        public bool DoitAvertirPrestationAssuranceDePersonneNonApplicable { get; set; }

        public bool DoitAvertirPrestationObligatoireNonApplicable { get; set; }

        public bool DoitCalculerTAEA { get; set; }

        public bool DoitChargerPolitiquePrestationPossible { get; set; }

        public bool EstAffaireLa11SansEntretien { get; set; }

        public bool EstAffaireLa11EntretienObligatoire { get; set; }

        public bool EstPrestationAssuranceDePersonnePourCautionApplicable { get; set; }

        public bool EstPrestationAssuranceDePersonnePourCoContractantApplicable { get; set; }

        public bool EstPrestationAssuranceDePersonnePourContractantApplicable { get; set; }

        /// <summary>
        /// Not initialised by the constructor, so it is null until a caller assigns a list.
        /// </summary>
        public List<IPrestationEtat> EtatEnCours { get; set; }

        public List<IPolitiquePrestationPossible> ListPolitiquePrestationPossible { get; set; }

        public double MontantPrestationGlobalHT { get; set; }

        public double MontantPrestationGlobalTTC { get; set; }

        public double MontantPrestationParPeriodeHT { get; set; }

        public double MontantPrestationParPeriodeTTC { get; set; }

        public double MontantPrestationRistourneParPeriodeHT { get; set; }

        /// <summary>
        /// The current, normal and promo policies are three separate references; nothing here ties
        /// the current one to either of the other two.
        /// </summary>
        public PolitiquePrestation PolitiquePrestationEnCours { get; set; }

        public string PolitiquePrestationLibelle { get; set; }

        public PolitiquePrestation PolitiquePrestationNormaleEnCours { get; set; }

        public PolitiquePrestation PolitiquePrestationPromoEnCours { get; set; }

        public IPolitiquePrestationContainer PolitiquesPrestation { get; set; }

        /// <summary>
        /// Always returns the same instance created in the constructor, never null.
        /// </summary>
        public PrestationMetadataManager PrestationMetadataManager
        {
            get { return _prestationMetadataManager; }
        }
        public bool UtilisateurAModifierPrestations { get; set; }

        #region IMetaDonneesPolitiquePrestation Membres

        /// <summary>
        /// Like EtatEnCours, starts null rather than empty.
        /// </summary>
        public List<IPackagePrestation> PackagesPrestasEnCours { get; set; }

        #endregion

    }
}
