/*
 * Defines a tiers business rule, registered as a singleton under IRegleMetier, that checks whether
 * a spouse's income must be justified. The three error selectors give the same referentiel error,
 * TEL_121, for the caution, co-contractant and contractant roles. The applicability and validity
 * checks ignore the demande, role and tiers they receive and return fixed answers.
 */
namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using System;

    /// <summary>
    /// Description de RevenusConjointDoiventEtreJustifieRegleMetier.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Explicit, typeof(IRegleMetier))]
    public class RevenusConjointDoiventEtreJustifieRegleMetier : RegleMetierTiersBase
    {
        /// <inheritdoc />
        public RevenusConjointDoiventEtreJustifieRegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository)
        {
        }

        /// <inheritdoc />
        protected override Func<IReferentielRepository, IErreur> ErreurCaution => r => r.Erreurs.TEL_121;

        /// <inheritdoc />
        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant => r => r.Erreurs.TEL_121;

        /// <inheritdoc />
        protected override Func<IReferentielRepository, IErreur> ErreurContractant => r => r.Erreurs.TEL_121;

        /// <inheritdoc />
        protected override bool EstApplicable(IDemande demande, IRoleTiers role, Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.ITiers tiers)
        {
            // The arguments are ignored, so no demande, role or tiers ever makes this rule
            // applicable.
            return false;
        }

        /// <inheritdoc />
        protected override bool EstValide(IDemande demande, IRoleTiers role, Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.ITiers tiers)
        {
            // The result is always true whatever the inputs, so this check never reports the tiers
            // as invalid.
            return true;
        }
    }
}
