/*
 * Turns the base provider's ordered checkers into a wizard. Next and previous step through the
 * checker list from the current screen's index. At each step the checker is asked whether its
 * screen must be opened as the next or the previous screen. The first checker that agrees creates
 * the returned view model. The internal methods start just before the first checker or just after
 * the last one. They let ViewModelProviderMultiWizardBase enter this wizard from a neighbouring
 * one.
 */
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
	public abstract class ViewModelProviderWizardBase : ViewModelProviderBase
	{
		private readonly ViewModelWizardBehavior _wizardBehavior;
		private readonly ViewModelWizardIterator<IViewModelOpenableChecker> Iterator;

		public ViewModelProviderWizardBase(IServiceLocator serviceLocator, string domainName) : this(serviceLocator, domainName, ViewModelWizardBehavior.Linear) { }
		public ViewModelProviderWizardBase(IServiceLocator serviceLocator, string domainName, ViewModelWizardBehavior wizardBehavior) : base(serviceLocator, domainName)
		{
			_wizardBehavior = wizardBehavior;
			// The iterator keeps the inherited ViewModelCheckers bag, so it sees the checkers that
			// Initialize registers.
			Iterator = new ViewModelWizardIterator<IViewModelOpenableChecker>(wizardBehavior, ViewModelCheckers);
		}

		protected ViewModelWizardBehavior WizardBehavior => _wizardBehavior;

		public override bool TryGetNextViewModel(IViewModel currentViewModel, object context, out IViewModel nextViewModel)
		{
			nextViewModel = null;

			if (!TryGetViewModelCheckerIndex(currentViewModel, out var indexViewModel))
				return false;

			// The current screen's own checker is skipped; the search starts at the index after
			// it.
			if (!Iterator.TryGetNext(indexViewModel, (c) => c.MustBeOpenedAsNextScreen(context), out var checker))
				return false;

			nextViewModel = checker.GetViewModel(context);
			return true;
		}

		public override bool TryGetPreviousViewModel(IViewModel currentViewModel, object context, out IViewModel previousViewModel)
		{
			previousViewModel = null;

			if (!TryGetViewModelCheckerIndex(currentViewModel, out var indexViewModel))
				return false;

			if (!Iterator.TryGetPrevious(indexViewModel, (c) => c.MustBeOpenedAsPreviousScreen(context), out var checker))
				return false;

			previousViewModel = checker.GetViewModel(context);
			return true;
		}

		public override bool TryGetViewModel(System.Type viewModelTypeToGet, object context, out IViewModel viewModel)
		{
			viewModel = null;

			if (!ViewModelCheckers.TryGetViewModelPath(viewModelTypeToGet, out var path))
				return false;

			if (!TryGetViewModelCheckerIndex(path, out var indexViewModel))
				return false;

			// Direct lookups skip the MustBeOpened checks and always build the view model of the
			// checker found.
			var checker = ViewModelCheckers[indexViewModel];
			viewModel = checker.GetViewModel(context);
			return true;
		}

		public override bool TryGetViewModel(string moduleName, object context, out IViewModel viewModel)
		{
			// Opening by module name alone is not supported by a single wizard.
			viewModel = null;
			return false;
		}

		public override bool TryGetViewModel(string moduleName, string domainName, object context, out IViewModel viewModel)
		{
			// The domain is this wizard's own, so the request opens the first eligible screen; the
			// names are not otherwise used.
			return TryGetNextViewModelInternal(context, out viewModel);
		}

		public override bool TryGetViewModel(string moduleName, string domainName, string viewModelName, object context, out IViewModel viewModel)
		{
			viewModel = null;

			if (!ViewModelPath.TryCreateViewModelPath(moduleName, domainName, viewModelName, out var viewModelPath))
				return false;

			if (!TryGetViewModelCheckerIndex(viewModelPath, out var indexViewModel))
				return false;

			var checker = ViewModelCheckers[indexViewModel];
			viewModel = checker.GetViewModel(context);
			return true;
		}

		internal bool TryGetNextViewModelInternal(object context, out IViewModel nextViewModel)
		{
			nextViewModel = null;

			// Start -1 makes linear stepping test index 0 first.
			if (!Iterator.TryGetNext(-1, (c) => c.MustBeOpenedAsNextScreen(context), out var checker))
				return false;

			nextViewModel = checker.GetViewModel(context);
			return true;
		}

		internal bool TryGetPreviousViewModelInternal(object context, out IViewModel previousViewModel)
		{
			previousViewModel = null;

			// Starting at Count makes the first index tested Count - 1, the last checker, under
			// both linear and cyclic stepping. For example, with 3 checkers the order is 2, 1, 0.
			if (!Iterator.TryGetPrevious(ViewModelCheckers.Count, (c) => c.MustBeOpenedAsPreviousScreen(context), out var checker))
				return false;

			previousViewModel = checker.GetViewModel(context);
			return true;
		}
	}
}
