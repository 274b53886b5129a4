using System.ComponentModel;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Module.Core.UI.Models.Authentification;

namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Authentification
{
	/// <summary>
	/// View Model pour l'écran de deconnexion.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.InterfaceAndSingleType)]
	public class ModeDeconnecterQuestionViewModel : AuthentificationViewModelBase<ModeDeconnecterQuestionModel>
	{
		#region Attributs privés

		private bool _HasMessageErreur;

		#endregion Attributs privés

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ModeDeconnecterQuestionViewModel"/>.
		/// </summary>
		/// <param name="serviceLocator">Используемое местоположение службы.</param>
		/// <param name="shellViewModel">The shell view model.</param>
		/// <param name="authentificationService">The authentification service.</param>
		public ModeDeconnecterQuestionViewModel(IServiceLocator serviceLocator, IShellViewModel shellViewModel, IAuthentificationService authentificationService)
			: base(serviceLocator, shellViewModel, authentificationService)
		{
		}

		/// <summary>
		/// Called when [model property changed].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
		protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		}

		/// <summary>
		/// Obtient ou définit la valeur indiquant s'il y a un message d'erreur.
		/// </summary>
		/// <value><c>true</c> if this instance has error messge; otherwise, <c>false</c>.</value>
		public bool HasMessageErreur
		{
			// Backed by a field so that setting it raises a change notification for the view;
			// ServeurEnErreur raises none.
			get { return _HasMessageErreur; }
			set
			{
				_HasMessageErreur = value;
				NotifyOfPropertyChange(() => HasMessageErreur);
			}
		}

		/// <summary>
		/// Obtient ou définit la valeur indiquant si le serveur a retourné une erreur.
		/// </summary>
		/// <value><c>true</c> if this instance is server in error; otherwise, <c>false</c>.</value>
		public bool ServeurEnErreur { get; set; }

		/// <summary>
		///  Non le mode doit être déconnecté.
		/// </summary>
		public void NonModeDeconnecter()
		{
			// Declining offline mode clears the model flag before going back to the login screen,
			// so the next attempt is made online.
			Model.ModeDeconnecter = false;
			ShellViewModel.OpenScreen<SaisieLoginMotDePasseViewModel>();
		}

		/// <summary>
		/// Oui le mode doit être déconnecté.
		/// </summary>
		public void OuiModeDeconnecter()
		{
			// Accepting leaves the model as it is and opens the home screen directly.
			ShellViewModel.OpenScreen<Accueil.AccueilHostViewModel>();
		}

		/// <summary>
		/// Obtient le modele initial.
		/// </summary>
		/// <returns>Le modèle initial.</returns>
		protected override ModeDeconnecterQuestionModel GetInitialModel()
		{
			ModeDeconnecterQuestionModel model = new ModeDeconnecterQuestionModel();

			// With no prior authentication result the screen shows no server error and no message.
			bool serveurEnErreur = false;
			string messageErreur = string.Empty;
			if (LastAuthentificationResult != null)
			{
				serveurEnErreur = LastAuthentificationResult.EstEnErreur;
				messageErreur = LastAuthentificationResult.Message;
			}

			model.ServeurEnErreur = serveurEnErreur;
			model.MessageErreur = messageErreur;
			// Set here, not bound to the model, because the view reads HasMessageErreur from the
			// view model; an empty or null message hides the error area.
			HasMessageErreur = !string.IsNullOrEmpty((messageErreur));
			return model;
		}
	}
}
