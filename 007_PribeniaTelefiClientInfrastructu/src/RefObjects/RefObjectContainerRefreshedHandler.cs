/*
 * Callback signature that receives the arguments sent after a container has been refreshed.
 */
#region


#endregion

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
	public delegate void RefObjectContainerRefreshedHandler(RefObjectContainerRefreshedArgs e);
}
