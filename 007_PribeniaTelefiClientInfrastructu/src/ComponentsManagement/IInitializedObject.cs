namespace Pribenia.Telefi.Client.Infrastructure.ComponentsManagement
{
    using System;

    /// <summary>
    /// Représente un composant qui doit être initialisé avant utilisation.
    /// </summary>
    public interface IInitializedObject
    {
        /// <summary>
        /// Evenement déclenché lors de l'initialisation du composant.
        /// </summary>
        event EventHandler Initialized;

        /// <summary>
        /// Une valeur indiquant si le composant a été initialisé.
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// Méthode utilisé afin d'initialiser le composant.
        /// </summary>
        void Initialize();
    }
}
