using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Decision.Services
{
    /// <summary>
    /// Entry points of the credit decision step for a tariff, including the beneficial owner check.
    /// </summary>
    public interface IDecisionService
    {
        /// <summary>
        /// Result of consolidating beneficial owners, as returned for
        /// DemarrerValidationBeneficiairesEffectifs; read it after that call.
        /// </summary>
        BeneficiaireEffectifRetourConsolidation BeneficiairesEffectifsAValider { get; }

        /// <summary>
        /// Starts the decision for the tariff that tarifId identifies.
        /// </summary>
        void DemarreDecision(TarifIdentifiant tarifId);

        /// <summary>
        /// Modifier le renouvellant premium
        /// </summary>
        bool ModifierRenouvelantPremium( long idTarification, bool isCoEmprunteur, bool isRenouvelantPremium );

        /// <summary>
        /// Démarre l'étape de validation des bénéficiaires effectifs
        /// </summary>
        void DemarrerValidationBeneficiairesEffectifs(Tarif tarif);

        /// <summary>
        /// Valide les bénéficiaires effectifs
        /// </summary>
        void ValiderBeneficiairesEffectifs(BeneficiaireEffectif beneficiaireEffectifBO);
    }
}
