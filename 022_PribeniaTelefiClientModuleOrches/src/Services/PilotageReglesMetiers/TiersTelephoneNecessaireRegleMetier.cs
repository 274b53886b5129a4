/*
 * Requires a named contractant to give at least one phone number, either mobile or landline, and
 * reports TEL_132 when neither is filled in. It overrides the applicability and validity hooks of
 * RegleMetierTiersBase, and the error selector for every role returns the same error.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponentAttribute(type: typeof(IRegleMetier))]
    public class TiersTelephoneNecessaireRegleMetier : RegleMetierTiersBase
    {
        public TiersTelephoneNecessaireRegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository, true)
        {
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCaution
        {
            get { return r => r.Erreurs.TEL_132; }
        }
        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant
        {
            get { return r => r.Erreurs.TEL_132; }
        }
        protected override Func<IReferentielRepository, IErreur> ErreurContractant
        {
            get { return r => r.Erreurs.TEL_132; }
        }

        protected override bool EstApplicable(IDemande demande, IRoleTiers role, ITiers tiers)
        {
            // Returns false for the co-contractant and caution roles, and for a contractant with
            // an empty name, so the phone test only applies to a named contractant; IsNullOrEmpty
            // here is the extension from the infrastructure extensions namespace.
            return ReferentielRepository.RolesTiers.EstContractant(role) && !tiers.Nom.IsNullOrEmpty();
        }

        protected override bool EstValide(IDemande demande, IRoleTiers role, ITiers tiers)
        {
            // Either number is enough: an empty mobile with a filled landline passes, while both
            // null or empty returns false.
            return !string.IsNullOrEmpty(tiers.TelPortable) || !string.IsNullOrEmpty(tiers.TelFixe);
        }

    }

    
}
