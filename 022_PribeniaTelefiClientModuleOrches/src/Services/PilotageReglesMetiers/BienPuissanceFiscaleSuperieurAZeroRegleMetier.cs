using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Règle Métier permettant de vérifier que la puissance fiscale saisie dans un bien est supérieure à 0
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.InstancePerDependency, ComponentServiceType.Self, typeof(IRegleMetier))]
    public class BienPuissanceFiscaleSuperieurAZeroRegleMetier : RegleMetierBase
    {
        public BienPuissanceFiscaleSuperieurAZeroRegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository, r => r.Erreurs.TEL_083)
        {
        }

        /// <summary>
        /// A ne déclencher que quand on sélectionne un bien automobile ou un camping-car "véhicule de loisir"
        /// </summary>
        /// <param name="demande">La demande possédant le bien</param>
        /// <returns></returns>
        protected override bool EstApplicable(IDemande demande)
        {
            // Both fiscal power and purchase price must be entered, and the vehicle must be an
            // automobile or a leisure camping-car. Any other vehicle skips the check.
            if (demande.Bien.PuissanceFiscale.HasValue && demande.Bien.MontantPrixAchatTTC.HasValue)
                return ReferentielRepository.Marches.EstAutomobile(demande.Marche) ||
                    (ReferentielRepository.Marches.EstLoisirs(demande.Marche) && ReferentielRepository.NatureBiens.EstCampingCar(demande.Bien.Nature));

            return false;
        }

        protected override bool EstValide(IDemande demande)
        {
            // EstApplicable has already ensured a value is present. A value of 0 or below is
            // rejected, for example 0 fails and 4 passes.
            return demande.Bien.PuissanceFiscale > 0;
        }


    }
}
