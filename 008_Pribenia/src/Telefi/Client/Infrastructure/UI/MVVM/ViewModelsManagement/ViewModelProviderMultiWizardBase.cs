/*
 * Joins several wizard providers into one module-level sequence. Initialize initializes every
 * wizard from GetWizards. It registers each one under all the paths it manages, so any screen's
 * path leads back to its wizard. Navigation first asks the wizard that owns the current screen. If
 * that wizard has nothing further, Iterator walks the neighbouring wizards. The internal entry
 * points then start each neighbour from its first or its last screen. Navigation is driven by the
 * behavior chosen in the constructor: linear by default, or cyclic.
 */
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
	public abstract class ViewModelProviderMultiWizardBase : IViewModelProvider
	{
		/// <summary>
		/// Wizards in registration order; the index of a wizard here is the position Iterator steps
		/// over.
		/// </summary>
		private readonly ViewModelPathBag<ViewModelProviderWizardBase> Wizards = new ViewModelPathBag<ViewModelProviderWizardBase>();
		private readonly ViewModelWizardIterator<ViewModelProviderWizardBase> Iterator;
		private readonly IServiceLocator _serviceLocator;
		private readonly ViewModelWizardBehavior _wizardBehavior;

		private ViewModelPath Path;

		protected abstract System.Collections.Generic.IEnumerable<ViewModelProviderWizardBase> GetWizards();

		public ViewModelProviderMultiWizardBase(IServiceLocator serviceLocator) : this(serviceLocator, ViewModelWizardBehavior.Linear) { }
		public ViewModelProviderMultiWizardBase(IServiceLocator serviceLocator, ViewModelWizardBehavior wizardBehavior)
		{
			if (serviceLocator == null) throw new System.ArgumentNullException(nameof(serviceLocator));

			_serviceLocator = serviceLocator;
			_wizardBehavior = wizardBehavior;

			// The iterator keeps this same bag, so it sees the wizards that Initialize adds later.
			Iterator = new ViewModelWizardIterator<ViewModelProviderWizardBase>(wizardBehavior, Wizards);
		}

		protected IServiceLocator ServiceLocator => _serviceLocator;
		protected ViewModelWizardBehavior WizardBehavior => _wizardBehavior;

		public System.Collections.Generic.IEnumerable<ViewModelPathWithViewModelType> GetViewModelPathWithViewModelTypeManaged()
		{
			yield return new ViewModelPathWithViewModelType(Path);

			foreach (ViewModelPathWithViewModelType path in Wizards.GetViewModelPathWithViewModelTypeManaged())
				yield return path;
		}

		public bool TryGetNextViewModel(IViewModel currentViewModel, object context, out IViewModel nextViewModel)
		{
			nextViewModel = null;

			// A current view model whose path no wizard manages cannot be navigated from, so the
			// result is false.
			if (!TryGetWizardIndex(currentViewModel, out var indexWizard))
				return false;

			if (Wizards[indexWizard].TryGetNextViewModel(currentViewModel, context, out nextViewModel))
				return true;

			// The owning wizard has no later screen, so the search continues in the following
			// wizards. Each of them starts at its first eligible screen.
			return TryGetNextViewModel(indexWizard, context, out nextViewModel);
		}

		public bool TryGetPreviousViewModel(IViewModel currentViewModel, object context, out IViewModel previousViewModel)
		{
			previousViewModel = null;

			if (!TryGetWizardIndex(currentViewModel, out var indexWizard))
				return false;

			if (Wizards[indexWizard].TryGetPreviousViewModel(currentViewModel, context, out previousViewModel))
				return true;

			// A lambda cannot assign an out parameter, so the result goes through a local. It is
			// copied out only on success.
			IViewModel tempPreviousViewModel = null;
			// Steps to earlier wizards. Each one offers its last eligible screen, found by
			// searching backwards from its end.
			if (!Iterator.TryGetPrevious(indexWizard, w => w.TryGetPreviousViewModelInternal(context, out tempPreviousViewModel), out _))
				return false;

			previousViewModel = tempPreviousViewModel;
			return true;
		}

		public bool TryGetViewModel<T>(object context, out IViewModel viewModel) where T : IViewModel
		{
			return TryGetViewModel(typeof(T), context, out viewModel);
		}

		public bool TryGetViewModel(System.Type viewModelTypeToGet, object context, out IViewModel viewModel)
		{
			viewModel = null;

			// The type is first mapped to the path registered for it, which identifies the owning
			// wizard.
			if (!Wizards.TryGetViewModelPath(viewModelTypeToGet, out var viewModelPath))
				return false;

			if (!TryGetWizardIndex(viewModelPath, out var indexWizard))
				return false;

			if (Wizards[indexWizard].TryGetViewModel(viewModelTypeToGet, context, out viewModel))
				return true;

			// If the owning wizard returns false, the following wizards are asked for their first
			// eligible screen.
			return TryGetNextViewModel(indexWizard, context, out viewModel);
		}

		public bool TryGetViewModel(string moduleName, object context, out IViewModel viewModel)
		{
			// moduleName is not used. A start of -1 makes the search begin at the first wizard,
			// index 0 under linear or cyclic stepping.
			return TryGetNextViewModel(-1, context, out viewModel);
		}

		public bool TryGetViewModel(string moduleName, string domainName, object context, out IViewModel viewModel)
		{
			viewModel = null;

			// A name pair that cannot form a valid path gives false, and no wizard is asked.
			if (!ViewModelPath.TryCreateViewModelPath(moduleName, domainName, out var viewModelPath))
				return false;

			if (!TryGetWizardIndex(viewModelPath, out var indexWizard))
				return false;

			if (Wizards[indexWizard].TryGetViewModel(moduleName, domainName, context, out viewModel))
				return true;

			return TryGetNextViewModel(indexWizard, context, out viewModel);
		}

		public bool TryGetViewModel(string moduleName, string domainName, string viewModelName, object context, out IViewModel viewModel)
		{
			viewModel = null;

			if (!ViewModelPath.TryCreateViewModelPath(moduleName, domainName, viewModelName, out var viewModelPath))
				return false;

			if (!TryGetWizardIndex(viewModelPath, out var indexWizard))
				return false;

			if (Wizards[indexWizard].TryGetViewModel(moduleName, domainName, viewModelName, context, out viewModel))
				return true;

			return TryGetNextViewModel(indexWizard, context, out viewModel);
		}

		void IViewModelProvider.Initialize(string moduleName)
		{
			Wizards.Clear();
			// Module-level path, yielded first by GetViewModelPathWithViewModelTypeManaged.
			Path = ViewModelPath.CreateViewModelForModule(moduleName);

			foreach (ViewModelProviderWizardBase wizard in GetWizards())
			{
				if (wizard != null)
				{
					((IViewModelProvider)wizard).Initialize(moduleName);
					// Each wizard is initialized before it is registered. Its managed paths
					// include its domain path and all of its checker paths.
					Wizards.Add(wizard, wizard.GetViewModelPathWithViewModelTypeManaged());
				}
			}
		}

		/// <summary>
		/// indexWizardStart itself is not tested: with linear stepping, start 2 asks wizards 3, 4
		/// and so on.
		/// </summary>
		private bool TryGetNextViewModel(int indexWizardStart, object context, out IViewModel viewModel)
		{
			viewModel = null;

			IViewModel tempNextViewModel = null;
			if (!Iterator.TryGetNext(indexWizardStart, w => w.TryGetNextViewModelInternal(context, out tempNextViewModel), out _))
				return false;

			viewModel = tempNextViewModel;
			return true;
		}

		private bool TryGetWizardIndex(IViewModel viewModel, out int indexViewModel)
		{
			indexViewModel = -1;

			if (viewModel == null)
				return false;

			return TryGetWizardIndex(viewModel.Path, out indexViewModel);
		}

		private bool TryGetWizardIndex(ViewModelPath path, out int indexViewModel)
		{
			indexViewModel = -1;

			// Contains is checked before GetIndexFromPath, and an index of -1 still counts as not
			// found.
			if (Wizards.Contains(path))
			{
				indexViewModel = Wizards.GetIndexFromPath(path);
				return indexViewModel != -1;
			}

			return false;
		}
	}
}
