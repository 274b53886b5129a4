using System.ComponentModel;
using Caliburn.PresentationFramework.Filters;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Module.Core.UI.Models.Authentification;

namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Authentification
{
	/// <summary>
	/// View model de l'écran de saisie de la réponse à la question confidentielle si l'utilisateur à oublié son mot de passe
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.InterfaceAndSingleType)]
	public class SaisieQuestionReponseViewModel : AuthentificationViewModelBase<SaisieQuestionReponseModel>
	{
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="SaisieQuestionReponseViewModel"/>.
		/// </summary>
		/// <param name="serviceLocator">Используемое местоположение службы.</param>
		/// <param name="shellViewModel">The shell view model.</param>
		/// <param name="authentificationService">The authentification service.</param>
		public SaisieQuestionReponseViewModel(IServiceLocator serviceLocator, IShellViewModel shellViewModel, IAuthentificationService authentificationService)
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
			// On notifie le changement de la valeur de la propriété "ValidationPossible".
			NotifyOfPropertyChange(() => ValidationPossible);
		}

		/// <summary>
		/// Obtient ou définit le login de l'utilisateur.
		/// </summary>
		/// <value>The login resource network.</value>
		public string Login { get; set; }

		/// <summary>
		/// Détermine si la validation est possible.
		/// </summary>
		/// <value><c>true</c> si [validation possible]; sinon, <c>false</c>.</value>
		public bool ValidationPossible
		{
			// Validation is allowed as soon as the answer is non-empty; OnModelPropertyChanged
			// re-raises this property on every model change so the bound button state follows the
			// typed answer.
			get { return !string.IsNullOrEmpty(Model.ReponseMDP); }
		}

		/// <summary>
		/// Affiche le message service informatique.
		/// </summary>
		public void AfficherMessageServiceInformatique()
		{
			ShellViewModel.OpenScreen<MessageServiceInformatiqueViewModel>();
		}

		/// <summary>
		/// Valides the reponse.
		/// </summary>
		[Preview("ValidationPossible")]
		[Dependencies("ValidationPossible")]
		public void ValiderReponse()
		{
			// On vérifie le mot de passe.
			LastAuthentificationResult = AuthentificationService.ResetMotDePasse(Model.Login, Model.ReponseMDP);
			// On success the user is sent to the new-password screen with EstEnOublieMDP set, so
			// that screen knows the password was forgotten and not expired.
			if (LastAuthentificationResult.EstAuthentifier)
			{
				// Si il est correct
				// On indique que l'utilisateur à oublié son mot de passe. On ne retourne pas sur l'écran de création de nouveau mtp.

				Model.EstEnOublieMDP = true;
				// On passe sur l'écran de saisie d'un nouveau mot de passe (NE PAS SIMPLIFIER -->> PARTIE SERVICE, CAR dans le code, connecte l'utilisateur)
				ShellViewModel.OpenScreen<SaisieNouveauMotDePasseViewModel>();
			}
			else
			{
				// Dans ce cas la connexion n'est pas valide.
				Model.ReponseValide = LastAuthentificationResult.EstReponseCorrect;
				// The service message is copied even when the account is locked, so the error text
				// is already on the model if the user comes back to this screen.
				Model.MessageErreur = LastAuthentificationResult.Message;
				// A locked account is checked only after a failed answer, and it sends the user to
				// the support notice instead of another attempt.
				if (LastAuthentificationResult.EstCompteBloquer)
				{
					// Le compte est bloqué, alors on affiche l'écran du service informatique.
					AfficherMessageServiceInformatique();
				}
			}
		}

		/// <summary>
		/// Obtient le modele initial.
		/// </summary>
		/// <returns>Le modèle initial.</returns>
		protected override SaisieQuestionReponseModel GetInitialModel()
		{
			SaisieQuestionReponseModel model = new SaisieQuestionReponseModel();

			// Both values start empty so a missing earlier result still yields a model with an
			// empty login and no question.
			string loginName = string.Empty;
			string question = string.Empty;
			// LastAuthentificationResult is null when this screen opens without a prior sign-in
			// attempt; the login then stays empty.
			if (LastAuthentificationResult != null)
			{
				loginName = LastAuthentificationResult.LoginSaisie;
			}

			model.Login = loginName;

			// This call replaces LastAuthentificationResult, so the result used later by
			// ValiderReponse and by other screens is the one from fetching the question, not from
			// the earlier sign-in.
			LastAuthentificationResult = AuthentificationService.GetQuestion(model.Login, out question);
			model.QuestionMDP = question;
			// Any error from fetching the question, such as an unknown login, is shown on the
			// screen from the start.
			model.MessageErreur = LastAuthentificationResult.Message;

			return model;
		}
	}
}
