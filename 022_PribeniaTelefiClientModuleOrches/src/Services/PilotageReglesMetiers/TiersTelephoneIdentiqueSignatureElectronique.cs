/*
 * Flags a request in which the contractant and the co-contractant give the same mobile number,
 * unless the contractant type is a company. The class is registered as an IRegleMetier and
 * overrides hooks from RegleMetierTiersBase: an applicability test, a validity test and one error
 * selector per role. All three selectors return TEL_141, so the error is the same whatever the
 * tiers role.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponentAttribute(type: typeof(IRegleMetier))]
    public class TiersTelephoneIdentiqueSignatureElectronique : RegleMetierTiersBase
    {
        public TiersTelephoneIdentiqueSignatureElectronique(IReferentielRepository referentielRepository)
            : base(referentielRepository, true)
        {
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCaution
        {
            get { return r => r.Erreurs.TEL_141; }
        }
        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant
        {
            get { return r => r.Erreurs.TEL_141; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurContractant
        {
            get { return r => r.Erreurs.TEL_141; }
        }

        protected override bool EstApplicable(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // Company contractants are ruled out before any phone field is read.
            if (ReferentielRepository.TypesTiers.EstEntreprise(demande.GetTypeContractant()))
            {
                return false;
            }

            // Applies only to the contractant or co-contractant role, and only when a
            // co-contractant exists and both mobiles are non-empty; EstValide relies on these
            // checks to read both numbers without its own null checks.
            return (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers) || ReferentielRepository.RolesTiers.EstContractant(roleTiers))
                   && demande.CoContractant != null && !string.IsNullOrEmpty(demande.Contractant.TelPortable)
                   && !string.IsNullOrEmpty(demande.CoContractant.TelPortable);
        }

        protected override bool EstValide(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // string.Equals is an exact ordinal comparison, so numbers that differ only by spacing
            // or formatting count as different; identical strings return false, which means the
            // rule fails.
            return !demande.Contractant.TelPortable.Equals(demande.CoContractant.TelPortable);
        }

    }
}
