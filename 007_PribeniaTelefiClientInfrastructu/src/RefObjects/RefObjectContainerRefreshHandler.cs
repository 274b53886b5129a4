/*
 * Callback signature that receives the arguments of a container refresh notification.
 */
#region


#endregion

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
	public delegate void RefObjectContainerRefreshHandler(RefObjectContainerRefreshArgs e);
}
