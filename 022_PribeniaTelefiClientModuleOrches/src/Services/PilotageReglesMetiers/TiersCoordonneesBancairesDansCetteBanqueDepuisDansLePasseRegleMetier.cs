/*
 * Rejects an "in this bank since" date that lies after today, reporting TEL_026 whatever the role.
 * Only parties whose date is filled in are checked, and only if they are the contracting party or
 * the tariff's paying party. "Today" comes from the injected IApplicationDateTime, so the check
 * follows whatever date that service returns. The message gets one argument naming the party as
 * client or payer.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Resources.LocalResources.ReglesMetiersResources;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Explicit, typeof(IRegleMetier))]
    public class TiersCoordonneesBancairesDansCetteBanqueDepuisDansLePasseRegleMetier : RegleMetierTiersBase
    {
        /// <summary>
        /// The clock used for the comparison. It is required, since the constructor rejects null.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        public TiersCoordonneesBancairesDansCetteBanqueDepuisDansLePasseRegleMetier(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime) : base(referentielRepository)
        {
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }

            ApplicationDateTime = applicationDateTime;
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCaution
        {
            get { return r => r.Erreurs.TEL_026; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant
        {
            get { return r => r.Erreurs.TEL_026; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurContractant
        {
            get { return r => r.Erreurs.TEL_026; }
        }

        protected override bool EstApplicable(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // Unlike the other bank-detail rules, there is no StopRIB test here, so this check
            // also runs when StopRIB is "OUI".
            return tiers.CoordonneesBancaires.DansCetteBanqueDepuis.HasValue
                   && (ReferentielRepository.RolesTiers.EstContractant(roleTiers) || roleTiers.Equals(demande.Tarif.TiersPayeur));
        }

        protected override bool EstValide(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // The comparison is inclusive, so a date equal to Today passes. This is a nullable
            // comparison that would be false for null, but EstApplicable already requires a value.
            return tiers.CoordonneesBancaires.DansCetteBanqueDepuis <= ApplicationDateTime.Today;
        }

        protected override object[] GetFormatArgs(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            return new object[]
                   {
                       ReferentielRepository.RolesTiers.EstContractant(tiers.RoleTiers) ? ReglesMetierResources.Client : ReglesMetierResources.Payeur
                   };
        }
    }
}
