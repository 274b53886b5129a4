/*
 * Declares a settable state bag with no behaviour of its own. It holds selection flags,
 * applicability and warning flags, per-period and global amounts, the current lists of states and
 * packages, and three PolitiquePrestation slots plus a container of them. Any holder can reassign
 * every member except PrestationMetadataManager, which is read-only, so only the implementer
 * decides which instance it returns.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    public interface IMetaDonneesPolitiquePrestationManipulateur
    {
        bool ASelectionnerPrestationMaintenance { get; set; }
        bool ASelectionnerPrestationPourCaution { get; set; }
        bool ASelectionnerPrestationPourCoContractant { get; set; }
        bool ASelectionnerPrestationPourContractant { get; set; }

          bool ASelectionnerPrestationAssuranceDePersonneSeniorPourCaution { get; set; }

          bool ASelectionnerPrestationAssuranceDePersonneSeniorPourCoContractant { get; set; }

          bool ASelectionnerPrestationAssuranceDePersonneSeniorPourContractant { get; set; }
          bool ASelectionnerPrestationRPU { get; set; }
        bool ASelectionnerPrestationIDEAL { get; set; }

        string AssuranceDePersonneLibelle { get; set; }
        
        /// <summary>
        /// The four assurance amounts are nullable, so an unset value stays distinct from 0. The
        /// MontantPrestation amounts below are plain doubles and always hold a number.
        /// </summary>
        double? AssuranceDePersonneMontantGlobalHT { get; set; }

        double? AssuranceDePersonneMontantGlobalTTC { get; set; }

        double? AssuranceDePersonneMontantParPeriodeHT { get; set; }

        double? AssuranceDePersonneMontantParPeriodeTTC { get; set; }
        ICategorieAffaire CategorieAffaire { get; set; }

        bool DoitAvertirPrestationAssuranceDePersonneNonApplicable { get; set; }

        bool DoitAvertirPrestationObligatoireNonApplicable { get; set; }

        bool DoitCalculerTAEA { get; set; }

        bool EstAffaireLa11SansEntretien { get; set; }

        bool EstAffaireLa11EntretienObligatoire { get; set; }

        bool EstPrestationAssuranceDePersonnePourCautionApplicable { get; set; }

        bool EstPrestationAssuranceDePersonnePourCoContractantApplicable { get; set; }

        bool EstPrestationAssuranceDePersonnePourContractantApplicable { get; set; }

        /// <summary>
        /// Both list properties have setters, so a caller can swap the whole list as well as edit
        /// its contents. Holders should not assume the instance stays the same between reads.
        /// </summary>
        List<IPrestationEtat> EtatEnCours { get; set; }

        List<IPackagePrestation> PackagesPrestasEnCours { get; set; }

        double MontantPrestationGlobalHT { get; set; }

        double MontantPrestationGlobalTTC { get; set; }

        double MontantPrestationParPeriodeHT { get; set; }

        double MontantPrestationParPeriodeTTC { get; set; }

        double MontantPrestationRistourneParPeriodeHT { get; set; }

        /// <summary>
        /// These are three separate slots of the same type, so the current, normal and promo
        /// politiques can be held at once and set independently.
        /// </summary>
        PolitiquePrestation PolitiquePrestationEnCours { get; set; }

        PolitiquePrestation PolitiquePrestationNormaleEnCours { get; set; }

        PolitiquePrestation PolitiquePrestationPromoEnCours { get; set; }

        IPolitiquePrestationContainer PolitiquesPrestation { get; set; }

        PrestationMetadataManager PrestationMetadataManager { get; }

        bool UtilisateurAModifierPrestations { get; set; }
    }
}
