/*
 * Business rule that validates a party's landline number and reports TEL_071 for every role. It
 * applies only when TelFixe is non-empty. The number must then have exactly ten digits: 0, then
 * one of 1, 2, 3, 4, 5, 8 or 9, then eight more digits.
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
    public class TiersTelephoneFixeRegleMetier : RegleMetierTiersBase
    {
        public TiersTelephoneFixeRegleMetier(IReferentielRepository referentielRepository) : base(referentielRepository) { }
        protected override Func<IReferentielRepository, IErreur> ErreurCaution
        {
            get { return r => r.Erreurs.TEL_071; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant
        {
            get { return r => r.Erreurs.TEL_071; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurContractant
        {
            get { return r => r.Erreurs.TEL_071; }
        }

        protected override bool EstApplicable(IDemande demande, IRoleTiers role, ITiers tiers)
        {
            return !string.IsNullOrEmpty(tiers.TelFixe);
        }

        protected override bool EstValide(IDemande demande, IRoleTiers role, ITiers tiers)
        {
            // "0145678901" passes; "0612345678" fails because 6 is not in the set. "01 45 67 89
            // 01" and "+33145678901" fail because spaces and prefixes are not stripped. In .NET,
            // \d also matches non-ASCII Unicode digits.
            const string regex = "^0[1234589]\\d{8}$";

            // Regex.IsMatch throws on null, so this expects a value that has passed the non-empty
            // test in EstApplicable.
            if (!Regex.IsMatch(tiers.TelFixe, regex))
            {
                return false;
            }

            return true;
        }
    }
}
