namespace Pribenia.Telefi.Client.Infrastructure.ComponentsManagement
{
    using System;
    using System.Reflection;
    using System.Threading.Tasks;
    using global::Common.Logging;

    /// <summary>
    /// Traitement exécuté en arrière-plan, hors du thread appelant. Une erreur du traitement est
    /// tracée et ne remonte pas à l'appelant.
    /// </summary>
    public class BackgroundTask
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly Func<bool> Traitement;

        public BackgroundTask(Func<bool> traitement)
        {
            if (traitement == null)
            {
                throw new ArgumentNullException("traitement");
            }

            this.Traitement = traitement;
        }

        /// <summary>
        /// Lance le traitement en arrière-plan.
        /// </summary>
        /// <param name="state">Donnée transmise à la tâche.</param>
        /// <returns>La tâche lancée ; son résultat est celui du traitement.</returns>
        public Task<bool> Start(object state)
        {
            var task = Task.Factory.StartNew(s => this.Traitement(), state);
            task.ContinueWith(
                t => Logger.Error(m => m("Erreur lors de l'exécution d'une tâche en arrière-plan"), t.Exception),
                TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }
    }
}
