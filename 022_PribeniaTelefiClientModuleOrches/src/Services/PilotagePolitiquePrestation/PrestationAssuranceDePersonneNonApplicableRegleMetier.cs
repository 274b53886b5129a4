/*
 * Warning rule for a personal-insurance prestation that cannot apply to one of the parties.
 * Applicability comes from a flag already computed on the prestation metadata, and EstValide
 * always fails. GetFormatArgs supplies the label of the prestation concerned for the message. The
 * base constructor also receives true as an extra argument alongside the error selector.
 */
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;


namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    [InversionOfControlComponent(
        ComponentLifeCycle.PerDependency,
        ComponentServiceType.NamedServices,
        typeof(IRegleMetier))]
    public class PrestationAssuranceDePersonneNonApplicableRegleMetier : RegleMetierBase
    {
        public PrestationAssuranceDePersonneNonApplicableRegleMetier(
            IReferentielRepository referentielRepository) :
            base(referentielRepository, r => r.Erreurs.TEL_044, true)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            return demande.MetaDonneesPolitiquePrestation.DoitAvertirPrestationAssuranceDePersonneNonApplicable;
        }

        protected override bool EstValide(IDemande demande)
        {
            // Unconditionally invalid, so the applicability flag alone decides whether the rule
            // fires.
            return false;
        }

        protected override object[] GetFormatArgs(IDemande demande)
        {
            // Parties are examined in a fixed order: contractant, then co-contractant, then
            // caution. Only the first one whose prestation is not applicable is used. For example,
            // if both the contractant and the caution fail, only the contractant's label is
            // returned.
            IPrestationEtat prestationEtat = null;

            if (!demande.MetaDonneesPolitiquePrestation.EstPrestationAssuranceDePersonnePourContractantApplicable)
            {
                prestationEtat = demande.MetaDonneesPolitiquePrestation.EtatEnCours.GetPrestationEtatAssuranceDePersonneContractant();
            }
            else if (!demande.MetaDonneesPolitiquePrestation.EstPrestationAssuranceDePersonnePourCoContractantApplicable)
            {
                prestationEtat = demande.MetaDonneesPolitiquePrestation.EtatEnCours.GetPrestationEtatAssuranceDePersonneCoContractant();
            }
            else if (!demande.MetaDonneesPolitiquePrestation.EstPrestationAssuranceDePersonnePourCautionApplicable)
            {
                prestationEtat = demande.MetaDonneesPolitiquePrestation.EtatEnCours.GetPrestationEtatAssuranceDePersonneCaution();
            }

            // If every party is applicable, or the lookup finds no state, the message gets an
            // empty argument array.
            if (prestationEtat != null)
            {
                return new object[] { prestationEtat.Metadata.Libelle};
            }

            return new object[] { };
        }
    }
}
