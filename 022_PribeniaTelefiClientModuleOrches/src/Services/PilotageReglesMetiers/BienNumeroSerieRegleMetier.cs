/*
 * Validates a non-empty serial number as exactly 17 uppercase letters or digits, reporting TEL_085
 * otherwise.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Text.RegularExpressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.Type, typeof(IRegleMetier))]
    public class BienNumeroSerieRegleMetier : RegleMetierBase
    {
        /// <summary>
        /// The pattern is anchored at both ends and no case-insensitive option is set, so lowercase
        /// letters, spaces, dashes and lengths of 16 or 18 all fail.
        /// </summary>
        private const string NUMERO_SERIE_REGEX_PATTERN = @"^[A-Z0-9]{17}$";

        public BienNumeroSerieRegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository, (r) => r.Erreurs.TEL_085)
        {

        }

        protected override bool EstApplicable(IDemande demande)
        {
            // A null or empty serial number makes the rule not apply rather than fail.
            return !String.IsNullOrEmpty(demande.Bien.NumeroDeSerie);
        }

        protected override bool EstValide(IDemande demande)
        {
            return Regex.IsMatch(demande.Bien.NumeroDeSerie, NUMERO_SERIE_REGEX_PATTERN, RegexOptions.Compiled | RegexOptions.Singleline);
        }
    }
}
