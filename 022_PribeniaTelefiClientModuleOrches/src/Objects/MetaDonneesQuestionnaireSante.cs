/*
 * Carries, as plain settable values, whether a health-status declaration is required for the
 * contractant, the co-contractant and the caution, plus the result of the questionnaire-need
 * check.
 */
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Métadonnées du questionnaire de santé (déclaration d'état de santé par tiers).
    /// </summary>
    public class MetaDonneesQuestionnaireSante : IMetaDonneesQuestionnaireSante
    {
        public bool EstDeclarationEtatSanteRequiseContractant { get; set; }

        public bool EstDeclarationEtatSanteRequiseCoContractant { get; set; }

        public bool EstDeclarationEtatSanteRequiseCaution { get; set; }

        /// <summary>
        /// Nothing in this class ties this flag to the three per-party flags or to the result
        /// below, so whatever sets them keeps them consistent.
        /// </summary>
        public bool DoitDeterminerQuestionnaireSante { get; set; }

        public ResultatNecessiteQuestionnaireSante ResultatNecessiteQuestionnaireSante { get; set; }
    }
}
