/*
 * Business rule that checks a party's SIREN code on a financing application and reports error
 * TEL_039 whatever role the party holds. The rule applies only when a SIREN code is entered.
 * EstValide then accepts one fixed code when the user may enter a temporary SIREN or when the
 * application's channel test passes. Every other case goes to SirenEstValide from
 * SirenValiditeRegleMetierBase.
 */
using System;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(typeof (IRegleMetier))]
    public class TiersSirenValiditeRegleMetier : SirenValiditeRegleMetierBase
    {
        public TiersSirenValiditeRegleMetier(IReferentielRepository referentielRepository) : base(referentielRepository)
        {
        }

        /// <summary>
        /// All three role selectors return the same TEL_039, so the error does not depend on the
        /// party's role. Each selector is a function of the repository, so the error is looked up
        /// from it when needed.
        /// </summary>
        protected override Func<IReferentielRepository, IErreur> ErreurCaution
        {
            get
            {
                return r => r.Erreurs.TEL_039;
            }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant
        {
            get
            {
                return r => r.Erreurs.TEL_039;
            }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurContractant
        {
            get
            {
                return r => r.Erreurs.TEL_039;
            }
        }

        protected override bool EstApplicable(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            return !string.IsNullOrEmpty(tiers.SIRENCode);
        }

        protected override bool EstValide(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // Only this exact code can skip SirenEstValide, and only when one of the two
            // permissions below holds; otherwise it goes through the normal check like any other
            // code.
            if (tiers.SIRENCode == "111111111")
            {
                if (demande.Utilisateur.PeutSaisirSirenTemporaire() || demande.ACanalReezocar())
                {
                    return true;
                }
            }

            return SirenEstValide(tiers.SIRENCode, demande);
        }
    }
}
