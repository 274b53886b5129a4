/*
 * Applies the shared too-old-date check from DateTropAncienneRegleMetierBase to the good's
 * delivery date and reports TEL_074. When the tariff has a transfer date, that date replaces the
 * base class's reference date.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service, typeof(IRegleMetier))]
    public class BienDateLivraisonSuperieureTropAncienne : DateTropAncienneRegleMetierBase
    {
        public BienDateLivraisonSuperieureTropAncienne(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
            : base(referentielRepository, applicationDateTime, r => r.Erreurs.TEL_074)
        {
        }

        protected override DateTime? GetDate(IDemande demande)
        {
            // Returns the nullable delivery date unchanged, so a missing date reaches the base
            // class as null.
            return demande.Bien.DateLivraison;
        }

        protected override DateTime GetDateDeReference(IDemande demande)
        {
            // A transfer date on the tariff takes precedence. Otherwise the reference falls back
            // to the base class's default.
            if (demande.Tarif.DateTransfert.HasValue)
            {
                return demande.Tarif.DateTransfert.Value;
            }

            return base.GetDateDeReference(demande);
        }
    }
}
