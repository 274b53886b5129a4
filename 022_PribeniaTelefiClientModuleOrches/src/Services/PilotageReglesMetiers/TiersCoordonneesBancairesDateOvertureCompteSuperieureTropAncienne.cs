/*
 * Supplies the role-specific pieces that DateTropAncienneRegleMetierTiersBase needs for one tiers
 * check: the date taken from the tiers' bank details, the error to report for each role, and the
 * single argument used to format the message.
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
    /// <summary>
    /// Registered with the container as an IRegleMetier implementation, with the Thread life cycle.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Thread, ComponentServiceType.Interface, typeof(IRegleMetier))]
    public class TiersCoordonneesBancairesDateOvertureCompteSuperieureTropAncienne : DateTropAncienneRegleMetierTiersBase
    {
        /// <summary>
        /// Both dependencies go straight to the base class, which exposes the ReferentielRepository
        /// used in GetFormatArgs.
        /// </summary>
        public TiersCoordonneesBancairesDateOvertureCompteSuperieureTropAncienne(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
            : base(referentielRepository, applicationDateTime)
        {
        }

        /// <summary>
        /// The caution, co-contractant and contractant overrides all return TEL_075, so the role
        /// only changes the message argument.
        /// </summary>
        protected override Func<IReferentielRepository, IErreur> ErreurCaution
        {
            get { return r => r.Erreurs.TEL_075; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant
        {
            get { return r => r.Erreurs.TEL_075; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurContractant
        {
            get { return r => r.Erreurs.TEL_075; }
        }

        protected override DateTime? GetDate(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // Only the tiers is read; demande and roleTiers are ignored here.
            return tiers.CoordonneesBancaires.DansCetteBanqueDepuis;
        }

        protected override object[] GetFormatArgs(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // The argument is the Client label when the repository's roles reference treats
            // tiers.RoleTiers as contractant, and the Payeur label otherwise.
            return new object[]
                       {
                           ReferentielRepository.RolesTiers.EstContractant(tiers.RoleTiers)
                               ? ReglesMetierResources.Client
                               : ReglesMetierResources.Payeur
                       };
        }
    }
}
