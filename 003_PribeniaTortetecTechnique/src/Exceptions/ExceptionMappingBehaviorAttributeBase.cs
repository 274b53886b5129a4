/*
 * Service behavior attribute that installs an error handler on every channel dispatcher of the
 * host when the service opens. Subclasses supply that handler through MapperException; validation
 * and binding parameters are left untouched.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using Pribenia.Tortetec.Technique;

namespace Pribenia.Tortetec.Technique.Exceptions
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public abstract class ExceptionMappingBehaviorAttributeBase : Attribute, IServiceBehavior
    {
        #region IServiceBehavior Membres

        void IServiceBehavior.ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
        {
            // Without a host there are no dispatchers to attach to.
            if (host == null)
                return;

            foreach (ChannelDispatcher cd in host.ChannelDispatchers)
            {
                // MapperException is read once per dispatcher, so a getter that builds a new
                // object gives each dispatcher its own handler.
                cd.ErrorHandlers.Add(MapperException);
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
            Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        #endregion

        public abstract ExceptionMapperBase MapperException { get; }

    }
}
