using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMontantOptionAchat
{
    /// <summary>
    /// Gestionnaire montant option d'achat.
    /// </summary>
    public interface IGestionnaireMontantOptionAchat
    {
        /// <summary>
        /// Definit montant option d'achat.
        /// </summary>
        /// <param name="demande">Demande.</param>
        /// <param name="result">Resultat.</param>
        void DefinitMontantOptionAchat(IDemande demande, PropertyChangerResult result);

        /// <summary>
        /// Definit si le gestionnaire gere le montant de l'option d'achat pour la demande
        /// </summary>
        /// <param name="demande">La demande ciblee</param>
        /// <returns>vrai si le gestionnaire gere le montant de l'option d'achat pour la demande</returns>
        bool EstGestionnaireMontantOptionAchat(IDemande demande);
    }
}
