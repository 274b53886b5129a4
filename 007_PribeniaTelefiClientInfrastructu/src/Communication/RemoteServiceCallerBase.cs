using System;
using System.ServiceModel;
using System.ServiceModel.Description;

using global::Common.Logging;

namespace Pribenia.Telefi.Client.Infrastructure.Communication
{
    /// <summary>
    /// Base des appelants d'un service distant WCF : chaque appel passe par un nouveau proxy
    /// (<see cref="GetNewClientProxy"/>), fermé après l'appel, ou abandonné si l'appel échoue.
    /// </summary>
    /// <typeparam name="TClient">Type du proxy WCF.</typeparam>
    public abstract class RemoteServiceCallerBase<TClient>
        where TClient : class, ICommunicationObject
    {
        #region Champs

        protected readonly ILog Logger;

        #endregion

        #region Ctors

        protected RemoteServiceCallerBase()
        {
            Logger = LogManager.GetLogger(GetType());
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Crée un proxy neuf vers le service distant.
        /// </summary>
        protected abstract TClient GetNewClientProxy();

        protected void DoAction(Action<TClient> action)
        {
            if (action == null) throw new ArgumentNullException("action");

            DoFunc<object>(client =>
            {
                action(client);
                return null;
            });
        }

        protected TResult DoFunc<TResult>(Func<TClient, TResult> func)
        {
            if (func == null) throw new ArgumentNullException("func");

            TClient client = GetNewClientProxy();
            bool success = false;
            try
            {
                TResult result = func(client);
                if (client.State != CommunicationState.Faulted)
                {
                    client.Close();
                    success = true;
                }
                return result;
            }
            finally
            {
                // A failed call (or a faulted channel) leaves the proxy unusable: it is aborted, not closed.
                if (!success)
                {
                    client.Abort();
                }
            }
        }

        /// <summary>
        /// Appel distant direct par un nouveau proxy. Un appel non sécurisé (isSecure = false) ne passe par aucun
        /// des contrôles que la classe dérivée ajoute à ses propres appels : il part tel quel vers le service.
        /// Le paramètre est nullable pour que la signature diffère des Execute(func, bool) que déclarent les classes
        /// dérivées : sinon celles-ci la masqueraient et l'argument nommé isSecure ne trouverait pas de méthode.
        /// </summary>
        protected TResult Execute<TResult>(Func<TClient, TResult> func, bool? isSecure)
        {
            bool secure = isSecure ?? true;
            if (Logger.IsTraceEnabled)
            {
                Logger.Trace(m => m("Appel distant {0} vers {1}", secure ? "sécurisé" : "non sécurisé", typeof(TClient).Name));
            }

            return DoFunc(func);
        }

        /// <summary>
        /// Fait passer le proxy par le proxy HTTP spécifique quand l'application en a un (<see cref="ProxyConfigurator"/>).
        /// </summary>
        protected void ForceProxyConfigurationIfNecessary(TClient client)
        {
            if (client == null) throw new ArgumentNullException("client");
            if (!ProxyConfigurator.IsConfigured) return;

            var endpointProperty = client.GetType().GetProperty("Endpoint", typeof(ServiceEndpoint));
            var endpoint = endpointProperty == null ? null : (ServiceEndpoint)endpointProperty.GetValue(client, null);
            if (endpoint == null || !ProxyConfigurator.Configure(endpoint))
            {
                Logger.Warn(m => m("Le proxy spécifique ne peut pas être appliqué au client {0}", typeof(TClient).Name));
            }
        }

        #endregion
    }
}
