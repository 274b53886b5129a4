using System;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Interface pour les métas données d'une propriété
    /// </summary>
    public interface IMetaDonneesPropriete<T>
    {
        /// <summary>
        /// Flag indiquant si la propriété est obligatoire
        /// </summary>
        bool EstObligatoire { get; }

        /// <summary>
        /// Flag indiquant si la propriété est obligatoire et saisie
        /// </summary>
        bool EstObligatoireEtSaisie { get; }

        /// <summary>
        /// Obtient l'expression faisant référence à la propriété
        /// </summary>
        Expression<Func<T, object>> Propriete { get; }
    }
}
