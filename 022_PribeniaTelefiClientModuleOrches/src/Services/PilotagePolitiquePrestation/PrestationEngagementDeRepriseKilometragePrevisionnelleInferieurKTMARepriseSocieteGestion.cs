/*
 * Rule checking that the buy-back mileage of an engagement de reprise does not exceed the
 * technical maximum mileage of the vehicle model. EstApplicable filters requests through a chain
 * of early exits. EstValide compares the two mileages, and GetFormatArgs passes the model maximum
 * to the message.
 */
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    [InversionOfControlComponent(
        ComponentLifeCycle.PerDependency,
        ComponentServiceType.NamedServices,
        typeof(IRegleMetier))]
    public class PrestationEngagementDeRepriseKilometragePrevisionnelleInferieurKTMARepriseSocieteGestion : RegleMetierBase
    {
        public PrestationEngagementDeRepriseKilometragePrevisionnelleInferieurKTMARepriseSocieteGestion(
            IReferentielRepository referentielRepository) :
            base(referentielRepository, r => r.Erreurs.TEL_081)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // A duration is required from one of two sources: a null or zero DureeSouhaitee falls
            // back to Tarif.Duree. For example, null with 36 continues, while 0 with 0 stops.
            if (demande.DureeSouhaitee.GetValueOrDefault(0) == 0)
            {
                if (demande.Tarif.Duree.GetValueOrDefault(0) == 0)
                {
                    return false;
                }
            }

            if (!demande.Tarif.EngagementDeReprise.KilometrageReprise.HasValue)
            {
                return false;
            }

            // The model must come from the referential and be found there, since EstValide reads
            // its maximum mileage.
            if (!demande.Bien.AModeleReferentiel)
            {
                return false;
            }

            if (ReferentielRepository.Modeles.EstModeleNonTrouver(demande.Bien.Marque, demande.Bien.Gamme, demande.Bien.Modele))
            {
                return false;
            }

            // Both the maintenance and the RPU prestations must be selected for the rule to apply.
            if (!demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationMaintenance)
            {
                return false;
            }

            if (!demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationRPU)
            {
                return false;
            }

            return true;
        }

        protected override bool EstValide(IDemande demande)
        {
            // This is a lifted nullable comparison. A buy-back of 120000 against a maximum of
            // 150000 is valid and 160000 is not, while a missing maximum makes the result false.
            return demande.Tarif.EngagementDeReprise.KilometrageReprise <= demande.Bien.Modele.KilometrageTechniqueMaximumAutorise;
        }

        protected override object[] GetFormatArgs(IDemande demande)
        {
            // A missing maximum is formatted as "0".
            return new object[] { demande.Bien.Modele.KilometrageTechniqueMaximumAutorise.GetValueOrDefault().ToString() };
        }
    }
}
