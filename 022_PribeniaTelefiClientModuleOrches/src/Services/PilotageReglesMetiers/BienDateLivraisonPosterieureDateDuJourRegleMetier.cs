/*
 * Raises error TEL_054 when the good's delivery date falls before its delivery reference date. The
 * rule is checked only when a delivery date has been entered.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service, typeof(IRegleMetier))]
    public class BienDateLivraisonPosterieureDateDuJourRegleMetier : RegleMetierBase
    {
        private readonly IApplicationDateTime ApplicationDateTime;

        public BienDateLivraisonPosterieureDateDuJourRegleMetier(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
            : base(referentielRepository, r => r.Erreurs.TEL_054)
        {
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }

            this.ApplicationDateTime = applicationDateTime;
        }

        protected override bool EstApplicable(IDemande demande)
        {
            return demande.Bien.DateLivraison.HasValue;
        }

        protected override bool EstValide(IDemande demande)
        {
            // The comparison uses the full DateTime, time of day included, so a delivery date
            // equal to the reference date passes. Reading Value needs no null check because
            // EstApplicable has already required HasValue.
            return demande.Bien.DateLivraison.Value >= demande.Bien.DateReferenceLivraison;
        }
    }
}
