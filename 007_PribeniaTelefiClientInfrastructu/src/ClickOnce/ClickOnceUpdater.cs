namespace Pribenia.Telefi.Client.Infrastructure.ClickOnce
{
    using System;
    using System.Deployment.Application;
    using System.Reflection;
    using global::Common.Logging;

    /// <summary>
    /// Classe utilitaire pour la gestion des mise à jours Déploiement ClickOnce avec les applications Pribenia.
    /// </summary>
    public static class ClickOnceUpdater
    {
        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Vérifie si une mise à jour est disponible en utilisant ``ClickOnce``.
        /// Si une mise à jour est disponible, on appelle la ``Action de mise à jour`` avec les informations de mise à jour, sinon on en fait rien.
        /// </summary>
        /// <param name="actionDeMiseAJour">L'action de mise à jour à appeler si une mise à jour est disponible.</param>
        public static void CheckAndUpdate(Action<ApplicationDeployment, UpdateCheckInfo> actionDeMiseAJour)
        {
            ApplicationDeployment applicationDeployment = null;
            UpdateCheckInfo updateCheckInfo = null;

            // The update check runs only for network-deployed launches, and the callback is called
            // only when an update is reported.
            if (TryGetApplicationDeployment(out applicationDeployment) && CheckIfAClickOnceUpdateExists(applicationDeployment, out updateCheckInfo))
            {
                // The callback runs on the calling thread and its exceptions are not caught here.
                actionDeMiseAJour(applicationDeployment, updateCheckInfo);
            }
        }

        /// <summary>
        /// Vérifies si une mise à jour est disponible via le système de déploiement ClickOnce.
        /// </summary>
        /// <param name="applicationDeployment">L'application "submitée" au système de déploiement ClickOnce.</param>
        /// <param name="updateCheckInfo">Les informations de mise à jour.</param>
        /// <returns><c>true</c>Si une mise à jour est disponible (<paramref name="updateCheckInfo"/> retourné si existant), sinon <c>false</c>.</returns>
        private static bool CheckIfAClickOnceUpdateExists(ApplicationDeployment applicationDeployment, out UpdateCheckInfo updateCheckInfo)
        {
            updateCheckInfo = null;

            try
            {
                Logger.Trace(m => m("ClickOnce: Vérification d'une mise à jour disponible..."));
                // This call contacts the deployment server and blocks until it answers or fails.
                updateCheckInfo = applicationDeployment.CheckForDetailedUpdate();

                bool updateIsAvailable = updateCheckInfo.UpdateAvailable;
                Logger.Trace(m => m("ClickOnce: Mise à jour {0}", updateIsAvailable ? "disponible" : "inexistante"));
                return updateIsAvailable;
            }
            catch (Exception e)
            {
                Logger.Warn(m => m("ClickOnce: Une erreur est survenue lors de la vérification d'une mise à jour disponible via ClickOnce."), e);
                return false;
            }
        }

        /// <summary>
        /// Essai de récupérer l'instance du système de déployment de ``ClickOnce``.
        /// </summary>
        /// <param name="applicationDeployment">L'instance du système de déployment de ``ClickOnce``, <c>null</c> si le lancement de l'application ne provient pas d'un déployer en ``ClickOnce``.</param>
        /// <returns><c>true</c>Si le lancement de l'application provient d'un déployer en ``ClickOnce``, sinon <c>false</c>.</returns>
        private static bool TryGetApplicationDeployment(out ApplicationDeployment applicationDeployment)
        {
            applicationDeployment = null;
            if (!ApplicationDeployment.IsNetworkDeployed)
            {
                return false;
            }

            // CurrentDeployment is read only after IsNetworkDeployed returns true, because it
            // throws for applications that were not network deployed.
            applicationDeployment = ApplicationDeployment.CurrentDeployment;
            return true;
        }
    }
}
