/*
 * Checks that the forecast mileage of the buy-back commitment reaches the minimum annual mileage
 * from the parameter container, raising TEL_035 with that minimum. Each of the three overrides
 * reads the parameter again through TryGetValue.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Specific, typeof(IRegleMetier))]
    public class TarifEngagementDeRepriseKilometragePrevisionnelSuperieurMinimumAnnuelRegleMetier : RegleMetierBase
    {
        public TarifEngagementDeRepriseKilometragePrevisionnelSuperieurMinimumAnnuelRegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository, r => r.Erreurs.TEL_035)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            int kmMini = 0;
            // Without a configured minimum there is nothing to compare against, so the rule is not
            // applied.
            if (!ReferentielRepository.ParametreContainer.KilometrageAnnuelMinimum.TryGetValue(out kmMini))
            {
                return false;
            }
           

            // A forecast of 0 is treated as not entered and skips the rule.
            if (demande.Tarif.EngagementDeReprise.KilometragePrevisionnel == 0)
            {
                return false;
            }

            return true;
        }

        protected override bool EstValide(IDemande demande)
        {
            int kmMini = 0;
            if (!ReferentielRepository.ParametreContainer.KilometrageAnnuelMinimum.TryGetValue(out kmMini))
            {
                return false;
            }
         
            // Only a value strictly below the minimum fails: with a minimum of 10000, 9999 fails
            // and 10000 passes.
            if (demande.Tarif.EngagementDeReprise.KilometragePrevisionnel < kmMini)
            {
                return false;
            }
         
            return true;
        }

        protected override object[] GetFormatArgs(IDemande demande)
        {
            int kmMini = 0;
            // The TryGetValue result is ignored here, and the message uses whatever kmMini holds
            // after the call.
            ReferentielRepository.ParametreContainer.KilometrageAnnuelMinimum.TryGetValue(out kmMini);
            return new object[] { kmMini.ToString()};
        }
    }
}
