/*
 * Rejects a third party whose age in years is below 18, and checks only parties whose birth date
 * is known. The three role-specific error selectors all return TEL_037, so the same error is
 * reported whatever the party's role.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// The attribute arguments declare a transient lifetime and IRegleMetier as the explicit
    /// service type.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Explicit, typeof(IRegleMetier))]
    public class TiersAgeEnAnneeDoitEtreMajeurRegleMetier : RegleMetierTiersBase
    {
        public TiersAgeEnAnneeDoitEtreMajeurRegleMetier(IReferentielRepository referentielRepository) : base(referentielRepository)
        {

        }

        protected override Func<IReferentielRepository, IErreur> ErreurCaution
        {
            get { return r => r.Erreurs.TEL_037; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant
        {
            get { return r => r.Erreurs.TEL_037; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurContractant
        {
            get { return r => r.Erreurs.TEL_037; }
        }

        protected override bool EstApplicable(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // A party with no birth date is outside this rule's scope and does not fail it.
            return tiers.DateNaissance != null;
        }

        protected override bool EstValide(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // The bound is inclusive, so an age of 18 passes and 17 fails.
            return tiers.AgeEnAnnee >= 18;
        }
    }
}
