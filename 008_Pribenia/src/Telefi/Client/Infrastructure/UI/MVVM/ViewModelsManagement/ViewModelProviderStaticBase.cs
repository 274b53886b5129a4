/*
 * Provides view models for a provider whose navigation never moves: next and previous both hand
 * back the current view model. Lookups first build a ViewModelPath, either from a type or from
 * module, domain and view-model name. They then find the matching checker's index through the
 * inherited TryGetViewModelCheckerIndex and ask that entry of ViewModelCheckers to build the view
 * model for the given context. Lookups by module alone, or by module and domain, always fail.
 */
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
    public abstract class ViewModelProviderStaticBase : ViewModelProviderBase
    {
        #region Constructors

        public ViewModelProviderStaticBase(IServiceLocator serviceLocator, string domainName)
            : base(serviceLocator, domainName)
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Always succeeds with the same instance, so forward navigation stays on the current view
        /// model; context is ignored.
        /// </summary>
        public override bool TryGetNextViewModel(IViewModel currentViewModel, object context, out IViewModel nextViewModel)
        {
            nextViewModel = currentViewModel;
            return true;
        }

        /// <summary>
        /// Mirrors TryGetNextViewModel: backward navigation also stays on the current view model.
        /// </summary>
        public override bool TryGetPreviousViewModel(IViewModel currentViewModel, object context, out IViewModel previousViewModel)
        {
            previousViewModel = currentViewModel;
            return true;
        }

        public override bool TryGetViewModel(System.Type viewModelTypeToGet, object context, out IViewModel viewModel)
        {
            // Set to null first so that every false return leaves the out value null.
            viewModel = null;
            ViewModelPath viewModelPath;

            if (!ViewModelCheckers.TryGetViewModelPath(viewModelTypeToGet, out viewModelPath))
            {
                return false;
            }

            int viewModelCheckerIndex;
            if (!TryGetViewModelCheckerIndex(viewModelPath, out viewModelCheckerIndex))
            {
                return false;
            }

            IViewModelOpenableChecker viewModelOpenableChecker = ViewModelCheckers[viewModelCheckerIndex];
            
            // Success is reported once a checker is found; whatever GetViewModel returns is passed
            // on without a null check.
            viewModel = viewModelOpenableChecker.GetViewModel(context);

            return true;
        }

        /// <summary>
        /// Lookups without a view-model name are not supported here and always report failure.
        /// </summary>
        public override bool TryGetViewModel(string moduleName, object context, out IViewModel viewModel)
        {
            viewModel = null;

            return false;
        }

        public override bool TryGetViewModel(string moduleName, string domainName, object context, out IViewModel viewModel)
        {
            viewModel = null;

            return false;
        }

        public override bool TryGetViewModel(string moduleName, string domainName, string viewModelName, object context, out IViewModel viewModel)
        {
            viewModel = null;

            ViewModelPath viewModelPath;

            // Fails when the three parts cannot form a path, before any checker is searched.
            if (!ViewModelPath.TryCreateViewModelPath(moduleName, domainName, viewModelName, out viewModelPath))
            {
                return false;
            }

            int viewModelCheckerIndex;
            if (!TryGetViewModelCheckerIndex(viewModelPath, out viewModelCheckerIndex))
            {
                return false;
            }

            IViewModelOpenableChecker viewModelOpenableChecker = ViewModelCheckers[viewModelCheckerIndex];
            
            viewModel = viewModelOpenableChecker.GetViewModel(context);
            return true;
        }
        #endregion
    }
}
