/*
 * Service-level attribute that, when WCF applies dispatch behaviors, adds an ExceptionHandler to
 * every channel dispatcher of the host so that this handler builds the faults. Binding parameters
 * and validation are left untouched.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Pribenia.Telefi.Client.Infrastructure.Exceptions
{
    /// <summary>
    /// AllowMultiple = false means this attribute adds at most one handler to each dispatcher.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ExceptionHandlingBehaviorAttribute : Attribute, IServiceBehavior
    {
        #region IServiceBehavior Members
        void IServiceBehavior.AddBindingParameters(ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        void IServiceBehavior.ApplyDispatchBehavior(ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase)
        {
            // Without a host there are no dispatchers to configure.
            if (serviceHostBase == null)
                return;

            // Each dispatcher gets its own new handler instance.
            foreach (ChannelDispatcher dispatch in serviceHostBase.ChannelDispatchers)
            {
                ((ChannelDispatcher)dispatch).ErrorHandlers.Add(new ExceptionHandler());
            }
        }

        void IServiceBehavior.Validate(ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase)
        {
        }
        #endregion
    }
}
