/*
 * Rejects a buy-back commitment whose mileage exceeds the model's technical maximum or the
 * configured annual and odometer limits, and reports TEL_154. EstApplicable only lets through
 * demandes with a complete model, a dealer or management-company buy-back type and all three
 * mileage values set. That is what lets EstValide read these values with .Value without checks.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Règle métier de vérification du kilométrage indiqué sur la cotation et le véhicule
    /// </summary>
    [InversionOfControlComponent(
        ComponentLifeCycle.Default,
        ComponentServiceType.FirstImplementedInterface,
        typeof(IRegleMetier)
        )]
    public class CotationValiditeKilometrageRepriseRegleMetier : RegleMetierBase
    {
        #region Constructeurs
        public CotationValiditeKilometrageRepriseRegleMetier
            (IReferentielRepository referentielRepository, Arrondisseur arrondisseur, TauxCalculateur tauxCalculateur) :
            base(referentielRepository, r => r.Erreurs.TEL_154, true)
        {

        }
        #endregion

        #region Méthodes protégées
        protected override bool EstApplicable(IDemande demande)
        {
            // Applicable by default; any single missing value, or any other buy-back type,
            // switches it off.
            bool estApplicable = true;

            //Le véhicule
            if (demande.Bien.ModeleComplet == null
            || (
                    !ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise)
                    &&
                    !ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise)
                )
            || !demande.Bien.ModeleComplet.KilometrageTechniqueMaximumAutorise.HasValue
            || demande.Tarif.EngagementDeReprise == null
            || !demande.Tarif.EngagementDeReprise.KilometrageReprise.HasValue
            ||  !demande.Tarif.EngagementDeReprise.KilometragePrevisionnel.HasValue
            )
            {
                estApplicable = false;
            }

            return estApplicable;
        }

        protected override bool EstValide(IDemande demande)
        {
            int kilometrageMaxAutorise = demande.Bien.ModeleComplet.KilometrageTechniqueMaximumAutorise.Value;

            // The buy-back mileage is added to the current odometer reading: 20,000 km on the
            // counter plus 60,000 km at buy-back gives 80,000 km, which is then compared with the
            // model's maximum.
            int kilometrageReprise = demande.Tarif.EngagementDeReprise.KilometrageReprise.Value + demande.Bien.KilometrageCompteur;

            int kilometrageCompteur = demande.Bien.KilometrageCompteur;
            // If a parameter value does not parse, TryParse leaves 0, so the matching limit then
            // only admits 0 km or less.
            int.TryParse(ReferentielRepository.ParametreContainer.KilometrageMaximumCompteur.Value, out int kmMaxCompteur);
            int.TryParse(ReferentielRepository.ParametreContainer.KilometrageMaximumAnnuel.Value, out int kmMaxAnnuel);

            // All three limits must hold. KilometragePrevisionnel is nullable but has a value
            // here, so the lifted comparison behaves like an ordinary one.
            return kilometrageReprise <= kilometrageMaxAutorise
                && demande.Tarif.EngagementDeReprise.KilometragePrevisionnel <= kmMaxAnnuel
                && kilometrageCompteur <= kmMaxCompteur;
        }
        #endregion


    }
}
