/*
 * Lists which properties of a tariff with a reprise commitment must be filled in. When the
 * tariff's engagement type counts as one with reprise and its mileage-overrun list has at least
 * one entry, it yields two non-null checks on that list's first entry; otherwise it yields none.
 * As an iterator, it reads these conditions only when a caller enumerates the result.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <inheritdoc />
    [InversionOfControlComponent(ComponentLifeCycle.InstancePerDependency, ComponentServiceType.Self, typeof(IProprieteObligatoireRegleMetier))]
    public class ProprieteObligatoireEngagementReprise : ProprieteObligatoireRegleMetierBase
    {
        public ProprieteObligatoireEngagementReprise(IReferentielRepository referentielRepository)
            : base(referentielRepository)
        {
        }


        /// <inheritdoc />
        public override IEnumerable<IProprieteObligatoire> GetProprietesObligatoires(IDemande demande)
        {
            // The null and Count tests make sure the [0] paths below name an entry that exists
            // when enumerated. A null or empty list yields no requirement at all.
            if (ReferentielRepository.TypesEngagementRepriseRepository.EstAvecReprise(demande.Tarif.TypeEngagementReprise) && 
                demande.Tarif.EngagementDeReprise.ListDepassementKilometrage != null && demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Count > 0)
            {
                yield return NonNull(d => d.Tarif.EngagementDeReprise.ListDepassementKilometrage[0].DepassementKmMax);
                yield return NonNull(d => d.Tarif.EngagementDeReprise.ListDepassementKilometrage[0].ValeurDepassementTTC);
            }

            yield break;
        }
    }
}
