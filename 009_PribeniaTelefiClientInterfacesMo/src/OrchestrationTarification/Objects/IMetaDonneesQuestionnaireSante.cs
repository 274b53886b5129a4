using Pribenia.Telefi.Bo.Tarification;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Méta données liées au questionnaire de santé
    /// </summary>
    public interface IMetaDonneesQuestionnaireSante
    {
        /// <summary>
        /// Obtient la valeur indiquant si la déclaration de l'état de santé du client contractant doit être modifiée.
        /// </summary>
        bool EstDeclarationEtatSanteRequiseContractant { get; set; }

        /// <summary>
        /// Obtient la valeur indiquant si la déclaration de l'état de santé du client co contractant doit être modifiée.
        /// </summary>
        bool EstDeclarationEtatSanteRequiseCoContractant { get; set; }

        /// <summary>
        /// Obtient la valeur indiquant si la déclaration de l'état de santé du client caution doit être modifiée.
        /// </summary>
        bool EstDeclarationEtatSanteRequiseCaution { get; set; }

        /// <summary>
        /// Obtient la valeur indiquant si la détermination du questionnaire à ouvrir en état de santé doit être réalisée. (Contractant, co ou caution)
        /// </summary>
        bool DoitDeterminerQuestionnaireSante { get; set; }

        /// <summary>
        /// Obtient la resultat va vérifier si le questionnaire en état de santé est obligatoére pour chaque client
        /// </summary>
        ResultatNecessiteQuestionnaireSante ResultatNecessiteQuestionnaireSante { get; set; }

    }
}
