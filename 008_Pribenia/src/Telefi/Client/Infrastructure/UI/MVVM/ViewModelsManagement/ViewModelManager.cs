using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Common.Logging;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
    /// <summary>
    /// Permet de gérer les interactions élémentaires sur les ViewModel (Récupérer chemin, renvoyer le suivant, le précédent).
    /// </summary>
    [Pribenia.Telefi.Client.Infrastructure.InversionOfControl.InversionOfControlComponentAttribute(Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentLifeCycle.Singleton, Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentServiceType.Self)]
    public class ViewModelManager
    {
        /// <summary>
        /// Logger.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Champ privé du contributeur de modules.
        /// </summary>
        private readonly ViewModelPathBag<IViewModelManagementContributor> Contributors = new ViewModelPathBag<IViewModelManagementContributor>();

        /// <summary>
        /// Permet d'initialiser une nouvelle instance de <see cref="ViewModelManager"/>.
        /// </summary>
        /// <param name="serviceLocator"> Gestionnaire de services fournissant les contributeurs de modules. </param>
        public ViewModelManager(IServiceLocator serviceLocator)
		{
            // All contributors are collected once, at construction; a contributor registered in
            // the container later is never seen by this singleton.
            if (serviceLocator == null)
            {
                throw new ArgumentNullException("serviceLocator");
            }

			IEnumerable<IViewModelManagementContributor> contributors = serviceLocator.GetAllInstances<IViewModelManagementContributor>();
			// A null result from the locator leaves the manager empty instead of throwing.
			if(contributors != null)
			{
				foreach (IViewModelManagementContributor viewModelManagementContributor in contributors)
				{
					// When two contributors register the same path or type, the later one wins the
					// lookup.
					Contributors.Add(viewModelManagementContributor, viewModelManagementContributor.GetViewModelPathWithViewModelTypeManaged());
				}
			}

			Logger.Debug(m => m("'{0}' a été instancié avec {1} '{2}' découvert(s):", typeof(ViewModelManager).Name, Contributors.Count, typeof(IViewModelManagementContributor).Name));
        }

        /// <summary>
        /// Renvoi un<see cref="ViewModelPath" />.
        /// </summary>
        /// <param name="viewModelTypeToGet"> Le ViewModel recherché. </param>
        /// <returns> Le chemin de ViewModel. </returns>
        public ViewModelPath GetViewModelPath(Type viewModelTypeToGet)
        {
            // Null is returned for a null type, a type that is not an IViewModel, or a type that
            // no contributor registered.
            ViewModelPath path = null;

            if (viewModelTypeToGet == null || !typeof(IViewModel).IsAssignableFrom(viewModelTypeToGet))
            {
                return path;
            }

            Contributors.TryGetViewModelPath(viewModelTypeToGet, out path);

            return path;
        }

        /// <summary>
        /// Renvoi un <see cref="ViewModelPath" /> correspondant au module.
        /// </summary>
        /// <param name="moduleName"> Le nom du module. </param>
        /// <returns> Le chemin du ViewModel. </returns>
        public ViewModelPath GetViewModelPath(string moduleName)
        {
            // These overloads only build a path; they do not check that any contributor handles
            // it.
            return ViewModelPath.CreateViewModelForModule(moduleName);
        }

        /// <summary>
        /// Renvoi un <see cref="ViewModelPath" /> correspondant au module et au domaine.
        /// </summary>
        /// <param name="moduleName"> Le nom du module. </param>
        /// <param name="domainName"> Le nom du domaine. </param>
        /// <returns> Le chemin du ViewModel. </returns>
        public ViewModelPath GetViewModelPath(string moduleName, string domainName)
        {
            return ViewModelPath.CreateViewModelForDomain(moduleName, domainName);
        }

        /// <summary>
        /// Renvoi un chemin de <see cref="ViewModelPath" /> correspondant au module, au domaine et la vue.
        /// </summary>
        /// <param name="moduleName"> Le nom du module. </param>
        /// <param name="domainName"> Le nom du domaine. </param>
        /// <param name="viewModelName"> Le nom du ViewModel. </param>
        /// <returns> Le chemin du ViewModel. </returns>
        public ViewModelPath GetViewModelPath(string moduleName, string domainName, string viewModelName)
        {
            return ViewModelPath.CreateViewModelForViewModel(moduleName, domainName, viewModelName);
        }

        /// <summary>
        /// Renvoi le chemin du prochain ViewModel en fonction du ViewModel actuel.
        /// </summary>
        /// <param name="currentViewModel"> Le ViewModel actif. </param>
        /// <returns> Le chemin du prochain ViewModel. </returns>
        public bool TryGetNextViewModel(IViewModel currentViewModel, out IViewModel viewModel)
        {
            // The out value is null on every false return.
            viewModel = null;

            if (currentViewModel == null)
            {
                Logger.Debug(m => m("Impossible de trouver le {0} pour un {1} null.", typeof(IViewModelManagementContributor).Name, typeof(IViewModel).Name));
                return false;
            }

            IViewModelManagementContributor contributor;

            // The contributor is chosen by the current view model's path, as contributors
            // registered it.
            if (!TryGetContributor(currentViewModel.Path, out contributor))
            {
                return false;
            }

			// The context is read from the current view model and passed on, so a context-aware
			// target can receive it.
			object context = GetContextFromCurrentViewModel(currentViewModel);

	        return contributor.TryGetNextViewModel(currentViewModel, context, out viewModel);
        }

        /// <summary>
        /// Renvoi le chemin du précédent ViewModel.
        /// </summary>
        /// <param name="currentViewModel"> Le ViewModel actif. </param>
        /// <returns> Le chemin du précédent ViewModel. </returns>
        public bool TryGetPreviousViewModel(IViewModel currentViewModel, out IViewModel viewModel)
        {
            viewModel = null;

            if (currentViewModel == null)
            {
                Logger.Debug(m => m("Impossible de trouver le {0} pour un {1} null.", typeof(IViewModelManagementContributor).Name, typeof(IViewModel).Name));
                return false;
            }

            IViewModelManagementContributor contributor;

            if (!TryGetContributor(currentViewModel.Path, out contributor))
            {
                return false;
            }

	        // The backward move passes the context the same way as the forward move.
	        object context = GetContextFromCurrentViewModel(currentViewModel);

	        return contributor.TryGetPreviousViewModel(currentViewModel, context, out viewModel);
        }

        /// <summary>
        /// Tente d'obtenir le chemin du ViewModel en fonction du type.
        /// </summary>
        /// <typeparam name="T"> Type du ViewModel. </typeparam>
        /// <param name="viewModel"> ViewModel chargé. </param>
        /// <returns> <see langword="true" /> pour indiquer que ça a fonctionné, sinon <see langword="false" />. </returns>
        public bool TryGetViewModel<T>(IViewModel currentViewModel, out IViewModel viewModel) where T : IViewModel
        {
            return TryGetViewModel(currentViewModel, typeof(T), out viewModel);
        }

        /// <summary>
        /// Tente d'obtenir le chemin du ViewModel en fonction du type.
        /// </summary>
        /// <param name="viewModelTypeToGet"> Le type du ViewModel. </param>
        /// <param name="viewModel"> ViewModel chargé. </param>
        /// <returns> <see langword="true" /> pour indiquer que ça a fonctionné, sinon <see langword="false" />. </returns>
        public bool TryGetViewModel(IViewModel currentViewModel, Type viewModelTypeToGet, out IViewModel viewModel)
        {
            viewModel = null;

            // This check means a type that is not a view model fails fast, before any lookup.
            if (viewModelTypeToGet == null || !typeof(IViewModel).IsAssignableFrom(viewModelTypeToGet))
            {
                return false;
            }

            ViewModelPath viewModelPath = null;
            if (!Contributors.TryGetViewModelPath(viewModelTypeToGet, out viewModelPath))
            {
                return false;
            }

            IViewModelManagementContributor contributor;

            if (!TryGetContributor(viewModelPath, out contributor))
            {
                return false;
            }

            // currentViewModel may be null here; the context is then null.
            object context = GetContextFromCurrentViewModel(currentViewModel);

	        return contributor.TryGetViewModel(viewModelTypeToGet, context, out viewModel);
        }

        /// <summary>
        /// Tente d'obtenir le chemin du ViewModel en fonction du module.
        /// </summary>
        /// <param name="moduleName"> Nom du module. </param>
        /// <param name="viewModel"> ViewModel chargé. </param>
        /// <returns> <see langword="true" /> pour indiquer que ça a fonctionné, sinon <see langword="false" />. </returns>
        public bool TryGetViewModel(IViewModel currentViewModel, string moduleName, out IViewModel viewModel)
        {
            viewModel = null;
            ViewModelPath path;

            // Routing here uses the module-level path that each contributor yields first.
            if (!ViewModelPath.TryCreateViewModelPath(moduleName, out path))
            {
                return false;
            }

            IViewModelManagementContributor contributor;

            if (!TryGetContributor(path, out contributor))
            {
                return false;
            }

	        object context = GetContextFromCurrentViewModel(currentViewModel);

	        return contributor.TryGetViewModel(moduleName, context, out viewModel);
        }

        /// <summary>
        /// Tente d'obtenir le chemin du ViewModel en fonction du module et du domaine.
        /// </summary>
        /// <param name="moduleName"> Nom du module. </param>
        /// <param name="domainName"> Nom du domaine. </param>
        /// <param name="viewModel"> ViewModel chargé. </param>
        /// <returns> <see langword="true" /> pour indiquer que ça a fonctionné, sinon <see langword="false" />. </returns>
        public bool TryGetViewModel(IViewModel currentViewModel, string moduleName, string domainName, out IViewModel viewModel)
        {
            viewModel = null;
            ViewModelPath path;

            // The contributor is found by its module and domain path.
            if (!ViewModelPath.TryCreateViewModelPath(moduleName, domainName, out path))
            {
                return false;
            }

            IViewModelManagementContributor contributor;

            if (!TryGetContributor(path, out contributor))
            {
                return false;
            }

	        object context = GetContextFromCurrentViewModel(currentViewModel);

	        return contributor.TryGetViewModel(moduleName, domainName, context, out viewModel);
        }

        /// <summary>
        /// Tente d'obtenir le chemin du ViewModel.
        /// </summary>
        /// <param name="moduleName"> Nom du module. </param>
        /// <param name="domainName"> Nom du domaine. </param>
        /// <param name="viewModelName"> Nom du ViewModel. </param>
        /// <param name="viewModel"> ViewModel chargé. </param>
        /// <returns> <see langword="true" /> pour indiquer que ça a fonctionné, sinon <see langword="false" />. </returns>
        public bool TryGetViewModel(IViewModel currentViewModel, string moduleName, string domainName, string viewModelName, out IViewModel viewModel, IEnumerable<KeyValuePair<string, object>> propertiesToSet = null)
        {
            viewModel = null;
            ViewModelPath path;

            // The contributor is selected by the module path alone; domain and view model name are
            // resolved inside the contributor.
            if (!ViewModelPath.TryCreateViewModelPath(moduleName, out path))
            {
                return false;
            }

            IViewModelManagementContributor contributor;

            if (!TryGetContributor(path, out contributor))
            {
                return false;
            }

	        object context = GetContextFromCurrentViewModel(currentViewModel);

			// The result is kept so that properties can still be set on any view model returned,
			// and the original success flag is returned afterwards.
			bool tryGetViewModel = contributor.TryGetViewModel(moduleName, domainName, viewModelName, context, out viewModel);

			// Only public instance properties found by exact name are set; unknown keys are
			// skipped. SetValue throws if a value's type does not match the property.
			if (viewModel != null && propertiesToSet != null)
			{
				Type viewModelType = viewModel.GetType();

				foreach (KeyValuePair<string, object> pair in propertiesToSet)
				{
					PropertyInfo prop = viewModelType.GetProperty(pair.Key);

					if(prop != null)
					{
						prop.SetValue(viewModel, pair.Value, null);
					}
				}
			}

	        return tryGetViewModel;
        }

		/// <summary>
		/// Returns null for a null view model or one that does not carry a context.
		/// </summary>
		private object GetContextFromCurrentViewModel(IViewModel currentViewModel)
		{
			IContextAwareViewModel contextAwareViewModel = currentViewModel as IContextAwareViewModel;
			if(contextAwareViewModel == null)
			{
				return null;
			}

			return contextAwareViewModel.GetContext();
		}

        /// <summary>
        /// Tente d'obtenir un <see cref="IViewModelManagementContributor" /> en fonction d'un <see cref="ViewModelPath" />.
        /// </summary>
        /// <param name="path"> Chemin du ViewModel. </param>
        /// <param name="viewModelManagementContributor"> Gestionnaire de module. </param>
        /// <returns> <see langword="true" /> pour indiquer que ça a fonctionné, sinon <see langword="false" />. </returns>
        private bool TryGetContributor(ViewModelPath path, out IViewModelManagementContributor viewModelManagementContributor)
        {
            viewModelManagementContributor = null;

            // A null path gives false, because the bag's Contains rejects null.
            if (!Contributors.Contains(path))
            {
                Logger.Debug(m => m("Impossible de trouver le {0} pour le path '{1}'.", typeof(IViewModelManagementContributor).Name, path));
                return false;
            }

            viewModelManagementContributor = Contributors[path];

            // The guard avoids string.Format work when debug logging is off.
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug(string.Format("{0} '{1}' a été trouvé pour: Path='{2}'", typeof(IViewModelManagementContributor).Name, viewModelManagementContributor.GetType().FullName, path));
            }

            return true;
        }
    }
}
