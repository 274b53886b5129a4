/*
 * Checks that the mileage of a management-company buy-back commitment does not exceed the model's
 * maximum authorised technical mileage, raising TEL_001 with that maximum. EstApplicable requires
 * a positive duration, a model known to the referential and a filled buy-back mileage. EstValide
 * then compares the two mileages.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Specific, typeof(IRegleMetier))]
    public class TarifEngagementDeRepriseKilometragePrevisionnelInferieurKilometrageTechniqueMaximumAutoriseRegleMetier : RegleMetierBase
    {
        public TarifEngagementDeRepriseKilometragePrevisionnelInferieurKilometrageTechniqueMaximumAutoriseRegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository, r => r.Erreurs.TEL_001)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // A positive value in either the requested duration or the tariff duration is enough.
            // A null duration counts as 0.
            if (demande.DureeSouhaitee.GetValueOrDefault(0) > 0 || demande.Tarif.Duree.GetValueOrDefault(0) > 0)
            {
                if (demande.Bien.AModeleReferentiel && !ReferentielRepository.Modeles.EstModeleNonTrouver(demande.Bien.Marque, demande.Bien.Gamme, demande.Bien.Modele))
                {
                    if (demande.Tarif.EngagementDeReprise.KilometrageReprise.HasValue && ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        protected override bool EstValide(IDemande demande)
        {
            var km = demande.Tarif.EngagementDeReprise.KilometrageReprise;
            var kmMax = demande.Bien.Modele.KilometrageTechniqueMaximumAutorise;
            // Both sides are nullable, so a null maximum makes the lifted comparison false and the
            // rule fails. The limit is inclusive: 150000 against a maximum of 150000 passes.
            return km <= kmMax;
        }

        protected override object[] GetFormatArgs(IDemande demande)
        {
            // A null maximum is shown as "0".
            return new object[] { demande.Bien.Modele.KilometrageTechniqueMaximumAutorise.GetValueOrDefault().ToString() };
        }
    }
}
