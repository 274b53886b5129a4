/*
 * Declares an initialized component that refreshes all reference-object containers, or one
 * selected by its container Type.
 */
#region

using System;
using Pribenia.Telefi.Client.Infrastructure.ComponentsManagement;

#endregion

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
	public interface IRefObjectRepository :
		IInitializedObject
	{
		void RefreshAllContainer();

		void RefreshOneContainer(Type refObjectContainerType);
	}
}
