namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Interface permettant à un <see cref="IRefObjectContainer"/> de bénéficier de la mise à jour automatique de ses objets.
    /// </summary>
    internal interface IRefObjectContainerRefreshable
    {
        /// <summary>
        /// Gets the refresher.
        /// </summary>
        RefObjectContainerRefresher Refresher { get; }

        /// <summary>
        /// Gets the refresh types accepted.
        /// </summary>
        /// <returns></returns>
        IEnumerable<Type> GetRefreshTypesAccepted();

        /// <summary>
        /// Utilisé par le mécanisme de mise à jour en arrière plan afin de savoir si le type donnée en est un et peut donc être mise à jour avec la méthode <see cref="RefreshContainer()"/>.
        /// </summary>
        /// <param name="type">Le type a validé pour sa mise à jour.</param>
        /// <returns><c>true</c>Si le type donné peut être mise à jour avec la méthode <see cref="RefreshContainer()"/>, sinon <c>false</c>.</returns>
        bool IsRefreshTypeAccepted(Type type);

        /// <summary>
        /// Méthode utilisé pour mettre à jour les objets du container.
        /// </summary>
        void RefreshContainer();
    }
}
