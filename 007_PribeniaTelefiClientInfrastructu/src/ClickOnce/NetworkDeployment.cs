namespace Pribenia.Telefi.Client.Infrastructure.ClickOnce
{
    using System;
    using System.Deployment.Application;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// État du déploiement ClickOnce de l'application. Un runtime sans ClickOnce (Mono n'a pas
    /// ApplicationDeployment) compte comme une application non déployée par le réseau.
    /// </summary>
    internal static class NetworkDeployment
    {
        public static bool IsNetworkDeployed
        {
            get
            {
                try
                {
                    return ReadIsNetworkDeployed();
                }
                catch (TypeLoadException)
                {
                    // ApplicationDeployment is missing from this runtime: no ClickOnce deployment.
                    return false;
                }
            }
        }

        /// <summary>
        /// Version mise à jour du déploiement ; null sans déploiement réseau.
        /// </summary>
        public static Version UpdatedVersion
        {
            get { return IsNetworkDeployed ? ReadUpdatedVersion() : null; }
        }

        // Kept apart (and never inlined) so that only these methods need ApplicationDeployment.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ReadIsNetworkDeployed()
        {
            return ApplicationDeployment.IsNetworkDeployed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Version ReadUpdatedVersion()
        {
            var applicationDeployment = ApplicationDeployment.CurrentDeployment;
            return applicationDeployment != null ? applicationDeployment.UpdatedVersion : null;
        }
    }
}
