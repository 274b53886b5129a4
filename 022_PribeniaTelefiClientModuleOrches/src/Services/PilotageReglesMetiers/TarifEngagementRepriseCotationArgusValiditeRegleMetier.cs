/*
 * Requires a valid PREVAR quotation when a demand has a model code, a PREVAR quotation and a
 * dealer or management-company buy-back, raising TEL_052 otherwise. EstApplicable excludes TELEFI4
 * business and web in-progress demands that carry a commitment. EstValide reads the validity flag
 * already set on the demand.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Specific, typeof(IRegleMetier))]
    public class TarifEngagementRepriseCotationArgusValiditeRegleMetier : RegleMetierBase
    {
        public TarifEngagementRepriseCotationArgusValiditeRegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository, r => r.Erreurs.TEL_052)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            var statutEncoursWeb = ReferentielRepository.Statuts.EstEnCoursWeb(demande.Statut)
                                   && demande.Tarif?.EngagementDeReprise != null;

            int? modeleIdSaisie = demande.Bien?.Modele?.Code;
            bool modeleAsaisir = modeleIdSaisie.HasValue;
            // Every input is evaluated before the early return, so the referential lookups run
            // even for excluded demands.
            bool estAffaireTelefi4 = demande.Tarif.EstAffaireTelefi4;
            var aCotationPrevar = demande.Tarif.ACotationPrevar;
            bool estRepriseConcessionnaire_OU_SocieteGestion = ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise) || ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise);

            // Either exclusion on its own stops the rule, whatever the model or buy-back type.
            if (statutEncoursWeb || estAffaireTelefi4)
            {
                return false;
            }

            return modeleAsaisir && aCotationPrevar && estRepriseConcessionnaire_OU_SocieteGestion;
        }

        protected override bool EstValide(IDemande demande)
        {
            // A null flag counts as invalid.
            return demande.EstCotationPrevarValide.GetValueOrDefault(false);
        }
    }
}
