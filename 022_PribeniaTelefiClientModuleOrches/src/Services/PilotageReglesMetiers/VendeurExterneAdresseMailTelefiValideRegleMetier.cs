/*
 * Validates the external seller's email address against a regular expression, reporting TEL_036 on
 * a mismatch. EstApplicable excludes a missing seller or an empty address, so only a present,
 * non-empty email is tested.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System.Text.RegularExpressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.Type, typeof(IRegleMetier))]
    public class VendeurExterneAdresseMailTelefiValideRegleMetier : RegleMetierBase
    {
        #region Constantes - Attributs privés

        /// <summary>
        /// Patterns representant une adresse mail valide
        /// </summary>
        private const string REGEX_EMAIL = @"^[-a-zA-Z0-9!#&'*+=?^_{}~]+(\.[-a-zA-Z0-9!#&'*+=?^_{}~]+)*@([a-zA-Z0-9]([-a-zA-Z0-9]*[a-zA-Z0-9])?\.)+[a-zA-Z0-9]{2,63}$";

        #endregion Constantes - Attributs privés

        #region Constructeurs

        /// <summary>
        /// Initializes a new instance of the <see cref="VendeurExterneAdresseMailTelefiValideRegleMetier"/> class.
        /// </summary>
        /// <param name="referentielRepository">The i referentiel repository.</param>
        public VendeurExterneAdresseMailTelefiValideRegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository, (r) => r.Erreurs.TEL_036)
        {
        }

        #endregion Constructeurs

        #region Méthodes protégées

        protected override bool EstValide(IDemande demande)
        {
            var regexRslt = Regex.IsMatch(demande.VendeurExterne.Email, REGEX_EMAIL, RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);
            if (!regexRslt)
                return false;

            return true;
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // A null seller makes the rule not apply rather than fail.
            if (demande.VendeurExterne == null)
                return false;

            if (string.IsNullOrEmpty(demande.VendeurExterne.Email))
                return false;

            return true;
        }

        #endregion Méthodes protégées
    }
}
