using System;
using System.Diagnostics;
using System.Reflection;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Common.Logging;
using Action = System.Action;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
    /// <summary>
    /// Fournit des checkers qui autorisent toujours l'ouverture d'un ViewModel.
    /// </summary>
    [Pribenia.Telefi.Client.Infrastructure.InversionOfControl.InversionOfControlComponentAttribute(Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentLifeCycle.Singleton, Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentServiceType.Self)]
    public class ViewModelAlwaysOpenChecker
    {
        /// <summary>
        /// Gestionnaire de service, utilisé pour résoudre les composants à l'aide de l'inversion de controle.
        /// </summary>
        private readonly IServiceLocator ServiceLocator;

        /// <summary>
        /// Constructeur.
        /// </summary>
        public ViewModelAlwaysOpenChecker(IServiceLocator serviceLocator)
        {
            // The locator is kept so that each checker built later can resolve its view model from
            // the container.
            ServiceLocator = serviceLocator;
        }

        /// <summary>
        /// Renvoi un checker.
        /// </summary>
        /// <typeparam name="T">Type de ViewModel géré par le checker.</typeparam>
        /// <returns>Checker.</returns>
        public IViewModelOpenableChecker GetChecker<T>() where T : IViewModel
        {
            // Returns a fresh checker on every call; the caller must call Initialize on it before
            // asking for its path.
            return GetChecker(typeof(T));
        }

        /// <summary>
        /// Renvoi un checker.
        /// </summary>
        /// <param name="type">Type de ViewModel géré par le checker.</param>
        /// <returns>Checker.</returns>
        private IViewModelOpenableChecker GetChecker(Type type)
        {
            // Each checker is bound to one view model type and builds its path from that type's
            // name.
            return new ViewModelAlwaysOpenCheckerImpl(ServiceLocator, type);
        }

        /// <summary>
        /// Checker pour afficher les ViewModel affichable.
        /// </summary>
        private class ViewModelAlwaysOpenCheckerImpl : IViewModelOpenableChecker
        {
            /// <summary>
            /// One logger is shared by all checkers of this kind, keyed on the nested class type.
            /// </summary>
            private static readonly ILog Logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

            /// <summary>
            /// Gestionnaire de service, utilisé pour résoudre les composants à l'aide de l'inversion de controle.
            /// </summary>
            private readonly IServiceLocator ServiceLocator;

            /// <summary>
            /// Type du ViewModel.
            /// </summary>
            private readonly Type ViewModelType;

            /// <summary>
            /// Nom du ViewModel.
            /// </summary>
            private readonly string ViewModelName;

            /// <summary>
            /// Chemin du ViewModel.
            /// </summary>
            private ViewModelPath Path;

            /// <summary>
            /// Permet d'initialiser une nouvelle instance de <see cref="ViewModelAlwaysOpenCheckerImpl" />.
            /// </summary>
            /// <param name="serviceLocator">Gestionnaire de services.</param>
            /// <param name="viewModelType">Type du ViewModel.</param>
            public ViewModelAlwaysOpenCheckerImpl(IServiceLocator serviceLocator, Type viewModelType)
            {
                ServiceLocator = serviceLocator;
                ViewModelType = viewModelType;
                // The name is computed once here, so Initialize only needs the module and domain
                // to build the full path.
                ViewModelName = viewModelType.GetViewModelNameFromViewModelType();
            }

            /// <summary>
            /// Renvoi une instance de ViewModel.
            /// </summary>
            /// <param name="context">Le contexte.</param>
            /// <returns>Un ViewModel.</returns>
            public IViewModel GetViewModel(object context)
            {
                // The stopwatch is created every time, but it only runs when trace logging is on.
                Stopwatch stopwatchViewModelCreateInstance = new Stopwatch();
                if (Logger.IsTraceEnabled)
                {
                    stopwatchViewModelCreateInstance.Start();
                }

                // A new instance is resolved from the container on each call; the cast throws if
                // the resolved object is not an IViewModel.
                IViewModel viewModel = (IViewModel) ServiceLocator.GetInstance(ViewModelType);

                if (Logger.IsTraceEnabled)
                {
                    stopwatchViewModelCreateInstance.Stop();
                    Logger.Trace(m => m("Elapsed time to create an instance of type '{0}': '{1}'.", viewModel.GetType().FullName, stopwatchViewModelCreateInstance.Elapsed));
                }

                // Path is null until Initialize has run, so a checker used before Initialize hands
                // out view models with no path.
                viewModel.SetPath(Path);

				// Only view models that accept a context receive it; the context is dropped for
				// all others.
				if(viewModel is IContextAwareViewModel)
				{
					((IContextAwareViewModel)viewModel).SetContext(context);
				}

				return viewModel;
            }

            /// <summary>
            /// Renvoi un objet <see cref="ViewModelPathWithViewModelType" /> pour créer une map de prochain ViewModel.
            /// </summary>
            /// <returns>Un objet <see cref="ViewModelPathWithViewModelType" />.</returns>
            public ViewModelPathWithViewModelType GetViewModelPathWithViewModelType()
			{
                // This relies on Initialize having set Path, because the
                // ViewModelPathWithViewModelType constructor throws on a null path.
                return new ViewModelPathWithViewModelType(Path, ViewModelType);
            }

	        /// <summary>
            /// Initialise le window manager.
            /// </summary>
            /// <param name="moduleName"> Nom du module qui utilise le gestionnaire de ViewModel. </param>
            /// <param name="domainName"> Nom du domaine de ViewModel. </param>
            public void Initialize(string moduleName, string domainName)
            {
                // The path combines module, domain and the name taken from the view model type.
                this.Path = ViewModelPath.CreateViewModelForViewModel(moduleName, domainName, ViewModelName);
            }

            /// <summary>
            /// This checker never refuses, whatever the context, in both directions.
            /// </summary>
            public bool MustBeOpenedAsNextScreen(object context)
            {
                return true;
            }

            public bool MustBeOpenedAsPreviousScreen(object context)
            {
                return true;
            }
        }
    }
}
