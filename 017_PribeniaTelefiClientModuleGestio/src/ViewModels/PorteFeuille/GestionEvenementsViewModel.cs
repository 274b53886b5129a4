/*
 * Drives an event-history screen for the pricing returned by the portfolio context: it builds the
 * initial model from the referential and that context, recomputes the button flags on every model
 * change, and lets the user add or delete history events and send a notification mail. Add, delete
 * and send each go through the portfolio context and then reload the history list from it, newest
 * first. Mail recipients are gathered from the checked known addresses and the non-blank extra
 * fields. They are validated against one regular expression, and rejected ones are reported in the
 * shell's notification zone.
 */
namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Text.RegularExpressions;

	using Caliburn.PresentationFramework;
	using Caliburn.PresentationFramework.Actions;

	using Pribenia.Telefi.Bo;
	using Pribenia.Telefi.Bo.Tarification;
	using Pribenia.Telefi.Bo.Tiers;
	using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
	using Pribenia.Telefi.Client.Interfaces.Infrastructure;
	using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
	using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
	using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
	using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille;

	using global::Common.Logging;

	/// <summary>
    /// ViewModel de l'écran Gestion des Evenements
    /// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Prototype, ComponentServiceType.ScopedInterface)]
	public class GestionEvenementsViewModel : PorteFeuilleViewModelBase<GestionEvenementsModel>
	{
		/// <summary>
		/// La gestion de la date et heure depuis l'application
		/// </summary>
		private readonly IApplicationDateTime ApplicationDateTime;

		/// <summary>
		/// Le profil de l'utilisateur en cours : le contexte global applicatif.
		/// </summary>
		private ITelefiGlobalContext ProfilService => this.TelefiGlobalContext;

		/// <summary>
		/// Expression reguliere controlant la bonne ecriture d'un email 
		/// </summary>
		private const string REGEXP_EMAIL = @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,6}|[0-9]{1,3})(\]?)$";		

		/// <summary>
		/// Initializes a new instance of the <see cref="GestionEvenementsViewModel"/> class.
		/// </summary>
		/// <param name="portefeuilleContext">Le contexte du portefeuille.</param>
		/// <param name="referentielRepository">Le repository de référentiel.</param>
		/// <param name="generalRescueProvider">Le general Rescue Provider.</param> 
        /// <param name="shellViewModel">Le viewModel du Shell graphique.</param>
        /// <param name="serviceLoggerMetier">Le service logger métier.</param>
        /// <param name="telefiGlobalContext">Le contexte global applicatif.</param> 
        /// <param name="applicationDateTime">La gestion de la date et heure depuis l'application</param>
        /// <param name="portefeuilleCustomShutDownViewModel">La gestion du shutdown du poste</param>      
        public GestionEvenementsViewModel(
			PortefeuilleContext portefeuilleContext, 
			IReferentielRepository referentielRepository, 
			ITelefiGeneralRescueProvider generalRescueProvider,
            IShellViewModel shellViewModel,
            IServiceLoggerMetier serviceLoggerMetier,
            ITelefiGlobalContext telefiGlobalContext,
			IApplicationDateTime applicationDateTime, 
            PortefeuilleCustomShutDownViewModel portefeuilleCustomShutDownViewModel)
			: base(portefeuilleContext, referentielRepository, generalRescueProvider, shellViewModel, serviceLoggerMetier, telefiGlobalContext, portefeuilleCustomShutDownViewModel)
		{
			// Every "now" used here comes from this time source: the add date check, the default
			// dates and the history conversion. A null is therefore rejected at construction.
			if (applicationDateTime == null) throw new ArgumentNullException("applicationDateTime");
			this.ApplicationDateTime = applicationDateTime;		
		}
		
		/// <summary>
        /// Méthode appelée lors d'une modification de propriété du modèle, déclenchant une mise à jour du ViewModel.
        /// </summary>
        /// <param name="sender">L'objet modifié.</param>
        /// <param name="e">Evènement.</param>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
			// Model notifications are switched off while the derived flags are written below, and
			// the finally block switches them back on even if a step throws.
			this.Model.EnablePropertyChangedNotification = false;
            try
            {
				// One snapshot of the current time, so the date check below compares against a
				// single instant.
				var maintenant = this.ApplicationDateTime.Now;

				// Adding needs a non-empty event code and a date that is set and not later than
				// now. For example, a date of tomorrow with a code still gives false, and so does
				// today with no code.
				this.Model.PeutAjouterEvenementHisto =
					!string.IsNullOrEmpty(this.Model.NouveauEvenementHisto.EvenementCode)
					&&
					this.Model.NouveauEvenementHisto.Date.HasValue
					&& this.Model.NouveauEvenementHisto.Date.Value <= maintenant
							? true
							: false;

				// Mise a jour de EvenementHistoSelectionne
				this.Model.EvenementHistoSelectionne = null;
                // The selection is first reset to null, then resolved from the id; an empty id
                // leaves it null.
                if (!string.IsNullOrEmpty(this.Model.EvenementHistoIdSelectionne))
                {
					// The lookup uses ordinal string equality on the id. If no entry matches,
					// FirstOrDefault gives null.
					this.Model.EvenementHistoSelectionne = this.Model.EvenementsHisto.FirstOrDefault(ev => string.Equals(ev.Id, this.Model.EvenementHistoIdSelectionne));
					
					// l'evenement histo a changé : mise a jour du libellé mail corps
					if (string.Equals(e.PropertyName, "EvenementHistoIdSelectionne"))
					{
						// This runs only when the changed property is the selected id itself, so
						// manual edits to the body survive other changes. The body is the event's
						// template text, a blank line, the user's first and last name, a blank
						// line, then the user's mail. For example, template T with user F L and
						// mail M gives "T\n\nF L\n\nM".
						this.Model.LibelleCorpsMail = 
							this.Model.EvenementHistoSelectionne.Evenement.LibelleCorpsMail 
							+ "\n\n" + ProfilService.UtilisateurEnCours.Prenom + " " + ProfilService.UtilisateurEnCours.Nom 
							+ "\n\n" + ProfilService.UtilisateurEnCours.Mail;
					}					
				}
			
				// With an empty history there is nothing to mail about, so leftover body text is
				// cleared. This also keeps the send flag false below.
				if (this.Model.EvenementsHisto.Count == 0 && !string.IsNullOrEmpty(this.Model.LibelleCorpsMail))
				{
					this.Model.LibelleCorpsMail = string.Empty;
				}

				// Deleting needs a resolved selection flagged deletable. EnvoyerNotification
				// clears that flag on an entry once it has been mailed.
				this.Model.PeutSupprimerEvenementHisto = this.Model.EvenementHistoSelectionne != null && this.Model.EvenementHistoSelectionne.EstSupprimable;

				// This is recomputed on every model change. Through
				// RecupererAdressesMailDisponibles it also rewrites the shell's notification zone
				// with any address errors.
				this.Model.PeutDemanderEnvoiMail = this.BoutonEnvoyerEstActif();
            }
            finally
            {
                this.Model.EnablePropertyChangedNotification = true;
            }
        }

		/// <summary>
		/// Permet de savoir si le bouton Envoyer est actif ou pas
		/// </summary>
		/// <returns>True si actif, sinon false.</returns>
		private bool BoutonEnvoyerEstActif()
		{
			// The result starts true and each failing condition forces it to false. All three must
			// hold: at least one valid recipient, a non-empty body and a resolved selection.
			bool result = true;

			// liste des adresses pour le mail
			if (this.RecupererAdressesMailDisponibles().Count() == 0)
			{
				result = false;
			}

			if (string.IsNullOrEmpty(this.Model.LibelleCorpsMail))
			{
				result = false;
			}

			if (this.Model.EvenementHistoSelectionne == null)
			{
				result = false;
			}

			return result;
		}

        public bool CanRetourPorteFeuille
        {
            // The guard is constant, so the paired action is never disabled.
            get { return true; }
        }
		 
        /// <summary>
        /// Permet de savoir si l'utilisateur peut déclencher l'envoi d'un email d'evenement.
        /// </summary>
        public bool PeutEnvoyerMailEvenement
        {
            get
            {
                // This reads the current user's notification right, the same check
                // EnvoyerNotification applies before doing anything.
                return this.ProfilService.UtilisateurEnCours.IsActif_EnvoyerNotification;
            }
        }

		/// <summary>
		/// Occupation du champ AdresseMailApporteur + Format valide ?
		/// </summary>
		public bool AAdresseMailApporteurValide
		{
			// EMailIsValid already rejects null and blank values, so the emptiness test here only
			// short-circuits. The same holds for the client and manager properties below.
			get { return !string.IsNullOrEmpty(this.Model.AdresseMailApporteur) && EMailIsValid(this.Model.AdresseMailApporteur); }
		}

		/// <summary>
		/// Occupation du champ AdresseMailClient + Format valide ?
		/// </summary>
		public bool AAdresseMailClientValide
		{
			get { return !string.IsNullOrEmpty(this.Model.AdresseMailClient) && EMailIsValid(this.Model.AdresseMailClient); }
		}

		/// <summary>
		/// Occupation du champ AdresseMailGestionnaire + Format valide ?
		/// </summary>
		public bool AAdresseMailGestionnaireValide
		{
			get { return !string.IsNullOrEmpty(this.Model.AdresseMailGestionnaire) && EMailIsValid(this.Model.AdresseMailGestionnaire); }
		}
		
		/// <summary>
		/// Ajout d'un nouvel evenement
		/// </summary>
		[AsyncAction(BlockInteraction = false)]
		public void AjouterEvenement()
        {
            // With no model, or when adding is not allowed, the method returns silently without
            // showing the wait screen.
            if (this.Model == null || !this.Model.PeutAjouterEvenementHisto)
            {
                return;
            }

			try
			{
				// The wait screen is started inside the try, so the finally block stops it even
				// when persisting or reloading fails.
				this.ShellViewModel.EcranAttenteDemarrer();

				var code = this.Model.NouveauEvenementHisto.EvenementCode;
				var maintenant = this.ApplicationDateTime.Now;
				// The add flag already required a date, so the fallback to now only applies if the
				// date was cleared in between.
				var date = this.Model.NouveauEvenementHisto.Date.GetValueOrDefault(maintenant);
				// The event is persisted through the context, and the list is then reloaded so the
				// new entry appears in date order with its server-side state.
				this.PortefeuilleContext.EvenementHistoAjouter(code, date, "N");
				this.RafraichisEvenementsHisto();

				// reset du nouveau evenement
				this.Model.NouveauEvenementHisto.EvenementCode = string.Empty;
				// The form is reset to an empty code dated now. The add flag is cleared with an
				// explicit notification so the button updates at once.
				this.Model.NouveauEvenementHisto.Date = maintenant;
				this.Model.PeutAjouterEvenementHisto = false;
                this.NotifyOfPropertyChange(() => this.Model.PeutAjouterEvenementHisto);
			}
			finally
			{
				this.ShellViewModel.EcranAttenteArreter();
			}
        }

		/// <summary>
		/// Suppression d'un evenement
		/// </summary>
		[AsyncAction(BlockInteraction = false)]
		public void SupprimerEvenement()
        {
            if (this.Model == null || !this.Model.PeutSupprimerEvenementHisto)
            {
                return;
            }

			try
			{
				this.ShellViewModel.EcranAttenteDemarrer();

				// The id is captured before the selection is reset further down.
				var id = this.Model.EvenementHistoIdSelectionne;
				this.PortefeuilleContext.EvenementHistoSupprimer(id);
				this.RafraichisEvenementsHisto();

				// reset selection
				this.Model.EvenementHistoIdSelectionne = string.Empty;
				// After the selection is cleared, the delete flag is forced off and notified so
				// the button reflects it immediately.
				this.Model.PeutSupprimerEvenementHisto = false;
                this.NotifyOfPropertyChange(() => this.Model.PeutSupprimerEvenementHisto);
			}
			finally
			{
				this.ShellViewModel.EcranAttenteArreter();
			}
        }
		
		/// <summary>
		/// envoyer une notification
		/// </summary>
		[AsyncAction(BlockInteraction = false)]
		public void EnvoyerNotification()
		{
			// Users without the notification right get no action and no message.
			if (this.ProfilService.UtilisateurEnCours.IsActif_EnvoyerNotification)
			{               
                try
				{
					this.ShellViewModel.EcranAttenteDemarrer();

					string[] messages = new string[1];
					// Gathering the recipients again re-posts any address errors. The final
					// success or failure message then replaces the notification zone content.
					var adressesMail = this.RecupererAdressesMailDisponibles();
					IMarqueCommerciale marqueCommerciale = null;

					var nom = string.Empty;
					var prenom = string.Empty;

					var tarif = this.PortefeuilleContext.GetNotificationEvenementTarification();

					// First throws if the selected id is not in this pricing's history. The
					// general catch below turns that into the send-failure message.
					var evenementHisto = this.PortefeuilleContext.EvenementHistoFindAll(tarif.TarifIdentifiant).First(eh => eh.Id == this.Model.EvenementHistoIdSelectionne);

					// The subject name comes from the contracting party: a private person's own
					// name, a company's manager name, or the non-salaried individual's own name.
					// The three tests are independent ifs, so if a type code matched several, the
					// last match wins.
					if (tarif.TarifBO.ListTiers.Any(t => t.TypeRoleTiers == ETypeRoleTiers.CONTRACTANT))
					{
						var tiersTarif = tarif.TarifBO.ListTiers.First(t => t.TypeRoleTiers == ETypeRoleTiers.CONTRACTANT);

						if (this.ReferentielRepository.TypesTiers.EstParticulier(tiersTarif.Tiers.CodeTypeTiers))
						{
							TiersParticulier tiersParticulier = new TiersParticulier();
							// The cast relies on the type-code test above. A tiers of another
							// runtime type throws InvalidCastException, which ends up as a send
							// failure.
							tiersParticulier = (TiersParticulier)tarif.TarifBO.ListTiers.First(t => t.TypeRoleTiers == ETypeRoleTiers.CONTRACTANT).Tiers;

							nom = tiersParticulier.Nom;
							prenom = tiersParticulier.Prenom;
						}

						if (this.ReferentielRepository.TypesTiers.EstEntreprise(tiersTarif.Tiers.CodeTypeTiers))
						{
							TiersEntreprise tiersEntreprise = new TiersEntreprise();
							tiersEntreprise = (TiersEntreprise)tarif.TarifBO.ListTiers.First(t => t.TypeRoleTiers == ETypeRoleTiers.CONTRACTANT).Tiers;
							
							// A company without a manager leaves the name and first name empty in
							// the subject.
							if (tiersEntreprise.Dirigeant != null)
							{
								nom = tiersEntreprise.Dirigeant.Nom;
								prenom = tiersEntreprise.Dirigeant.Prenom;
							}
						}

						if (this.ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(tiersTarif.Tiers.CodeTypeTiers))
						{
							TiersPPNS tiersPPNS = new TiersPPNS();
							tiersPPNS = (TiersPPNS)tarif.TarifBO.ListTiers.First(t => t.TypeRoleTiers == ETypeRoleTiers.CONTRACTANT).Tiers;
							nom = tiersPPNS.Nom;
							prenom = tiersPPNS.Prenom;
						}
					}

					var code = string.Empty;
					
					// The subject gets a brand prefix "label : " only when the brand code resolves
					// in the referential; otherwise the prefix stays empty.
					if (!string.IsNullOrEmpty(tarif.TarifBO.CodeMarqueCommerciale))
					{
						this.ReferentielRepository.MarquesCommerciales.TryGet(tarif.TarifBO.CodeMarqueCommerciale, out marqueCommerciale);
						if (marqueCommerciale != null)
						{
							code = marqueCommerciale.Libelle + " : ";
						}
					}

					var objet = string.Format("{0}Evènement concernant {1} {2}, N° d'affaire {3}", code, nom, prenom, tarif.TarifIdentifiant);
					this.PortefeuilleContext.EnvoyerNotificationEvenement(adressesMail, objet, this.Model.LibelleCorpsMail, evenementHisto);

					// The sent entry is marked as no longer deletable in the current list, and the
					// list is then replaced by a fresh load from the context.
					this.Model.EvenementsHisto.First(eh => eh.Id == this.Model.EvenementHistoIdSelectionne).EstSupprimable = false;

					this.RafraichisEvenementsHisto();
                    
					messages[0] = Resources.LocalResource.Portefeuille.GestionEvenementsResource.EnvoiMailOk;					
					this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, messages);
				}
				catch (Exception)
				{
					// Any exception in the send path, including the lookups and casts above, shows
					// only the generic failure text. The exception itself is neither logged nor
					// rethrown here.
					var errors = new string[1];
					errors[0] = Resources.LocalResource.Portefeuille.GestionEvenementsResource.EnvoiMailKo;
					this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(errors, null, null);
				}
				finally
				{
					this.ShellViewModel.EcranAttenteArreter();
				}
			}
		}

		/// <summary>
		/// Recuperer les adresses mail disponibles en fonction des checks effectués sur la vue.
		/// </summary>
		/// <returns>Liste d'adresses mail.</returns>
		private List<string> RecupererAdressesMailDisponibles()
		{
			// The first list collects the trimmed valid addresses and the second collects one
			// error message per rejected address.
			List<string> listeAdressesSaisies = new List<string>();
			List<string> msg = new List<string>();
		
			// The three known addresses are used only when their checkbox is selected; the extra
			// fields below are used whenever they hold text.
			if (this.Model.AdresseMailInterlocuteurApporteurSelectionnee)
			{
				this.AjoutMailValide(this.Model.AdresseMailApporteur, Resources.LocalResource.Portefeuille.GestionEvenementsResource.EmailInterlocuteurKo, listeAdressesSaisies, msg);
			}

			if (this.Model.AdresseMailClientSelectionnee)
			{
				this.AjoutMailValide(this.Model.AdresseMailClient, Resources.LocalResource.Portefeuille.GestionEvenementsResource.EmailClientKo, listeAdressesSaisies, msg);
			}

			if (this.Model.AdresseMailGestionnaireSelectionnee)
			{
				this.AjoutMailValide(this.Model.AdresseMailGestionnaire, Resources.LocalResource.Portefeuille.GestionEvenementsResource.EmailGestionnaireKo, listeAdressesSaisies, msg);
			}

			// Empty or whitespace-only extra fields are skipped, so leaving them blank is not an
			// error.
			if (!string.IsNullOrEmpty(this.Model.AdresseMailSupplementaire1) && !string.IsNullOrEmpty(this.Model.AdresseMailSupplementaire1.Trim()))
			{
				this.AjoutMailValide(this.Model.AdresseMailSupplementaire1, Resources.LocalResource.Portefeuille.GestionEvenementsResource.EmailSaisieKo, listeAdressesSaisies, msg);
			}

			if (!string.IsNullOrEmpty(this.Model.AdresseMailSupplementaire2) && !string.IsNullOrEmpty(this.Model.AdresseMailSupplementaire2.Trim()))
			{
				this.AjoutMailValide(this.Model.AdresseMailSupplementaire2, Resources.LocalResource.Portefeuille.GestionEvenementsResource.EmailSaisieKo, listeAdressesSaisies, msg);
			}

			if (!string.IsNullOrEmpty(this.Model.AdresseMailSupplementaire3) && !string.IsNullOrEmpty(this.Model.AdresseMailSupplementaire3.Trim()))
			{
				this.AjoutMailValide(this.Model.AdresseMailSupplementaire3, Resources.LocalResource.Portefeuille.GestionEvenementsResource.EmailSaisieKo, listeAdressesSaisies, msg);
			}

			// on verifie qu'il y pas d'erreurs.
			if (msg.Count > 0)
			{
				// The zone is written on every gathering, with errors or with nulls, so it always
				// reflects the latest check. This includes each model change through
				// BoutonEnvoyerEstActif.
				this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(msg, null, null);
			}
			else
			{
				this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, null);
			}

			// The list may be empty, and duplicate addresses are kept as entered after trimming.
			return listeAdressesSaisies;
		}

		/// <summary>
		/// Ajouter une adresse mail si OK.
		/// </summary>
		/// <param name="email">adresse mail.</param>
		/// <param name="messageErreur">le message d'erreur.</param>
		/// <param name="listeAdresses">liste des adresses mails en cours.</param>
		/// <param name="msg">message(s) d'erreur(s).</param>
		private void AjoutMailValide(string email, string messageErreur, List<string> listeAdresses, List<string> msg)
		{
			// A valid address is added trimmed. An invalid one is logged with its raw value, and
			// its message is added to the error list, so two bad extra fields add the same message
			// twice.
			if (this.EMailIsValid(email))
			{
				listeAdresses.Add(email.Trim());
			}
			else
			{
				_log.ErrorFormat("{0} : {1}", messageErreur, email);
				msg.Add(messageErreur);
			}
		}

        /// <summary>
        /// Permet de verifier le champ email.
        /// </summary>
        /// <param name="email">email.</param>
        /// <returns>True si existe, sinon false.</returns>
        private bool EMailIsValid(string email)
        {
            if (email == null)
            {
                return false;
            }

			// Trimming first means surrounding spaces are accepted, while a whitespace-only value
			// is rejected.
			email = email.Trim();

			if (string.IsNullOrEmpty(email))
			{
				return false;
			}

            return Regex.IsMatch(email, REGEXP_EMAIL);
        }

		/// <summary>
		/// Rafraichir la listes d'evenements de l'historique.
		/// </summary>
		private void RafraichisEvenementsHisto()
		{
			// The history is reloaded for the pricing currently held by the context, replacing the
			// bound collection.
			var tarif = this.PortefeuilleContext.GetNotificationEvenementTarification();
			this.Model.EvenementsHisto = this.GetEvenementsHistoModel(tarif.TarifIdentifiant);
		}
		
		/// <summary>
		/// Récupérer la liste des evenements histo, convertie en modele
		/// </summary>
		/// <param name="tarifIdentifiant">indentifiant tarif</param>
		/// <returns>BindableCollection<EvenementHistoModel></returns>
		protected BindableCollection<EvenementHistoModel> GetEvenementsHistoModel(TarifIdentifiant tarifIdentifiant)
		{
			var maintenant = this.ApplicationDateTime.Now;
			// Entries are sorted by date, newest first, and all are converted with one time
			// snapshot. A null conversion result falls back to an empty collection, so the model
			// never holds null.
			return this.PortefeuilleContext.EvenementHistoFindAll(tarifIdentifiant).OrderByDescending(e => e.Date).ToBindableCollection(e => e.ToEvenementHistoModel(maintenant)) ?? new BindableCollection<EvenementHistoModel>();
		}

		/// <summary>
        /// Récupère le modèle initial.
        /// </summary>
        /// <returns>Le modèle initial.</returns>
        protected override GestionEvenementsModel GetInitialModel()
        {
			var maintenant = this.ApplicationDateTime.Now;

			// The offered events are the free-usage referential events whose validity range
			// contains the current time.
			var evenements = this.ReferentielRepository.Evenements.GetAllUsageLibre().Where(e => e.PlageValidite.IsInRange(this.ApplicationDateTime.Now)).ToBindableCollection(e => e.ToEvenementModel()) ?? new BindableCollection<EvenementModel>();
			var evenementsHisto = this.GetEvenementsHistoModel(this.PortefeuilleContext.GetNotificationEvenementTarification().TarifIdentifiant);

            // Each address below defaults to empty and is filled only when its object chain is
            // present. The client and manager addresses also need a non-empty value.
            var tarif = this.PortefeuilleContext.GetNotificationEvenementTarification();
            var adresseMailApporteur = string.Empty;
            var adresseMailClient = string.Empty;
            var adresseMailGestionnaire = string.Empty;

            // recuperer la valeur de l'adresse mail pour l'intermediaire de vente.
            if (tarif != null && tarif.TarifBO != null && tarif.TarifBO.IntermediaireVente != null)
            {
                adresseMailApporteur = tarif.TarifBO.IntermediaireVente.Email;
            }

            // recuperer la valeur de l'adresse mail pour le contractant
            if (tarif != null && tarif.TarifBO != null && tarif.TarifBO.Contractant != null && tarif.TarifBO.Contractant.Tiers != null
                && !string.IsNullOrEmpty(tarif.TarifBO.Contractant.Tiers.AdresseEmail))
            {
                adresseMailClient = tarif.TarifBO.Contractant.Tiers.AdresseEmail;
            }

            // recuperer la valeur de l'adresse mail pour le gestionnaire
            if (tarif != null && tarif.TarifBO != null && tarif.TarifBO.Gestionnaire != null
                && !string.IsNullOrEmpty(tarif.TarifBO.Gestionnaire.AdresseMail))
            {
                adresseMailGestionnaire = tarif.TarifBO.Gestionnaire.AdresseMail;
            }

            // The initial form is an empty code dated now, with no selection and adding and
            // deleting disabled. The send flag starts true until the first model change recomputes
            // it.
            var model = new GestionEvenementsModel
                            {
								NouveauEvenementHisto = new NouveauEvenementHistoModel() { Date = maintenant, EvenementCode = string.Empty },
								EvenementHistoIdSelectionne = string.Empty,
                                PeutAjouterEvenementHisto = false,
								PeutSupprimerEvenementHisto = false,
								Evenements = evenements,
                                EvenementsHisto = evenementsHisto,
                                AdresseMailApporteur = adresseMailApporteur,
                                AdresseMailClient = adresseMailClient,
                                AdresseMailGestionnaire = adresseMailGestionnaire,
								PeutDemanderEnvoiMail = true
							};

			// affichage du message Haut-Gauche tarif en cours
			this.ShellViewModel.GestionZoneInformations1(this.PortefeuilleContext.GetMessageHautGauche(this.PortefeuilleContext.GetNotificationEvenementTarification()));

			return model;
        }

		/// <summary>
		/// Le logger.
		/// </summary>
		private static ILog _log = LogManager.GetLogger(typeof(GestionEvenementsViewModel));
	}
}
