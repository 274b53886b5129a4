using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Règle métier permettant de vérifier le choix d'une option de prestation et d'entretien selon le contrôle politique de prestation
    /// Dans le cas d'un produit commercial de la famille Loa Cool Plus, la Politique Prestation est obligatoire
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.InstancePerDependency, ComponentServiceType.Self, typeof(IRegleMetier))]
    public class LoaCoolPlusSansRPURegleMetier : RegleMetierBase
    {
        public LoaCoolPlusSansRPURegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository, r => r.Erreurs.TEL_122, false)
        {
        }

        /// <inheritdoc />
        protected override bool EstApplicable(IDemande demande)
        {
            // Only commercial products recognised as Loa Plus are checked. Every other product
            // skips the rule.
            if (!ReferentielRepository.ProduitCommercialRepository.EstLoaPlus(demande.Tarif.ProduitCommercial))
                return false;
            
            return true;
        }

        /// <inheritdoc />
        protected override bool EstValide(IDemande demande)
        {
            // For those products, the request is valid only when the RPU service option has been
            // selected.
            return demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationRPU;
        }
    }
}
