/*
 * Carries a legal-entity beneficial owner's company name, Siren and Siret complement as plain
 * settable strings, with no checks or formatting.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Société bénéficiaire effectif.
    /// </summary>
    public class BeneficiaireEffectifPersonneMoraleLocal : IBeneficiaireEffectifPersonneMorale
    {
        public string RaisonSociale { get; set; }

        public string Siren { get; set; }

        public string ComplementSiret { get; set; }
    }
}
