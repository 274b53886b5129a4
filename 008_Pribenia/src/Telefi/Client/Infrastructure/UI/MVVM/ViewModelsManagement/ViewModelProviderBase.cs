/*
 * Base for a provider that serves the view models of one domain within a module. The explicit
 * Initialize asks the subclass for its openable checkers. It keeps them in registration order in
 * ViewModelCheckers, keyed by each checker's view model path. Subclasses then map a view model or
 * path to a checker index to navigate. Path is set only by Initialize, so Initialize must run
 * before GetViewModelPathWithViewModelTypeManaged or any index lookup. WithAlwaysOpenChecker and
 * WithCustomChecker help subclasses build the list that GetOpenableViewModelCheckers returns.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Common.Logging;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
	public abstract class ViewModelProviderBase : IViewModelProvider
	{
		private readonly string DomainName;
		/// <summary>
		/// Domain-level path of this provider; it stays null until Initialize runs.
		/// </summary>
		private ViewModelPath Path;

		protected readonly ILog Logger;
		private readonly IServiceLocator _serviceLocator;
		private readonly ViewModelAlwaysOpenChecker AlwaysOpenChecker;

		public abstract bool TryGetNextViewModel(IViewModel currentViewModel, object context, out IViewModel nextViewModel);
		public abstract bool TryGetPreviousViewModel(IViewModel currentViewModel, object context, out IViewModel previousViewModel);
		public abstract bool TryGetViewModel(System.Type viewModelTypeToGet, object context, out IViewModel viewModel);
		public abstract bool TryGetViewModel(string moduleName, object context, out IViewModel viewModel);
		public abstract bool TryGetViewModel(string moduleName, string domainName, object context, out IViewModel viewModel);
		public abstract bool TryGetViewModel(string moduleName, string domainName, string viewModelName, object context, out IViewModel viewModel);

		protected abstract IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers();

		/// <summary>
		/// The order in which checkers are added is the order next and previous navigation walk.
		/// </summary>
		protected readonly ViewModelPathBag<IViewModelOpenableChecker> ViewModelCheckers = new ViewModelPathBag<IViewModelOpenableChecker>();

		public ViewModelProviderBase(IServiceLocator serviceLocator, string domainName)
		{
			if (serviceLocator == null) throw new System.ArgumentNullException(nameof(serviceLocator));
			// An empty domain name is rejected with ArgumentNullException as well, not only null.
			if (string.IsNullOrEmpty(domainName)) throw new System.ArgumentNullException(nameof(domainName));

			_serviceLocator = serviceLocator;
			// The always-open checker is resolved once, here, from the given service locator.
			AlwaysOpenChecker = ServiceLocator.GetInstance<ViewModelAlwaysOpenChecker>();
			DomainName = domainName;

			Logger = LogManager.GetLogger(GetType());
		}

		private IServiceLocator ServiceLocator => _serviceLocator;

		/// <summary>
		/// Yields the provider's own domain path first, then the path of each registered checker in
		/// order.
		/// </summary>
		public IEnumerable<ViewModelPathWithViewModelType> GetViewModelPathWithViewModelTypeManaged()
		{
			yield return new ViewModelPathWithViewModelType(Path);

			foreach (ViewModelPathWithViewModelType path in ViewModelCheckers.GetViewModelPathWithViewModelTypeManaged())
				yield return path;
		}

		public bool TryGetViewModel<T>(object context, out IViewModel viewModel) where T : IViewModel
		{
			return TryGetViewModel(typeof(T), context, out viewModel);
		}

		void IViewModelProvider.Initialize(string moduleName)
		{
			// Clearing first lets Initialize be called again without registering checkers twice.
			ViewModelCheckers.Clear();
			Path = ViewModelPath.CreateViewModelForDomain(moduleName, DomainName);

			foreach (IViewModelOpenableChecker checker in GetOpenableViewModelCheckers())
			{
				if (checker != null)
				{
					// Each checker is initialized with the module and domain before its path is
					// read, since the path can depend on them.
					checker.Initialize(moduleName, DomainName);
					ViewModelPathWithViewModelType path = checker.GetViewModelPathWithViewModelType();
					// Checkers with no path are skipped. When two checkers share a path, the first
					// one registered wins.
					if (path != null && !ViewModelCheckers.Contains(path.Path))
					{
						ViewModelCheckers.Add(checker, path);
					}
				}
			}
		}

		protected bool TryGetViewModelCheckerIndex(IViewModel viewModel, out int indexViewModel)
		{
			// The index is -1 whenever the method returns false, including for a null view model.
			indexViewModel = -1;

			if (viewModel == null)
				return false;

			return TryGetViewModelCheckerIndex(viewModel.Path, out indexViewModel);
		}

		protected bool TryGetViewModelCheckerIndex(ViewModelPath path, out int indexViewModel)
		{
			indexViewModel = -1;

			if (ViewModelCheckers.Contains(path))
			{
				indexViewModel = ViewModelCheckers.GetIndexFromPath(path);
				// Contains and GetIndexFromPath are both checked, so a path the bag contains but
				// cannot index still reports false.
				return indexViewModel != -1;
			}

			return false;
		}

		protected IViewModelOpenableChecker WithAlwaysOpenChecker<TViewModel>() where TViewModel : IViewModel
		{
			return AlwaysOpenChecker.GetChecker<TViewModel>();
		}

		protected IViewModelOpenableChecker WithCustomChecker<TChecker>() where TChecker : IViewModelOpenableChecker
		{
			return ServiceLocator.GetInstance<TChecker>();
		}
	}
}
