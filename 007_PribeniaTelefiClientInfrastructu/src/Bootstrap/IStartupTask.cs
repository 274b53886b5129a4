namespace Pribenia.Telefi.Client.Infrastructure.Bootstrap
{
    using System;

    /// <summary>
    /// Représente une action de démarrage.
    /// </summary>
    public interface IStartupTask
    {
        /// <summary>
        /// Evènement déclenché lorsque l'action de démarrage est terminée.
        /// </summary>
        event EventHandler Completed;

        /// <summary>
        /// Implémentez la méthode de tâche de démarrage ici.
        /// </summary>
        void Run();
    }
}
