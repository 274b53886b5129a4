/*
 * Resolves services by generic type parameter or by System.Type, optionally under a string key. It
 * also returns all instances for a type and takes instances back through Release.
 */
#region
using System.Collections.Generic;

#endregion

namespace Pribenia.Telefi.Client.Infrastructure.ServiceLocation
{
	public interface IServiceLocator
	{
		#region TService Instance

		TService GetInstance<TService>();

		TService GetInstance<TService>(string key);

		#endregion

		#region object Instance

		object GetInstance(System.Type serviceType);

		object GetInstance(System.Type serviceType, string key);

		#endregion

		#region TService All

		IEnumerable<TService> GetAllInstances<TService>();

		#endregion

		#region object All

		IEnumerable<object> GetAllInstances(System.Type serviceType);

		#endregion

		void Release(object instance);
	}
}
