/*
 * Lets code written against IServiceLocator resolve and release components from a Castle Windsor
 * container, and exposes that container through IContainerAccessor. Each call forwards to the
 * matching Windsor Resolve, ResolveAll or Release.
 */
using Castle.Windsor;

using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;

using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Infrastructure.InversionOfControl
{
    public class AdapterWindsorContainerToServiceLocator : IContainerAccessor, IServiceLocator
    {
        #region Champs

        private readonly IWindsorContainer ContainerInternal;

        #endregion

        #region Ctors

        public AdapterWindsorContainerToServiceLocator(IWindsorContainer container)
        {
            if (container == null) throw new ArgumentNullException("container");

            ContainerInternal = container;
        }

        #endregion

        #region Propriétés

        public IWindsorContainer Container
        {
            get { return ContainerInternal; }
        }

        #endregion

        #region IServiceLocator

        public IEnumerable<TService> GetAllInstances<TService>()
        {
            return Container.ResolveAll<TService>();
        }

        public IEnumerable<Object> GetAllInstances(Type serviceType)
        {
            // This is an iterator: ResolveAll runs only when the result is first enumerated, not
            // when the method is called, and a null array yields an empty sequence.
            Array array = Container.ResolveAll(serviceType);

            if (array != null)
            {
                if (array.Length == 0) yield break;

                foreach (Object item in array)
                    yield return item;
            }
        }

        public TService GetInstance<TService>()
        {
            return Container.Resolve<TService>();
        }

        public TService GetInstance<TService>(String key)
        {
            return Container.Resolve<TService>(key);
        }

        public Object GetInstance(Type serviceType)
        {
            return Container.Resolve(serviceType);
        }

        public Object GetInstance(Type serviceType, String key)
        {
            // Windsor's overload takes the key first and the type second.
            return Container.Resolve(key, serviceType);
        }

        public void Release(Object instance)
        {
            // Releasing null returns without reaching the container.
            if (instance == null) return;

            Container.Release(instance);
        }

        #endregion
    }
}
