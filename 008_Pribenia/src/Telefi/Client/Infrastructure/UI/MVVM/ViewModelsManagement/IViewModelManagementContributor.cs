/*
 * Contract for a source that resolves view models. It lists the view model paths and types it
 * manages, and it tries to find the previous or next view model from a current one, or a requested
 * view model by type or by names. Each lookup takes a context object.
 */
using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
    public interface IViewModelManagementContributor
    {
        IEnumerable<ViewModelPathWithViewModelType> GetViewModelPathWithViewModelTypeManaged();

        bool TryGetPreviousViewModel(IViewModel currentViewModel, object context, out IViewModel viewModel);

        bool TryGetNextViewModel(IViewModel currentViewModel, object context, out IViewModel viewModel);

        /// <summary>
        /// Each Try method returns whether it found a view model and hands it back through the out
        /// parameter. The name overloads below add one more name at a time: module, then domain,
        /// then view model.
        /// </summary>
        bool TryGetViewModel<T>(object context, out IViewModel viewModel)
           where T : IViewModel;

        bool TryGetViewModel(Type viewModelTypeToGet, object context, out IViewModel viewModel);

        bool TryGetViewModel(string moduleName, object context, out IViewModel viewModel);

        bool TryGetViewModel(string moduleName, string domainName, object context, out IViewModel viewModel);

        bool TryGetViewModel(string moduleName, string domainName, string viewModelName, object context, out IViewModel viewModel);
    }
}
