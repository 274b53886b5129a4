/*
 * Validates the format of a third party's e-mail address for the role it is checked under, raising
 * TEL_036 whether the error is taken from ErreurCaution, ErreurCoContractant or ErreurContractant.
 * A missing or empty address is not checked, and a filled one must match REGEX_EMAIL.
 */
using System.Text.RegularExpressions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using System;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Specific, typeof(IRegleMetier))]
    public class TiersAdresseMailTelefiValideRegleMetier : RegleMetierTiersBase
    {
        private const string REGEX_EMAIL = @"^[-a-zA-Z0-9!#&'*+=?^_{}~]+(\.[-a-zA-Z0-9!#&'*+=?^_{}~]+)*@([a-zA-Z0-9]([-a-zA-Z0-9]*[a-zA-Z0-9])?\.)+[a-zA-Z0-9]{2,63}$";

        public TiersAdresseMailTelefiValideRegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository)
        {
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCaution
        {
            get { return r => r.Erreurs.TEL_036; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant
        {
            get { return r => r.Erreurs.TEL_036; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurContractant
        {
            get { return r => r.Erreurs.TEL_036; }
        }

        protected override bool EstApplicable(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            return !string.IsNullOrEmpty(tiers.AdresseEmail);
        }

        protected override bool EstValide(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // ExplicitCapture stops the groups from capturing, since only the match result is
            // used.
            if (!Regex.IsMatch(tiers.AdresseEmail, REGEX_EMAIL, RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline))
            {
                return false;
            }
            return true;
        }
    }
}
