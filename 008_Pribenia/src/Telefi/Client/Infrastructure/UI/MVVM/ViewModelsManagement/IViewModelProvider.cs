/*
 * Contract for resolving view models within one module. Initialize takes the module name. The
 * other members match those of IViewModelManagementContributor, down to their signatures. Each Try
 * method reports success through its bool result and hands the view model back through an out
 * parameter.
 */
using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
    public interface IViewModelProvider
    {
        void Initialize(string moduleName);

        IEnumerable<ViewModelPathWithViewModelType> GetViewModelPathWithViewModelTypeManaged();

        bool TryGetPreviousViewModel(IViewModel currentViewModel, object context, out IViewModel previousViewModel);

        bool TryGetNextViewModel(IViewModel currentViewModel, object context, out IViewModel nextViewModel);

        /// <summary>
        /// The generic lookup accepts only IViewModel types. The Type overload below serves callers
        /// that know the type only at run time, and the string overloads look up by module, domain
        /// and view model names.
        /// </summary>
        bool TryGetViewModel<T>(object context, out IViewModel viewModel)
			where T : IViewModel;

        bool TryGetViewModel(Type viewModelType, object context, out IViewModel viewModel);

        bool TryGetViewModel(string moduleName, object context, out IViewModel viewModel);

        bool TryGetViewModel(string moduleName, string domainName, object context, out IViewModel viewModel);

        bool TryGetViewModel(string moduleName, string domainName, string viewModelName, object context, out IViewModel viewModel);
    }
}
