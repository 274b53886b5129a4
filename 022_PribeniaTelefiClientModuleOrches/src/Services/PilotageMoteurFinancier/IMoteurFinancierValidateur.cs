using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
    /// <summary>
    /// Interface d'un service de validation du moteur financier.
    /// </summary>
    public interface IMoteurFinancierValidateur
    {
        #region Methodes

        /// <summary>
        /// Indique si le moteur financier doit être manipulé ou non.
        /// </summary>
        /// <param name="result">Résultat du changement de propriété courant.</param>
        /// <returns>
        /// True si le moteur financier doit être manipulé, sinon false.
        /// </returns>
        bool DoitManipulerMoteurFinancierTarification(PropertyChangerResult result);

        /// <summary>
        /// Valide si un tarif (à la place d'une VR) doit être créée pour le moteur financier.
        /// </summary>
        /// <param name="metaDonneesManipulateur">Le service pour la manipulation des meta données.</param>
        /// <param name="result">Le résultat du changement de propriété.</param>
        /// <returns>
        /// True la création d'un tarif (à la place d'une VR) doit être créée pour le moteur financier, sinon false..
        /// </returns>
        bool DoitCreerMoteurFinancierTarification(IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur, PropertyChangerResult result);

        /// <summary>
        /// Vérifie si les contditions minimales requises sont remplies pour lancer le tarification du moteur financier.
        /// cette fonction sert également au niveau du calcul de l'échéancier, car elle vérifie que la taxe véhicule énergétique est présente
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <returns><see langword="true"/> si le montant peux être modifié; Sinon <see langword="false"/>.</returns>
        bool EstMinimumRequisPourCreationTL3Tarification(IDemande demande);

        #endregion
    }
}
