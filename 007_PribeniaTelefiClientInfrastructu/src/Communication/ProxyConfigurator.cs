using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Pribenia.Telefi.Client.Infrastructure.Communication
{
    /// <summary>
    /// Proxy HTTP spécifique de l'application : une fois initialisé, il devient le proxy par défaut du processus
    /// et les proxys de service qui le demandent (<see cref="Configure"/>) passent par lui.
    /// </summary>
    public static class ProxyConfigurator
    {
        private static readonly object Sync = new object();

        public static ProxyConfiguration Current { get; private set; }

        public static bool IsConfigured
        {
            get { return Current != null; }
        }

        public static void Initialization(ProxyConfiguration configuration)
        {
            if (configuration == null) throw new ArgumentNullException("configuration");
            if (configuration.ProxyAddress == null) throw new ArgumentException("L'adresse du proxy est obligatoire", "configuration");

            lock (Sync)
            {
                var proxy = new WebProxy(configuration.ProxyAddress, false);
                if (!String.IsNullOrEmpty(configuration.ProxyUser))
                {
                    proxy.Credentials = new NetworkCredential(configuration.ProxyUser, configuration.ProxyPassword);
                }
                else
                {
                    proxy.UseDefaultCredentials = true;
                }

                WebRequest.DefaultWebProxy = proxy;
                Current = configuration;
            }
        }

        /// <summary>
        /// Fait passer un point de terminaison HTTP par le proxy par défaut du processus.
        /// Renvoie false quand aucun proxy n'est configuré ou que la liaison n'est pas HTTP.
        /// </summary>
        public static bool Configure(ServiceEndpoint endpoint)
        {
            if (endpoint == null) throw new ArgumentNullException("endpoint");
            if (!IsConfigured) return false;

            var basicHttpBinding = endpoint.Binding as BasicHttpBinding;
            if (basicHttpBinding != null)
            {
                basicHttpBinding.ProxyAddress = null;
                basicHttpBinding.UseDefaultWebProxy = true;
                return true;
            }

            var wsHttpBinding = endpoint.Binding as WSHttpBindingBase;
            if (wsHttpBinding != null)
            {
                wsHttpBinding.ProxyAddress = null;
                wsHttpBinding.UseDefaultWebProxy = true;
                return true;
            }

            var customBinding = endpoint.Binding as CustomBinding;
            var transport = customBinding == null ? null : customBinding.Elements.Find<HttpTransportBindingElement>();
            if (transport != null)
            {
                transport.ProxyAddress = null;
                transport.UseDefaultWebProxy = true;
                return true;
            }

            return false;
        }
    }
}
