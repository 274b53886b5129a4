using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Resources.LocalResource.Portefeuille;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille;
using Common.Logging;
using Caliburn.PresentationFramework.Actions;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
	/// <summary>
	/// ViewModel permettant de gérer l'envoi des devis depuis le porte feuille phase projet
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service)]
	public class GestionEnvoiDevisViewModel : PorteFeuilleViewModelBase<GestionEnvoiDevisModel>
	{
		#region Members

		private static ILog _log = LogManager.GetLogger(typeof(GestionEnvoiDevisViewModel)); // constante qui sera utilisée pour la gestion des logs

		private readonly IApplicationDateTime ApplicationDateTime;

		private readonly IGestionDocContext GestionDocContext;

		/// <summary>
		/// Le contexte global applicatif (utilisateur et mode en cours).
		/// </summary>
		private ITelefiGlobalContext ContexteGlobal => this.TelefiGlobalContext;

		private const string REGEXP_EMAIL = @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,6}|[0-9]{1,3})(\]?)$";

		#endregion Members

		#region Constructors
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="T:Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille.GestionEnvoiDevisViewModel" />.
		/// </summary>
		/// <param name="portefeuilleContext">Le porte feuille context.</param>
		/// <param name="referentielRepository"></param>
		/// <param name="generalRescueProvider">Le générateur général de popup de secours.</param>
		/// <param name="shellViewModel">Le ModelView principal de l'application TELEFI.</param>
		/// <param name="serviceLoggerMetier">Le service de log métier.</param>
		/// <param name="telefiGlobalContext">Le context global</param>
		public GestionEnvoiDevisViewModel(PortefeuilleContext portefeuilleContext, IReferentielRepository referentielRepository, ITelefiGeneralRescueProvider generalRescueProvider, IShellViewModel shellViewModel, IServiceLoggerMetier serviceLoggerMetier, ITelefiGlobalContext telefiGlobalContext, IApplicationDateTime applicationDateTime, PortefeuilleCustomShutDownViewModel portefeuilleCustomShutDownViewModel, IGestionDocContext gestionDocContext)
			: base(portefeuilleContext, referentielRepository, generalRescueProvider, shellViewModel, serviceLoggerMetier, telefiGlobalContext, portefeuilleCustomShutDownViewModel)
		{
			if (applicationDateTime == null)
			{
				throw new ArgumentNullException("applicationDateTime");
			}

			if (gestionDocContext == null)
			{
				throw new ArgumentNullException("gestionDocContext");
			}

			this.ApplicationDateTime = applicationDateTime;
			this.GestionDocContext = gestionDocContext;
		}
		#endregion Constructors

		#region Event handlers

		/// <summary>
		/// Called when [model property changed].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
		protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Notifications are turned off while this handler rewrites model properties, so that
			// its own writes do not call it again. The finally block turns them back on even if
			// the handler throws.
			Model.EnablePropertyChangedNotification = false;
			try
			{
				// Only the three justification-mode radio properties are handled here. The caution
				// choice is a separate checkbox that can be combined with any of the three modes.
				if (string.Equals(e.PropertyName, "DemandeJustificatifStandardSelectionnee")
					|| string.Equals(e.PropertyName, "DemandeJustificatifSimplifieeSelectionnee")
					|| string.Equals(e.PropertyName, "DemandeJustificatifPreAttributionSelectionnee"))
				{
					GererBoutonsRadioDemandeJustificatifs(e);
				}

				// The send button state is recomputed after every model change. This also
				// revalidates the addresses and refreshes the error zone through
				// RecupererAdressesMailDisponibles.
				Model.PeutEnvoyerDevis = BoutonEnvoyerEstActif();
			}
			finally
			{
				Model.EnablePropertyChangedNotification = true;
			}
		}

		/// <summary>
		/// Fonctionalitées à appeler avant la fermeture de la vue.
		/// </summary>
		protected override void OnShutdown()
		{
			// On cache les deux zones de message
			ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
			base.OnShutdown();
		}
		#endregion Event handlers
		#region Validation
		/// <summary>
		/// Savoir si l'adresse mail de l'apporteur est valide.
		/// </summary>
		public bool AAdresseMailApporteurValide
		{
			get { return !string.IsNullOrEmpty(Model.AdresseMailApporteur) && EMailIsValid(Model.AdresseMailApporteur); }
		}

		/// <summary>
		/// Savoir si l'adresse mail du client est valide.
		/// </summary>
		public bool AAdresseMailClientValide
		{
			get { return !string.IsNullOrEmpty(Model.AdresseMailClient) && EMailIsValid(Model.AdresseMailClient); }
		}

		/// <summary>
		/// Savoir si l'adresse mail du gestionnaire est valide.
		/// </summary>
		public bool AAdresseMailGestionnaireValide
		{
			get { return !string.IsNullOrEmpty(Model.AdresseMailGestionnaire) && EMailIsValid(Model.AdresseMailGestionnaire); }
		}

		#endregion Validation

		#region Public methodes

		/// <summary>
		/// Afficher le devis en PDF.
		/// </summary>
		[AsyncAction(BlockInteraction = false)]
		public void Afficher()
		{
			if (Model == null)
				return;

			try
			{
				// The waiting screen is always closed in the finally block, even if generation
				// throws.
				ShellViewModel.EcranAttenteDemarrer();

				string justificatifDemande = GetJustificatifDemande();

				bool justificatifCautionDemande = GetJustificatifCautionDemande();

				var listeTarifId = new List<long>();

				foreach (AffaireModel affaire in Model.ListeAffaires)
				{
					listeTarifId.Add(affaire.TarifIdentifiant.Id);
				}

				// Display passes no address list and an empty message body. Only the sending path
				// supplies them.
				PortefeuilleContext.GenererDevisPFP(listeTarifId, justificatifDemande, null, justificatifCautionDemande, string.Empty);

			}
			finally
			{
				ShellViewModel.EcranAttenteArreter();
			}
		}

		/// <summary>
		/// Envoyer les devis aux adresses mails choisies.
		/// </summary>
		[AsyncAction(BlockInteraction = false)]
		public void Envoyer()
		{
			if (Model == null)
				return;

			// Envoyer keeps a local copy of Model so that it can be passed by ref to
			// RafraichirAffaires, because a property cannot be passed by ref.
			GestionEnvoiDevisModel model = Model;
			try
			{
				ShellViewModel.EcranAttenteDemarrer();

				string justificatifDemande = GetJustificatifDemande();

				bool justificatifCautionDemande = GetJustificatifCautionDemande();

				var listeTarifId = new List<long>();

				foreach (AffaireModel affaire in Model.ListeAffaires)
				{
					listeTarifId.Add(affaire.TarifIdentifiant.Id);
				}

				bool adresseSupplementaireKO = false;

				// On récupère les adresses mail valides que l'utilisateur a renseigné
				List<string> listeAdressesMailDispoEnAppel = RecupererAdressesMailDisponibles(out adresseSupplementaireKO);

				string libelleCorpsMail = Model.LibelleCorpsMail;

				// Si les adresses saisies sont valides
				if (!adresseSupplementaireKO)
				{
					PortefeuilleContext.GenererDevisPFPMail(listeTarifId, justificatifDemande, listeAdressesMailDispoEnAppel, justificatifCautionDemande, libelleCorpsMail);

					// The affaires are reloaded after sending so that their statuses and the send
					// permission reflect the new state.
					RafraichirAffaires(ref model);
					var listeDeMessageInformations = new List<string> { "Devis envoyé" };
					ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(
						null,
						null,
						listeDeMessageInformations
						);
				}
				else
				{
					var listeDeMessageErreurs = new List<string> { "Merci de vérifier les adresses mails saisies" };

					ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(
						  listeDeMessageErreurs,
						  null,
						  null
						  );
				}
			}
			finally
			{
				ShellViewModel.EcranAttenteArreter();
			}
		}

		#endregion Public methodes

		#region Private methodes

		private bool BoutonEnvoyerEstActif()
		{
			bool peutEnvoyer = true;
			bool adresseSupplementaireKO = false;
			// Si aucune adresse mail valide n'est saisie
			if (RecupererAdressesMailDisponibles(out adresseSupplementaireKO).Count() == 0 || adresseSupplementaireKO)
			{
				peutEnvoyer = false;
			}
			// Sending also requires every affaire to have the status "En cours agence". This
			// overwrites the value set from the "T00A" status codes in RafraichirAffaires.
			if (! Model.ListeAffaires.All(t => t.Statut == "En cours agence"))
			{
				peutEnvoyer = false;
			}

			return peutEnvoyer;
		}

		/// <summary>
		/// Determiner si l'email passé en param est un email valide
		/// </summary>
		/// <param name="email">email à verifier</param>	
		/// <returns>true si l'email est valide sinon false</returns>
		private bool EMailIsValid(string email)
		{
			if (email == null)
				return false;

			email = email.Trim();

			if (string.IsNullOrEmpty(email))
				return false;

			return Regex.IsMatch(email, REGEXP_EMAIL);
		}

		/// <summary>
		///  On gère l'affichage des boutons radio propre au choix du mode de transmission des justificatifs.
		/// </summary>
		/// <param name="e">Le résultat de l'évenement liée au bouton</param>
		private void GererBoutonsRadioDemandeJustificatifs(PropertyChangedEventArgs e)
		{
			// The property that raised the event becomes the selected mode and the other two are
			// cleared. This keeps exactly one mode selected. It relies on notifications being
			// disabled by the caller, otherwise each assignment would raise this event again.
			if (e.PropertyName == "DemandeJustificatifStandardSelectionnee")
			{
				Model.DemandeJustificatifStandardSelectionnee = true;
				Model.DemandeJustificatifSimplifieeSelectionnee = false;
				Model.DemandeJustificatifPreAttributionSelectionnee = false;
			}
			else if (e.PropertyName == "DemandeJustificatifSimplifieeSelectionnee")
			{
				Model.DemandeJustificatifStandardSelectionnee = false;
				Model.DemandeJustificatifSimplifieeSelectionnee = true;
				Model.DemandeJustificatifPreAttributionSelectionnee = false;
			}
			else if (e.PropertyName == "DemandeJustificatifPreAttributionSelectionnee")
			{
				Model.DemandeJustificatifStandardSelectionnee = false;
				Model.DemandeJustificatifSimplifieeSelectionnee = false;
				Model.DemandeJustificatifPreAttributionSelectionnee = true;
			}
		}

		/// <summary>
		/// Fournit le modèle initial de la vue à charger.
		/// </summary>
		/// <returns>
		/// Le modèle initiale de la vue à charger.
		/// </returns>
		protected override GestionEnvoiDevisModel GetInitialModel()
		{
			var model = new GestionEnvoiDevisModel();
			RafraichirAffaires(ref model);

			var now = ApplicationDateTime.Now;

			// First() throws if no tarification is in quote management, so the screen expects at
			// least one. The later null checks on tarif also cover the CodeReseau read.
			var tarif = PortefeuilleContext.GetGestionDevisTarification(model.ListeAffaires.First().TarifIdentifiant);
			var tarifs  = new List<TarifBOWrapper>();
			tarifs.Add(tarif);
			// Only affaires whose tarif differs from the first one are fetched again. All the
			// default addresses still come from the first tarif alone.
			foreach (AffaireModel affaire in model.ListeAffaires.Where(t => t.TarifIdentifiant.Id != tarif.TarifIdentifiant.Id))
			{
				var tarifAffaire = PortefeuilleContext.GetGestionDevisTarification(affaire.TarifIdentifiant);
				tarifs.Add(tarifAffaire);
			}

			if (tarif != null && tarif.TarifBO != null && tarif.TarifBO.IntermediaireVente != null)
			{
				model.AdresseMailApporteur = tarif.TarifBO.IntermediaireVente.Email;
			}
			if (tarif != null && tarif.TarifBO != null && tarif.TarifBO.Contractant != null && tarif.TarifBO.Contractant.Tiers != null && !string.IsNullOrEmpty(tarif.TarifBO.Contractant.Tiers.AdresseEmail))
			{
				model.AdresseMailClient = tarif.TarifBO.Contractant.Tiers.AdresseEmail;
			}
			if (tarif != null && tarif.TarifBO != null && tarif.TarifBO.Gestionnaire != null && !string.IsNullOrEmpty(tarif.TarifBO.Gestionnaire.AdresseMail))
			{
				model.AdresseMailGestionnaire = tarif.TarifBO.Gestionnaire.AdresseMail;
			}


            // The "1SG" network defaults to the simplified justification mode, and all other
            // networks default to standard.
            if (tarif != null && tarif.TarifBO != null && String.Equals(tarif.TarifBO.CodeReseau, "1SG"))
            {
                model.DemandeJustificatifSimplifieeSelectionnee = true;
            } else {
                model.DemandeJustificatifStandardSelectionnee = true;
            }
            model.DemandeJustificatifCautionSelectionnee = false;
			string texteCorpsDeMail = "Bonjour,\n\nje vous prie de trouver ci joint notre proposition commerciale établie selon vos indications.\n\nCordialement,";
			// The signature is built from the current user's first name, last name and e-mail,
			// each separated by blank lines.
			model.LibelleCorpsMail = texteCorpsDeMail + "\n\n" + ContexteGlobal.UtilisateurEnCours.Prenom + " " + ContexteGlobal.UtilisateurEnCours.Nom + "\n\n" + ContexteGlobal.UtilisateurEnCours.Mail;

			ShellViewModel.GestionZoneInformations1(PortefeuilleContext.GetMessageHautGauche(tarif));

			return model;
		}

		/// <summary>
		/// On teste si le justificatif de caution est demandé.
		/// </summary>
		/// <returns></returns>
		private bool GetJustificatifCautionDemande()
		{
			if (Model.DemandeJustificatifCautionSelectionnee)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// On récupère le mode de transmission des justificatifs.
		/// </summary>
		/// <returns></returns>
		private string GetJustificatifDemande()
		{
			// The checks run in the order pre-attribution, then simplified, then standard, so
			// pre-attribution wins if several flags are set. With no mode selected an empty code
			// is sent.
			if (Model.DemandeJustificatifPreAttributionSelectionnee)
			{
				return "PRE";
			}
			else if (Model.DemandeJustificatifSimplifieeSelectionnee)
			{
				return "SIM";
			}
			else if (Model.DemandeJustificatifStandardSelectionnee)
			{
				return "STA";
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Rafraichi les affaires
		/// </summary>
		/// <param name="model">modèle</param>
		protected void RafraichirAffaires(ref GestionEnvoiDevisModel model)
		{
			var utilisateur = ContexteGlobal.UtilisateurEnCours;
			var estEnModeConcession = ContexteGlobal.EstEnModeConcession;
			var estEnModeConcessionMultiSite = ContexteGlobal.EstEnModeConcessionMultiSite;
			var estEnModeAgence = ContexteGlobal.EstEnModeAgence;
			var estTypePhaseEnCours = true;

			var convertContext = new ActionPossibleModelConvertContext
			{
				Utilisateur = utilisateur,
				EstEnModeConcession = estEnModeConcession,
				EstEnModeConcessionMultiSite = estEnModeConcessionMultiSite,
				EstEnModeAgence = estEnModeAgence,
				EstTypePhaseEnCours = estTypePhaseEnCours,
				ADetecterOutilTherefore = GestionDocContext.ADetecteOutilTherefore()
			};


			var listeTarification = PortefeuilleContext.ObtenirTarificationEnGestionDevis();

			model.ListeAffaires = listeTarification.ToBindableCollection(a => a.ToAffaireModel(convertContext));
			// The send permission is true only when every tarification has the status code "T00A".
			// It is true for an empty list, and it is recomputed by BoutonEnvoyerEstActif on the
			// next model change.
			model.PeutEnvoyerDevis = listeTarification.All(t => t.CodeStatut == "T00A");
			model.PeutAfficherDevis = true;
		}

		/// <summary>
		/// Méthode permettant de récupérer les adresses mails valides disponibles
		/// </summary>
		/// <returns></returns>
		private List<string> RecupererAdressesMailDisponibles(out bool adresseSupplementaireKO)
		{
			var listeRetour = new List<string>();
			var listeMessagesAffiches = new List<string>();
			// Only the extra addresses set this flag. An invalid broker, customer or manager
			// address is left out of the list and reported on screen, but it does not block
			// sending.
			adresseSupplementaireKO = false; // false = OK, true = KO

			if (Model.AdresseMailInterlocuteurApporteurSelectionnee)
			{
				AjoutMailValide(Model.AdresseMailApporteur, GestionEvenementsResource.EmailInterlocuteurKo, listeRetour, listeMessagesAffiches);
			}
			if (Model.AdresseMailClientSelectionnee)
			{
				AjoutMailValide(Model.AdresseMailClient, GestionEvenementsResource.EmailClientKo, listeRetour, listeMessagesAffiches);
			}
			if (Model.AdresseMailGestionnaireSelectionnee)
			{
				AjoutMailValide(Model.AdresseMailGestionnaire, GestionEvenementsResource.EmailGestionnaireKo, listeRetour, listeMessagesAffiches);
			}
			// An extra address that is blank or only whitespace is ignored and is never treated as
			// invalid.
			if (!string.IsNullOrEmpty(Model.AdresseMailSupplementaire1) && !string.IsNullOrEmpty(Model.AdresseMailSupplementaire1.Trim()))
			{
				adresseSupplementaireKO = !AjoutMailValide(Model.AdresseMailSupplementaire1, GestionEvenementsResource.EmailSaisieKo, listeRetour, listeMessagesAffiches);
			}
			if (!string.IsNullOrEmpty(Model.AdresseMailSupplementaire2) && !string.IsNullOrEmpty(Model.AdresseMailSupplementaire2.Trim()))
			{
				// The flag is OR-ed so that an invalid first extra address is not cleared by a
				// later valid one. Each address is still validated so that its message gets
				// collected.
				adresseSupplementaireKO = adresseSupplementaireKO || !AjoutMailValide(Model.AdresseMailSupplementaire2, GestionEvenementsResource.EmailSaisieKo, listeRetour, listeMessagesAffiches);
			}
			if (!string.IsNullOrEmpty(Model.AdresseMailSupplementaire3) && !string.IsNullOrEmpty(Model.AdresseMailSupplementaire3.Trim()))
			{
				adresseSupplementaireKO = adresseSupplementaireKO || !AjoutMailValide(Model.AdresseMailSupplementaire3, GestionEvenementsResource.EmailSaisieKo, listeRetour, listeMessagesAffiches);
			}

			// S'il y a des adresses invalides on le notifie
			if (listeMessagesAffiches.Count > 0)
			{
				// Duplicate messages are removed because all three extra addresses share the
				// message EmailSaisieKo. When nothing is invalid the zone is cleared, which also
				// removes any earlier "Devis envoyé" notice.
				ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(listeMessagesAffiches.Distinct().ToList(), null, null);
			}
			else
			{
				ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, null);
			}

			return listeRetour;
		}

		/// <summary>
		/// Méthode permettant de tester et d'ajouter ou non l'adresse mail passée en paramètre 
		/// à la liste retournée par l'appel de la fonction.
		/// </summary>
		/// <param name="email"></param>
		/// <param name="messageErreur">Si l'email est incorrecte on log l'erreur et on affiche le message en paramètre</param>
		/// <param name="listeAdresses"></param>
		private bool AjoutMailValide(string email, string messageErreur, List<string> listeAdresses, List<string> msg)
		{
			if (EMailIsValid(email))
			{
				listeAdresses.Add(email.Trim());
				return true;
			}
			else
			{
				_log.ErrorFormat("{0} : {1}", messageErreur, email);
				msg.Add(messageErreur);
				return false;
			}
		}

		#endregion Private methodes
	}
}
