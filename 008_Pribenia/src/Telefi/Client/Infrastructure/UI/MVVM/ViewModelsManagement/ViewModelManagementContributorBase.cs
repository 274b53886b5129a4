using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Common.Logging;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
    /// <summary>
    /// Contributeur de gestion du module.
    /// </summary>
    public abstract class ViewModelManagementContributorBase : IViewModelManagementContributor
    {
        /// <summary>
        /// Gestionnaire de service.
        /// </summary>
        private readonly IServiceLocator _serviceLocator;

        /// <summary>
        /// Logger.
        /// </summary>
        private readonly ILog Logger;

        /// <summary>
        /// Nom du module.
        /// </summary>
        private readonly string ModuleName;

        /// <summary>
        /// Champ privé du contributeur de module.
        /// </summary>
        private readonly ViewModelPathBag<IViewModelProvider> ViewModelProviders = new ViewModelPathBag<IViewModelProvider>();

        /// <summary>
        /// Permet d'initialiser le contributeur de module.
        /// </summary>
        /// <param name="serviceLocator"> Gestionnaire de service. </param>
        /// <param name="moduleName"> Nom du module. </param>
        public ViewModelManagementContributorBase(IServiceLocator serviceLocator, string moduleName)
        {
            // Both checks run before any provider is queried, so a bad argument fails before any
            // Initialize side effect.
            if (serviceLocator == null)
            {
                throw new ArgumentNullException("serviceLocator");
            }

            // An empty module name is rejected here as well as a null one.
            if (string.IsNullOrEmpty(moduleName))
            {
                throw new ArgumentNullException("moduleName");
            }

            // The logger is keyed on the concrete subclass, so log lines show which module's
            // contributor wrote them.
            Logger = LogManager.GetLogger(GetType());

            _serviceLocator = serviceLocator;
            ModuleName = moduleName;

            // GetViewModelProviders is abstract and is called from this base constructor, so it
            // runs before any constructor body of the subclass; it must not depend on fields the
            // subclass sets.
            foreach (IViewModelProvider viewModelProvider in GetViewModelProviders())
            {
                // Null providers are skipped quietly rather than failing the whole module.
                if (viewModelProvider != null)
                {
                    try
                    {
                        viewModelProvider.Initialize(ModuleName);
                    }
                    catch (TypeLoadException ex)
                    {
                        // A screen whose types the runtime can't load (WPF types under Mono) is left out of the module.
                        Logger.Warn(m => m("'{0}' ignoré: {1}", viewModelProvider.GetType().FullName, ex.Message));
                        continue;
                    }
                    // Providers must be initialized first, because the paths they report depend on
                    // the module name passed here. When two providers report the same path, the
                    // later one wins the lookup.
                    ViewModelProviders.Add(viewModelProvider, viewModelProvider.GetViewModelPathWithViewModelTypeManaged());
                }
            }

            Logger.Debug(m => m("'{0}' a été instancié avec {1} '{2}' découvert(s):", GetType().FullName, ViewModelProviders.Count, typeof(IViewModelProvider).Name));
        }

        /// <summary>
        /// Obtient le gestionnaire du services.
        /// </summary>
        protected IServiceLocator ServiceLocator
        {
            get { return _serviceLocator; }
        }

        /// <summary>
        /// Renvoi un objet <see cref="ViewModelPathWithViewModelType"/> pour créer une map de prochain ViewModel.
        /// </summary>
        /// <returns>Un objet <see cref="ViewModelPathWithViewModelType"/>.</returns>
        public IEnumerable<ViewModelPathWithViewModelType> GetViewModelPathWithViewModelTypeManaged()
        {
            // The module-level wildcard path comes first, so the manager can route a bare module
            // name to this contributor.
            yield return new ViewModelPathWithViewModelType(ViewModelPath.CreateViewModelForModule(ModuleName));

            // Every path and type reported by the registered providers follows the module path.
            foreach (ViewModelPathWithViewModelType item in ViewModelProviders.GetViewModelPathWithViewModelTypeManaged())
            {
                yield return item;
            }
        }

        /// <summary>
        /// Tente d'obtenir le chemin du prochain <see cref="ViewModelPath" />.
        /// </summary>
        /// <param name="currentViewModel"> <see cref="IViewModel" /> actuel. </param>
        /// <param name="context">Le contexte.</param>
        /// <param name="viewModel"> ViewModel chargé. </param>
        /// <returns> <see langword="true" /> pour indiquer que ça a fonctionné, sinon <see langword="false" />. </returns>
        public bool TryGetNextViewModel(IViewModel currentViewModel, object context, out IViewModel viewModel)
        {
            // The out value is always null on every false return.
            viewModel = null;

            if (currentViewModel == null)
            {
                // A null current view model is logged at debug level and reported as false, not
                // thrown.
                Logger.Debug(m => m("Impossible de trouver le {0} pour un {1} null.", typeof(IViewModelProvider).Name, typeof(IViewModel).Name));
                return false;
            }

            // The provider is chosen by the current view model's own path, so a view model without
            // a path cannot move forward.
            ViewModelPath path = currentViewModel.Path;
            IViewModelProvider viewModelProvider;

            if (!TryGetProvider(path, out viewModelProvider))
            {
                return false;
            }

            return viewModelProvider.TryGetNextViewModel(currentViewModel, context, out viewModel);
        }

        /// <summary>
        /// Tente d'obtenir le chemin du précédent <see cref="ViewModelPath" />.
        /// </summary>
        /// <param name="currentViewModel"> <see cref="IViewModel" /> actuel. </param>
        /// <param name="context">Le contexte.</param>
        /// <param name="viewModel"> ViewModel chargé. </param>
        /// <returns> <see langword="true" /> pour indiquer que ça a fonctionné, sinon <see langword="false" />. </returns>
        public bool TryGetPreviousViewModel(IViewModel currentViewModel, object context, out IViewModel viewModel)
        {
            viewModel = null;

            if (currentViewModel == null)
            {
                Logger.Debug(m => m("Impossible de trouver le {0} pour un {1} null.", typeof(IViewModelProvider).Name, typeof(IViewModel).Name));
                return false;
            }

            // This uses the same routing as the forward move: the current path picks the provider.
            ViewModelPath path = currentViewModel.Path;
            IViewModelProvider viewModelProvider;

            if (!TryGetProvider(path, out viewModelProvider))
            {
                return false;
            }

            return viewModelProvider.TryGetPreviousViewModel(currentViewModel, context, out viewModel);
        }

        /// <summary>
        /// Tente d'obtenir un <see cref="IViewModel" /> au travers d'un chemin de <see cref="ViewModelPath" />.
        /// </summary>
        /// <typeparam name="T"> Type du ViewModel à obtenir. </typeparam>
        /// <param name="context">Le contexte.</param>
        /// <param name="viewModel"> ViewModel chargé. </param>
        /// <returns> <see langword="true" /> pour indiquer que ça a fonctionné, sinon <see langword="false" />. </returns>
        public bool TryGetViewModel<T>(object context, out IViewModel viewModel) where T : IViewModel
        {
            // The generic overload only forwards to the Type overload.
            return TryGetViewModel(typeof(T), context, out viewModel);
        }

        /// <summary>
        /// Tente d'obtenir un <see cref="IViewModel" /> au travers d'un type .NET <see cref="Type" />.
        /// </summary>
        /// <param name="viewModelTypeToGet"> Le type à obtenir. </param>
        /// <param name="context">Le contexte.</param>
        /// <param name="viewModel"> ViewModel chargé. </param>
        /// <returns> <see langword="true" /> pour indiquer que ça a fonctionné, sinon <see langword="false" />. </returns>
        public bool TryGetViewModel(Type viewModelTypeToGet, object context, out IViewModel viewModel)
        {
            viewModel = null;

            ViewModelPath viewModelPath;
            // Only types that some provider registered with an explicit type can be found;
            // wildcard entries carry no type.
            if (!ViewModelProviders.TryGetViewModelPath(viewModelTypeToGet, out viewModelPath))
            {
                return false;
            }

            IViewModelProvider viewModelProvider;

            if (!TryGetProvider(viewModelPath, out viewModelProvider))
            {
                return false;
            }

            // Finding the path only selects the provider; the provider itself builds the view
            // model.
            return viewModelProvider.TryGetViewModel(viewModelTypeToGet, context, out viewModel);
        }

        /// <summary>
        /// Tente d'obtenir un ViewModel au travers d'un chemin de <see cref="ViewModelPath" />.
        /// </summary>
        /// <param name="moduleName"> Nom du module. </param>
        /// <param name="context">Le contexte.</param>
        /// <param name="viewModel"> ViewModel chargé. </param>
        /// <returns> <see langword="true" /> pour indiquer que ça a fonctionné, sinon <see langword="false" />. </returns>
        public bool TryGetViewModel(string moduleName, object context, out IViewModel viewModel)
        {
            viewModel = null;
            ViewModelPath path;

            // This lookup succeeds only when some provider registered the module-level path.
            if (!ViewModelPath.TryCreateViewModelPath(moduleName, out path))
            {
                return false;
            }

            IViewModelProvider viewModelProvider;

            if (!TryGetProvider(path, out viewModelProvider))
            {
                return false;
            }

            return viewModelProvider.TryGetViewModel(moduleName, context, out viewModel);
        }

        /// <summary>
        /// Tente d'obtenir un <see cref="IViewModel" /> au travers d'un chemin de <see cref="ViewModelPath" />.
        /// </summary>
        /// <param name="moduleName"> Nom du module. </param>
        /// <param name="domainName"> Nom du domaine. </param>
        /// <param name="context">Le contexte.</param>
        /// <param name="viewModel"> ViewModel chargé. </param>
        /// <returns> <see langword="true" /> pour indiquer que ça a fonctionné, sinon <see langword="false" />. </returns>
        public bool TryGetViewModel(string moduleName, string domainName, object context, out IViewModel viewModel)
        {
            viewModel = null;
            ViewModelPath path;

            // The provider is selected by the module and domain path.
            if (!ViewModelPath.TryCreateViewModelPath(moduleName, domainName, out path))
            {
                return false;
            }

            IViewModelProvider viewModelProvider;

            if (!TryGetProvider(path, out viewModelProvider))
            {
                return false;
            }

            return viewModelProvider.TryGetViewModel(moduleName, domainName, context, out viewModel);
        }

        /// <summary>
        /// Tente d'obtenir un ViewModel au travers d'un chemin de <see cref="ViewModelPath" />.
        /// </summary>
        /// <param name="moduleName"> Nom du module. </param>
        /// <param name="domainName"> Nom du domaine. </param>
        /// <param name="viewModelName"> Nom du ViewModel. </param>
        /// <param name="context">Le contexte.</param>
        /// <param name="viewModel"> ViewModel chargé. </param>
        /// <returns> <see langword="true" /> pour indiquer que ça a fonctionné, sinon <see langword="false" />. </returns>
        public bool TryGetViewModel(string moduleName, string domainName, string viewModelName, object context, out IViewModel viewModel)
        {
            viewModel = null;
            ViewModelPath path;

            // The provider is found by its module and domain path, and the view model name is
            // passed on to that provider.
            if (!ViewModelPath.TryCreateViewModelPath(moduleName, domainName, out path))
            {
                return false;
            }

            IViewModelProvider viewModelProvider;

            if (!TryGetProvider(path, out viewModelProvider))
            {
                return false;
            }

            return viewModelProvider.TryGetViewModel(moduleName, domainName, viewModelName, context, out viewModel);
        }

        /// <summary>
        /// Obtient la liste des providers.
        /// </summary>
        /// <returns> Un IViewModelProvider. </returns>
        protected abstract IEnumerable<IViewModelProvider> GetViewModelProviders();

        /// <summary>
        /// Tente d'obtenir une des <see cref="IViewModelProvider">ViewModelProvider</see> en fonction d'un <see cref="ViewModelPath" />.
        /// </summary>
        /// <param name="path"> Chemin du ViewModel. </param>
        /// <param name="viewModelProvider"> Le fournisseurs de ViewModel associé au chemin. </param>
        /// <returns> <see langword="true" /> pour indiquer que ça a fonctionné, sinon <see langword="false" />. </returns>
        private bool TryGetProvider(ViewModelPath path, out IViewModelProvider viewModelProvider)
        {
            // The out value stays null whenever this returns false.
            viewModelProvider = null;

            if (!ViewModelProviders.Contains(path))
            {
                Logger.Debug(m => m("Impossible de trouver le {0} pour le path '{1}'.", typeof(IViewModelProvider).Name, path));
                return false;
            }

            viewModelProvider = ViewModelProviders[path];

            // The guard avoids string.Format work when debug logging is off.
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug(string.Format("{0} '{1}' a été trouvé pour: Path='{2}'", typeof(IViewModelProvider).Name, viewModelProvider.GetType().FullName, path));
            }

            return true;
        }
    }
}
