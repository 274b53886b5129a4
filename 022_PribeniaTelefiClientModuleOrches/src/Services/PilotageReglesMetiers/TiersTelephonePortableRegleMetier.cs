/*
 * Business rule that validates a party's mobile number and reports TEL_070 whatever role the party
 * holds. It applies only when TelPortable is non-empty. The number must then have exactly ten
 * digits: 0, then 6 or 7, then eight more digits.
 */
using System;
using System.Text.RegularExpressions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(typeof (IRegleMetier))]
    public class TiersTelephonePortableRegleMetier : RegleMetierTiersBase
    {
        public TiersTelephonePortableRegleMetier(IReferentielRepository referentielRepository) : base(
            referentielRepository)
        {
        }

        /// <summary>
        /// The caution, co-contractant and contractant selectors all return TEL_070, so the error
        /// does not vary by role.
        /// </summary>
        protected override Func<IReferentielRepository, IErreur> ErreurCaution
        {
            get
            {
                return r => r.Erreurs.TEL_070;
            }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant
        {
            get
            {
                return r => r.Erreurs.TEL_070;
            }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurContractant
        {
            get
            {
                return r => r.Erreurs.TEL_070;
            }
        }

        protected override bool EstApplicable(IDemande demande, IRoleTiers role, ITiers tiers)
        {
            return !string.IsNullOrEmpty(tiers.TelPortable);
        }

        protected override bool EstValide(IDemande demande, IRoleTiers role, ITiers tiers)
        {
            // "0712345678" passes; "0812345678" fails on the second digit. "061234567" fails
            // because the anchors require exactly ten characters. Spaces, dots or a country prefix
            // such as "+33" also fail, since nothing is stripped first.
            const string regex = "^0[67]\\d{8}$";

            // Regex.IsMatch throws on null, so this expects a value that has passed the non-empty
            // test in EstApplicable.
            if (!Regex.IsMatch(tiers.TelPortable, regex))
            {
                return false;
            }

            return true;
        }
    }
}
