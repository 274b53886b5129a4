using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Interface pour les metadonnées de l'orchestrateur pour les polpres (politiques prestations)
    /// </summary>    
    public interface IMetaDonneesPolitiquePrestation
    {
        /// <summary>
        /// Obtient ou modifie une valeur indiquant si les polpres peuvent se recharger
        /// </summary>
        bool DoitChargerPolitiquePrestationPossible { get; set; }

        /// <summary>
        /// Obtient la liste des polpres possibles
        /// </summary>
        List<IPolitiquePrestationPossible> ListPolitiquePrestationPossible { get; set; }

        /// <summary>
        /// Obtient une valeur indiquant si c'est que la catégailre est bien récupérée
        /// </summary>
        bool ACategorieAffaire { get; }

        /// <summary>
        /// Obtient la catégorie affaire en cours
        /// </summary>
        ICategorieAffaire CategorieAffaire { get; }

        /// <summary>
        /// Obtient une valeur indiquant si une politique prestation est en cours
        /// </summary>
        bool APolitiquePrestationEnCours { get; }

        /// <summary>
        /// Obtient une valeur indiquant si une politique prestation promotionnelle est en cours
        /// </summary>
        bool APolitiquePrestationPromoEnCours { get; }

        /// <summary>
        /// Obtient la politique prestation en cours.
        /// C'est cette polpre qui est chargée à l'instant t.
        /// </summary>
        PolitiquePrestation PolitiquePrestationEnCours { get; }

        /// <summary>
        /// Obtient ou modifie le libellé de la politique prestation en cours
        /// </summary>
        string PolitiquePrestationLibelle { get; set; }

        /// <summary>
        /// Obtient la politique prestation normale en cours
        /// </summary>
        PolitiquePrestation PolitiquePrestationNormaleEnCours { get; }

        /// <summary>
        /// Obtient la politique prestation promotionnelle en cours
        /// </summary>
        PolitiquePrestation PolitiquePrestationPromoEnCours { get; }

        /// <summary>
        /// Obtient le conteneur des politiques prestations
        /// </summary>
        IPolitiquePrestationContainer PolitiquesPrestation { get; }

        /// <summary>
        /// Obtient une valeur indiquant si la polpre en cours est affaire la11 sans entretien
        /// </summary>
        bool EstAffaireLa11SansEntretien { get; }

        /// <summary>
        /// Obtient une valeur indiquant si la politique en cours est affaire la11 avec entretien obligatoire
        /// </summary>
        bool EstAffaireLa11EntretienObligatoire { get; }

        /// <summary>
        /// Obtient la liste des packages de prestations qui seront calculés dans le moteur de tarification
        /// </summary>
        List<IPackagePrestation> PackagesPrestasEnCours { get; }

        /// <summary>
        /// Obtient la liste des etats des prestations calculées dans le moteur tarification
        /// </summary>
        List<IPrestationEtat> EtatEnCours { get; }

        /// <summary>
        /// Obtient une valeur indiquant si la politique en cours permet de sélectionner au moins une prestation maintenance
        /// </summary>
        bool ASelectionnerPrestationMaintenance { get; }

        /// <summary>
        /// Obtient une valeur indiquant si la politique en cours permet de sélectionner au moins une prestation pour la caution
        /// </summary>
        bool ASelectionnerPrestationPourCaution { get; }

        /// <summary>
        /// Retourne vrai si la prestation assurance de personne senior est selectionnable pour la caution
        /// </summary>    
        bool ASelectionnerPrestationAssuranceDePersonneSeniorPourCaution { get; }

        /// <summary>
        /// Unlike ASelectionnerPrestationAssuranceDePersonneSeniorPourCaution just above, this flag
        /// says whether personal insurance applies to the guarantor at all, not whether the senior
        /// variant can be chosen. The two are separate getters, so one may be true while the other
        /// is false. Callers that need both conditions must test both. It is read-only, so the
        /// orchestrator computes it from the loaded service policy and the screen cannot force it.
        /// </summary>
        bool EstPrestationAssuranceDePersonnePourCautionApplicable { get; }

        /// <summary>
        /// Obtient une valeur indiquant si la politique en cours permet de sélectionner au moins une prestation pour le coContractant
        /// </summary>
        bool ASelectionnerPrestationPourCoContractant { get; }

        /// <summary>
        /// Retourne vrai si la prestation assurance de personne senior est selectionnable pour le coContractant
        /// </summary>    
        bool ASelectionnerPrestationAssuranceDePersonneSeniorPourCoContractant { get; }

        /// <summary>
        /// Counterpart for the co-contractor of the guarantor flag. It is separate from both
        /// ASelectionnerPrestationPourCoContractant and the senior-selectable flag above. A
        /// co-contractor may therefore have selectable services while personal insurance does not
        /// apply to them. It is read-only, so any change has to come from the service policy in
        /// force.
        /// </summary>
        bool EstPrestationAssuranceDePersonnePourCoContractantApplicable { get; }

        /// <summary>
        /// Obtient une valeur indiquant si la politique en cours permet de sélectionner au moins une prestation pour la contrat
        /// </summary>
        bool ASelectionnerPrestationPourContractant { get; }

        /// <summary>
        /// Obtient le montant global de prestations (HT)
        /// </summary>
        double MontantPrestationGlobalHT { get; }

        /// <summary>
        /// Obtient le montant de prestation par période HT
        /// </summary>
        double MontantPrestationParPeriodeHT { get; }

        /// <summary>
        /// Obtient le montant global de prestations (TTC)
        /// </summary>
        double MontantPrestationGlobalTTC { get; }

        /// <summary>
        /// Obtient le montant de prestation par période (TTC)
        /// </summary>
        double MontantPrestationParPeriodeTTC { get; }

        /// <summary>
        /// Retourne vrai si la prestation assurance de personne senior est selectionnable pour le contractant
        /// </summary>    
        bool ASelectionnerPrestationAssuranceDePersonneSeniorPourContractant { get; }

        /// <summary>
        /// Counterpart for the contractor, following the same pattern as the guarantor and
        /// co-contractor flags. DoitAvertirPrestationAssuranceDePersonneNonApplicable is a distinct
        /// getter, so raising that warning is not automatically tied to this value. Any new party
        /// type should get its own trio: selectable, senior selectable and applicable.
        /// </summary>
        bool EstPrestationAssuranceDePersonnePourContractantApplicable { get; }

        /// <summary>
        /// Obtient le montant de prestation par période de ristorune (HT)
        /// </summary>
        double MontantPrestationRistourneParPeriodeHT { get; }

        /// <summary>
        /// Obtient une valeur indiquant si une prestation RPU est sélectionnable
        /// </summary>
        bool ASelectionnerPrestationRPU { get; }

        /// <summary>
        /// Obtient une valeur indiquant si une prestation IDEAL est sélectionnable
        /// </summary>
        bool ASelectionnerPrestationIDEAL { get; }

        /// <summary>
        /// Obtient ou modifie le libellé de l'assurance de personne
        /// </summary>
        string AssuranceDePersonneLibelle { get; }

        /// <summary>
        /// Obtient ou modifie le montant global HT de l'assurance de personne
        /// </summary>
        double? AssuranceDePersonneMontantGlobalHT { get; }

        /// <summary>
        /// Obtient ou modifie le montant global TTC de l'assurance de personne
        /// </summary>
        double? AssuranceDePersonneMontantGlobalTTC { get; }

        /// <summary>
        /// Obtient ou modifie le montant par période HT de l'assurance de personne
        /// </summary>
        double? AssuranceDePersonneMontantParPeriodeHT { get; }

        /// <summary>
        /// Obtient ou modifie le montant par période TTC de l'assurance de personne
        /// </summary>
        double? AssuranceDePersonneMontantParPeriodeTTC { get; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si le tau actuariel effectif global doit être calculé ou non
        /// </summary>
        bool DoitCalculerTAEA { get; }

        /// <summary>
        /// Indique si on doit avertir que la prestation AssuranceDePersonne n'est pas applicable
        /// </summary>
        bool DoitAvertirPrestationAssuranceDePersonneNonApplicable { get; }

        /// <summary>
        /// Indique si on doit avertir que la prestation Obligatoire n'est pas applicable
        /// </summary>
        bool DoitAvertirPrestationObligatoireNonApplicable { get; }
    }
}
