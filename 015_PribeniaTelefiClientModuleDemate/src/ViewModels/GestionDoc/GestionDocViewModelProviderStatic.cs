/*
 * Registers, through the inversion-of-control attribute, a view-model provider for the GestionDoc
 * key whose only openable checker lets GestionDocViewModel always open.
 */
using System.Collections.Generic;

using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionDoc
{
[InversionOfControlComponent(ComponentServiceType = ComponentServiceType.Implements, Implements = typeof(IViewModelProvider))]
	public class GestionDocViewModelProviderStatic : ViewModelProviderStaticBase
	{
		public GestionDocViewModelProviderStatic(IServiceLocator serviceLocator)
			: base(serviceLocator, "GestionDoc")
		{
		}

		/// <summary>
		/// Yields a single checker, so GestionDocViewModel is the only view model declared openable
		/// here.
		/// </summary>
		protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
		{
			yield return WithAlwaysOpenChecker<GestionDocViewModel>();
		}
	}
}
