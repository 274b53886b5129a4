using System;
using System.Diagnostics;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Common.Logging;
using Action = System.Action;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
    /// <summary>
    /// Classe de base pour afficher un ViewModel.
    /// </summary>
    /// <typeparam name="TViewModel">Type du ViewModel.</typeparam>
    public abstract class ViewModelOpenableCheckerBase<TViewModel> : IViewModelOpenableChecker where TViewModel : IViewModel
    {
        /// <summary>
        /// ILog.
        /// </summary>
        protected readonly ILog Logger;

        /// <summary>
        /// Le nom du ViewModel.
        /// </summary>
        private readonly string ViewModelName = typeof(TViewModel).GetViewModelNameFromViewModelType();

        /// <summary>
        /// Le chemin du ViewModel.
        /// </summary>
        private ViewModelPath Path;

        /// <summary>
        /// Gestionnaire de services.
        /// </summary>
        protected readonly IServiceLocator ServiceLocator;

        /// <summary>
        /// The path is not set here; Initialize must run before the checker is used.
        /// </summary>
        protected ViewModelOpenableCheckerBase(IServiceLocator serviceLocator)
        {
            if (serviceLocator == null)
            {
                throw new ArgumentNullException("serviceLocator");
            }

            ServiceLocator = serviceLocator;
            // The logger is keyed on the concrete subclass type.
            Logger = LogManager.GetLogger(GetType());
        }

        /// <summary>
        /// Renvoi une instance de ViewModel.
        /// </summary>
        /// <param name="context">Le contexte.</param>
        /// <returns>Un ViewModel.</returns>
        IViewModel IViewModelOpenableChecker.GetViewModel(object context)
        {
            Stopwatch stopwatchViewModelCreateInstance = new Stopwatch();
            if (Logger.IsTraceEnabled)
            {
                stopwatchViewModelCreateInstance.Start();
            }

            // A new instance is resolved from the container on each call.
            TViewModel viewModel = ServiceLocator.GetInstance<TViewModel>();

            if (Logger.IsTraceEnabled)
            {
                stopwatchViewModelCreateInstance.Stop();
                Logger.Trace(m => m("Elapsed time to create an instance of type '{0}': '{1}'.", viewModel.GetType().FullName, stopwatchViewModelCreateInstance.Elapsed));
            }

            // Path is null until Initialize has run through the interface.
            viewModel.SetPath(Path);

	        // Only context-aware view models receive the context.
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
        ViewModelPathWithViewModelType IViewModelOpenableChecker.GetViewModelPathWithViewModelType()
		{
            // This throws if Initialize has not run, because a null path is rejected.
            return new ViewModelPathWithViewModelType(Path, typeof(TViewModel));
        }

        /// <summary>
        /// Initialise le window manager.
        /// </summary>
        /// <param name="moduleName"> Nom du module qui utilise le gestionnaire de ViewModel. </param>
        /// <param name="domainName"> Nom du domaine de ViewModel. </param>
        void IViewModelOpenableChecker.Initialize(string moduleName, string domainName)
        {
            // The name comes from TViewModel and is computed once, when the field is initialized.
            Path = ViewModelPath.CreateViewModelForViewModel(moduleName, domainName, ViewModelName);
        }

        /// <summary>
        /// Indique s'il faut se positionner pour aller un écran suivant.
        /// </summary>
        /// <param name="context">Le contexte.</param>
        /// <returns> <see langword="True" /> pour l'aller à l'écran suivant, sinon <see langword="False" />. </returns>
        bool IViewModelOpenableChecker.MustBeOpenedAsNextScreen(object context)
        {
            // The interface members are explicit, so subclasses supply only the two protected
            // decisions.
            return MustOpenViewModelAsNextScreen(context);
        }

        /// <summary>
        /// Indique s'il faut se positionner pour aller un écran précédent.
        /// </summary>
        /// <param name="context">Le contexte.</param>
        /// <returns> <see langword="True" /> pour l'aller à l'écran précédent, sinon <see langword="False" />. </returns>
        bool IViewModelOpenableChecker.MustBeOpenedAsPreviousScreen(object context)
        {
            return MustOpenViewModelAsPreviousScreen(context);
        }

        /// <summary>
        /// Vérifie si le ViewModel doit être ouvert en écran suivant.
        /// </summary>
        /// <param name="context">Le contexte.</param>
        /// <returns> <see langword="True" /> pour l'aller à l'écran suivant, sinon <see langword="False" />. </returns>
        protected abstract bool MustOpenViewModelAsNextScreen(object context);

        /// <summary>
        /// Vérifie si le ViewModel doit être ouvert en écran précédent.
        /// </summary>
        /// <param name="context">Le contexte.</param>
        /// <returns> <see langword="True" /> pour l'aller à l'écran précédent, sinon <see langword="False" />. </returns>
        protected abstract bool MustOpenViewModelAsPreviousScreen(object context);
    }
}
