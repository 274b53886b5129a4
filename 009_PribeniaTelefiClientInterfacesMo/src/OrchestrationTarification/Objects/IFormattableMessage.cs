using System;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Abstraction d'un message d'erreur formatable
    /// </summary>
    public interface IFormattableMessage : IEquatable<IFormattableMessage>
    {
        /// <summary>
        /// Retourne l'erreur
        /// </summary>
        ServicesMetier.Objects.Referentiel.IErreur Erreur { get; }

        /// <summary>
        /// Retourne le message formaté en fonction des paramètres passés en arguments
        /// </summary>
        /// <param name="formatArgs">Arguments de formatage</param>
        /// <returns>Le message formaté</returns>
        string GetMessage(params object[] formatArgs);
    }
}
