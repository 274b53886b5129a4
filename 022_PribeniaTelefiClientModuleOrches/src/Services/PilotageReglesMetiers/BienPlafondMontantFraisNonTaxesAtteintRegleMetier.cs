/*
 * Caps the asset's untaxed fees at the MontantCarteGrisePlafond parameter, reporting TEL_051 with
 * that ceiling. The parameter is read on every call rather than cached.
 */
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.Type, typeof(IRegleMetier))]
    public class BienPlafondMontantFraisNonTaxesAtteintRegleMetier : RegleMetierBase
    {
        public BienPlafondMontantFraisNonTaxesAtteintRegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository, (r) => r.Erreurs.TEL_051)
        {

        }

        protected override bool EstApplicable(IDemande demande)
        {
            return demande.Bien.FraisNonTaxes.HasValue;
        }

        protected override bool EstValide(IDemande demande)
        {
            double montantCarte = 0.0;
            // The out value from TryCast is compared whether or not the cast succeeds.
            ReferentielRepository.ParametreContainer.MontantCarteGrisePlafond.Value.TryCast(out montantCarte);

            // The bound is inclusive: with a ceiling of 300, fees of 300 pass and 300.01 fail.
            // Value does not throw here because EstApplicable requires FraisNonTaxes.HasValue.
            return demande.Bien.FraisNonTaxes.Value <= montantCarte;
        }

        protected override object[] GetFormatArgs(IDemande demande)
        {
            double montantCarte = 0.0;
            // When the parameter cannot be cast, the message falls back to the base class format
            // arguments.
            if (ReferentielRepository.ParametreContainer.MontantCarteGrisePlafond.Value.TryCast(out montantCarte))
                return new object[] { montantCarte };
            else
                return base.GetFormatArgs(demande);
        }
    }
}
