/*
 * Delegate signature for a parameterless factory that supplies an IServiceLocator.
 */
namespace Pribenia.Telefi.Client.Infrastructure.ServiceLocation
{
	public delegate IServiceLocator ServiceLocatorProvider();
}
