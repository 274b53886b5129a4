#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Resources.LocalResource.Commande;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.Commande;

using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille;


#endregion

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.Commande
{
    /// <summary>
    /// Classe : CommandeViewModel décrivant le viewmodel de Mise à jour d'une commande
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self)]
    public class CommandeViewModel : PorteFeuilleViewModelBase<CommandeModel>
    {

        #region Variables privées

        /// <summary>
        /// Drapeau de visibilité pour le bouton d'impression du bon de commande
        /// </summary>
        private bool _peutImprimerBonDeCommande;

        /// <summary>
        /// Si la tarification a été acceptée
        /// </summary>
        private bool _isTarificationAcceptee;

        /// <summary>
        /// Si la tarification a été transférée à EKIP
        /// </summary>
        private bool _isTarificationTransfereeEkip;

        /// <summary>
        /// Drapeau de visibilité pour le bouton terminer
        /// </summary>
        private bool _peutQuitter;

        /// <summary>
        /// Fournisseur selectionné
        /// </summary>
        private Fournisseur fournisseur;

        /// <summary>
        /// Schéma du panache tarifaire courant
        /// </summary>
        private TarifBOWrapper tarifBoWrapper;

        /// <summary>
        /// Interface permettant de récupérer la date du jour sur le SI reseau
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// L'utilisateur en cours, lu dans le contexte global applicatif.
        /// </summary>
        private Pribenia.Telefi.Bo.Habilitation.Utilisateur UtilisateurEnCours => this.TelefiGlobalContext.UtilisateurEnCours;

        #endregion

        #region Constructeur

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandeViewModel"/> class.
        /// </summary>
        /// <param name="portefeuilleContext">Contexte applicatif du porteFeuille</param>
        /// <param name="referentielRepository">Référentiels métier spécifiques</param>
        /// <param name="generalRescueProvider">Service intercepteur (AOP/AfterThrowing) des erreurs fonctionnelles</param>
        /// <param name="shellViewModel">The shell view model.</param>
        /// <param name="serviceLoggerMetier">Service de log.</param>
        /// <param name="telefiGlobalContext">Contexte global de l'application TELEFI</param>
        /// <param name="applicationDateTime">Accesseur aux informations temporelles du SI Reseau</param>
        /// <param name="portefeuilleCustomShutDownViewModel">Screen de sortie de la saisine d'EF</param>
        public CommandeViewModel(
            PortefeuilleContext portefeuilleContext,
            IReferentielRepository referentielRepository,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IShellViewModel shellViewModel,
            IServiceLoggerMetier serviceLoggerMetier,
            ITelefiGlobalContext telefiGlobalContext,
            IApplicationDateTime applicationDateTime,
            PortefeuilleCustomShutDownViewModel portefeuilleCustomShutDownViewModel)
            : base(portefeuilleContext, referentielRepository, generalRescueProvider, shellViewModel,
                serviceLoggerMetier, telefiGlobalContext, portefeuilleCustomShutDownViewModel)
        {
            if (applicationDateTime == null)
                throw new ArgumentNullException("applicationDateTime");
            ApplicationDateTime = applicationDateTime;
        }

        #endregion

        #region Méthodes métier

        /// <summary>
        /// Actions à effectuer au changement de quelquechose dans le modèle
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
        protected override void OnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Notifications are switched off while this handler writes PeutRechercherFournisseur
            // and the flags, so those writes do not raise this handler again; the finally block
            // always switches them back on, even after an error.
            Model.EnablePropertyChangedNotification = false;

            try
            {
                if (string.Equals(e.PropertyName, "IsEditing"))
                {
                    // The status is read back from the portfolio context rather than from the
                    // cached tarifBoWrapper, so a status changed elsewhere is seen when editing
                    // starts.
                    var wrapper = PortefeuilleContext.GetCommandeTarification(tarifBoWrapper.TarifIdentifiant);
                    // Printing needs valid input and an accepted quote: status T200 when the quote
                    // has no business number, A200 when it has one. IsSaisieValide runs first, so
                    // the notification zone is refreshed even when the wrapper is missing.
                    PeutImprimerBonDeCommande = IsSaisieValide() && wrapper != null && wrapper.TarifBO != null
                        && ((!wrapper.TarifIdentifiant.ANumeroAffaire && string.Equals(wrapper.TarifBO.Statut, "T200"))
                            || (wrapper.TarifIdentifiant.ANumeroAffaire && string.Equals(wrapper.TarifBO.Statut, "A200")));

                    // Same status rule as above without the input check, kept so later changes can
                    // be judged without reading the context again. Unlike the line above, TarifBO
                    // is not checked for null here.
                    IsTarificationAcceptee = wrapper != null
                        && ((!wrapper.TarifIdentifiant.ANumeroAffaire && string.Equals(wrapper.TarifBO.Statut, "T200"))
                            || (wrapper.TarifIdentifiant.ANumeroAffaire && string.Equals(wrapper.TarifBO.Statut, "A200")));

                    //Nouvelle obligation en cas ou Ekip est utilisé:
                    //EN multiprocessus un code affaire est obligatoire pour la saisine de la commande sinon la commande ne pourra pas être importée sur Ekip 
                    //comme elle ne sera pas liée à un code affaire. Il faudra donc refaire l'action pour la lier au code affaire. 
                    IsTarificationTransfereeEkip = wrapper != null && wrapper.TarifIdentifiant.ANumeroAffaire;        
                }
                else
                {
                    // Any other property change reuses the accepted flag computed when editing
                    // started and only rechecks the input, so each keystroke costs no context
                    // lookup.
                    PeutImprimerBonDeCommande = IsSaisieValide() && IsTarificationAcceptee;
                }

                // Bouton Fournisseur 
                Model.PeutRechercherFournisseur = !String.IsNullOrEmpty(Model.FournisseurCode) && !IsTarificationTransfereeEkip;
            }
            catch (Exception ex)
            {
                GeneralRescue(ex);
            }
            finally
            {
                Model.EnablePropertyChangedNotification = true;
            }
        }

        /// <summary>
        /// Affiche les messages liés à la validité de saisie de la commande à traiter
        /// </summary>
        /// <returns>Vrai si la saisie est conforme aux attentes du mécanisme de saisie</returns>
        private bool IsSaisieValide()
        {
            // Errors block printing and leaving, while warnings are only shown. Both lists are set
            // to null when empty, which tells the shell to clear that part of the zone.
            ICollection<string> messageErreur = new List<string>();
            ICollection<string> messageAvertissement = new List<string>();
            // A missing date and a past date raise the same message TEL_054.
            if (Model.DateLivraison == null)//Date de livraison non renseignée
            {
                messageErreur.Add(ReferentielRepository.Erreurs.TEL_054.Libelle);
            }
            else if (Model.DateLivraison < ApplicationDateTime.Today)//Date de livraison antérieure à la date du jour
            {
                messageErreur.Add(ReferentielRepository.Erreurs.TEL_054.Libelle);
            }

            // A null supplier comes from a code lookup with no result, or from a quote without a
            // supplier.
            if (fournisseur == null)//Fournisseur non valide
            {
                messageErreur.Add("Le code tiers n'est pas un code tiers fournisseur.");
            }

            // A supplier without coordinates is still accepted; the warning only flags the empty
            // address lines.
            if (fournisseur != null && fournisseur.Coordonnees == null)//Coordonnées manquantes
            {
                messageAvertissement.Add("Le fournisseur ne dispose pas d'adresse.");
            }

            if (!String.IsNullOrEmpty(Model.Commentaire))
            {
                var commentaire = Model.Commentaire;
                var tailleCommentaire = commentaire.Length;

                // Length after removing every CRLF pair, so the difference is twice the number of
                // line breaks.
                var tailleSansSautsDeLigne = commentaire.Replace("\r\n", string.Empty).Length;


                // A difference of 6 means three CRLF pairs, which is four lines, so three lines is
                // the most allowed. Example: "a\r\nb\r\nc" gives 7 - 5 = 2 characters for two
                // breaks and is accepted. Breaks made of a lone \n are not counted.
                if (tailleCommentaire - tailleSansSautsDeLigne >= 6)
                {
                    messageErreur.Add("Le commentaire est limité à trois lignes.");
                }
            }


            if (messageAvertissement.Count == 0)
            {
                messageAvertissement = null;
            }

            if (messageErreur.Count == 0)
            {
                // PeutQuitter follows the same rule as printing, so Terminer is only available
                // while the input has no error.
                PeutQuitter = true;
                messageErreur = null;
            }
            else
            {
                PeutQuitter = false;
            }

            ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(messageErreur, messageAvertissement, null);
            // True only when no error was collected; warnings do not matter.
            return (messageErreur == null);
        }

        /// <summary>
        /// Propriété décrivant l'état de disponibilité du bouton d'impression du bon de commande
        /// </summary>
        public bool PeutImprimerBonDeCommande
        {
            get { return _peutImprimerBonDeCommande; }

            protected set
            {
                _peutImprimerBonDeCommande = value;
                NotifyOfPropertyChange(() => PeutImprimerBonDeCommande);
            }
        }

        /// <summary>
        /// Propriété décrivant l'état de transvactions du panache
        /// </summary>
        public bool IsTarificationAcceptee
        {
            get { return _isTarificationAcceptee; }

            protected set
            {
                _isTarificationAcceptee = value;
                NotifyOfPropertyChange(() => IsTarificationAcceptee);
            }
        }

        /// <summary>
        /// Propriété décrivant l'état de transvactions du panache
        /// </summary>
        public bool IsTarificationTransfereeEkip
        {
            get { return _isTarificationTransfereeEkip; }

            protected set
            {
                _isTarificationTransfereeEkip = value;
                NotifyOfPropertyChange(() => IsTarificationTransfereeEkip);
            }
        }

        /// <summary>
        /// Initialisation du modèle de présentation des données de l'écran
        /// </summary>
        /// <returns>Le modèle de présentation des données initialisées</returns>
        protected override CommandeModel GetInitialModel()
        {
            // On any error the model becomes null and the error goes to GeneralRescue, so no
            // partly loaded model is handed back.
            var localModel = new CommandeModel();
            try
            {
                // Recuperation du schema decrivant le panache tarifaire
                tarifBoWrapper = PortefeuilleContext.GetCommandeTarification();

                // Alimentation de la zone 1
                RafraichirZoneInformations1(tarifBoWrapper);

                // Alimentation de la zone 2
                RafraichirZoneInformations2(tarifBoWrapper);

                // Indicateur de chargement en cours
                localModel.ChargementEnCours = true;

                // Alimentation des caractéristiques du fournisseur
                fournisseur = (Fournisseur)tarifBoWrapper.GetFournisseur();
                // Fills the supplier fields on the local model, because the Model property is not
                // assigned yet.
                AlimenteFournisseurModel(localModel);

                // Alimentation du modèle à partir des infos contenues dans le panache tarifaire (bien)
                if (tarifBoWrapper.TarifBO.Bien.Commande != null)
                {
                    localModel.Commentaire = tarifBoWrapper.TarifBO.Bien.Commande.Commentaire;
                    localModel.FournisseurInterlocuteur = tarifBoWrapper.TarifBO.Bien.Commande.Interlocuteur;
                    localModel.LieuLivraison = tarifBoWrapper.TarifBO.Bien.Commande.LieuLivraison;
                }
                
                localModel.CouleurExterieure = tarifBoWrapper.TarifBO.Bien.CouleurExterieure;
                localModel.CouleurInterieure = tarifBoWrapper.TarifBO.Bien.CouleurInterieure;
                // A missing delivery date becomes DateTime's default value, which is in the past,
                // so the date check fails until the user enters a date.
                localModel.DateLivraison = tarifBoWrapper.TarifBO.Bien.DateLivraison.GetValueOrDefault();
                localModel.ChargementEnCours = false;


                // The first payment amount comes from the first step of the payment schedule, and
                // only when at least one step exists.
                if (tarifBoWrapper.TarifBO.EcheancierApparent != null
                        && tarifBoWrapper.TarifBO.EcheancierApparent.Paliers != null
                        && tarifBoWrapper.TarifBO.EcheancierApparent.Paliers.Count > 0 )
                {
                    // The comment is only prefilled when it is empty and the financing structure
                    // is not 3. The label is always set.
                    if (string.IsNullOrEmpty(localModel.Commentaire)
                        && tarifBoWrapper.TarifBO.ProduitFinancement.TypeFinancement.Structure != 3)
                        localModel.Commentaire = string.Format("Montant du 1er loyer TTC = {0} EUR",
                                                               tarifBoWrapper.TarifBO.EcheancierApparent.Paliers[0].ValeurMensuelAvecPrestation);
                    localModel.LibelleMontantPremierLoyerTTC = string.Format("Montant du 1er loyer TTC = {0} EUR",
                                                               tarifBoWrapper.TarifBO.EcheancierApparent.Paliers[0].ValeurMensuelAvecPrestation);
                }
            }
            catch (Exception ex)
            {
                localModel = null;
                GeneralRescue(ex);
            }
            return localModel;
        }

        /// <summary>
        /// Informations sur le panache tarifaire
        /// </summary>
        /// <param name="tarif">le schema du panache tarifaire</param>
        private void RafraichirZoneInformations1(TarifBOWrapper tarif)
        {
            var zoneInformations = new ZoneInformationContenu();

            // Contact commercial + numéro de téléphone
            var intermediaireVente = tarif.GetTiersIntermediaireVente();
            if (intermediaireVente != null)
            {
                zoneInformations.Normal("{0} - {1}", (intermediaireVente.Nom ?? string.Empty), (intermediaireVente.Telephone ?? string.Empty));
            }

            // L'identifiant du panache
            if (tarif.TarifIdentifiant.AId)
            {
                var identifiant = tarif.TarifIdentifiant.ToString();
                if (UtilisateurEnCours.IsActif_ModeProjet  && tarif.TarifIdentifiant.AProjetId)
                {
                    zoneInformations.Normal(CommandeResource.IdentifiantTarifCourt, identifiant);
                }
                else
                {
                    zoneInformations.Normal(CommandeResource.IdentifiantTarif, identifiant);
                }
            }
            else
            {
                // Each block writes its line even when there is no data, so the lines in the zone
                // keep a fixed position.
                zoneInformations.Normal(string.Empty);
            }

            // Le contractant et le co-contractant s'ils existent
            var tarifBO = tarif.TarifBO;
            if (tarifBO.Contractant != null)
            {   
                // La dénomination du contractant.
                if (!(tarifBO.Contractant.Tiers is TiersEntreprise))
                {
                    var particulier = (TiersParticulier)tarifBO.Contractant.Tiers;
                    zoneInformations.Normal( CommandeResource.Client, 
                                             string.Format("{0} {1} {2}", (particulier.Civilite ?? ""), particulier.Nom, particulier.Prenom) );
                }
                else
                {
                    var entreprise = (TiersEntreprise)tarifBO.Contractant.Tiers;
                    zoneInformations.Normal(CommandeResource.Client, entreprise.RaisonSociale);
                }
            }

            if (tarifBO.CoContractant != null) // Le co-contractant
            {
                // The co-contracting party and the guarantor are always cast to a private person.
                var coContractant = (TiersParticulier) tarifBO.CoContractant.Tiers;
                zoneInformations.Normal(CommandeResource.CoContractant, string.Format("{0} {1} {2}", (coContractant.Civilite ?? ""), coContractant.Nom, coContractant.Prenom));
            }

            if (tarifBO.Caution != null)
            {
                var caution = (TiersParticulier) tarifBO.Caution.Tiers;
                zoneInformations.Normal(CommandeResource.Caution, string.Format("{0} {1} {2}", (caution.Civilite ?? ""), caution.Nom, caution.Prenom));
            }

            ShellViewModel.GestionZoneInformations1(zoneInformations);
        }

        /// <summary>
        /// Informations complémentaires sur le panache tarifaire
        /// </summary>
        /// <param name="tarif">le schema du panache tarifaire</param>
        private void RafraichirZoneInformations2(TarifBOWrapper tarif)
        {
            var zoneInformations = new ZoneInformationContenu();

            // Renseigner la marque et le modèle du bien
            var bien = tarif.TarifBO.Bien;
            if (bien.Marque != null)
            {
                zoneInformations.Normal(CommandeResource.Marque, bien.Marque.Libelle);
                if (bien.Modele != null) 
                    zoneInformations.Normal(CommandeResource.Modele, bien.Modele.Libelle);
                else if(bien.LibelleBien != null)
                    zoneInformations.Normal(CommandeResource.Modele, bien.LibelleBien);
                else
                    zoneInformations.Normal(string.Empty);
                       
            }
            else{
                zoneInformations.Normal(string.Empty);
            }

            // Without a purchase price four empty lines are written, the same count as the price
            // block, so the zone layout stays the same.
            if (bien.PrixAchatTTC > 0) 
            {
                zoneInformations.Normal(CommandeResource.MontantAchatTTC, bien.PrixAchatTTC, CommandeResource.Device);
                if(bien.PrixAchatHT.GetValueOrDefault(0) > 0)
                    zoneInformations.Normal(CommandeResource.MontantAchatHT, bien.PrixAchatHT.Value.ToString("N2"), CommandeResource.Device);
                else
                    zoneInformations.Normal(string.Empty);
                if(tarif.TarifBO.FraisNonTaxes.HasValue)
                    zoneInformations.Normal(CommandeResource.FraisNonTaxe, tarif.TarifBO.FraisNonTaxes, CommandeResource.Device);
                else
                   zoneInformations.Normal(string.Empty);

                zoneInformations.Normal(string.Empty);
            }
            else{
                zoneInformations.Normal(string.Empty);
                zoneInformations.Normal(string.Empty);
                zoneInformations.Normal(string.Empty);
                zoneInformations.Normal(string.Empty);
            }
            ShellViewModel.GestionZoneInformations2(zoneInformations);
        }

        /// <summary>
        /// Récupération des infos d'un fournisseur par son code
        /// </summary>
        [Caliburn.PresentationFramework.Actions.AsyncAction(BlockInteraction = false)]
        public void RechercherFournisseur(string FournissseurCode)
        {
            try
            {
                // The wait screen is always stopped in finally, even when the lookup throws.
                ShellViewModel.EcranAttenteDemarrer();
                // A code that matches no supplier leaves the field null, which clears the supplier
                // fields and makes IsSaisieValide report an error.
                fournisseur = PortefeuilleContext.GetTiersFournisseur(FournissseurCode);
                AlimenteFournisseurModel(Model); 
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Alimentation des infos du fournisseur dans le modèle de l'écran
        /// </summary>
        /// <param name="model">Le modèle de l'écran à compléter</param>
        private void AlimenteFournisseurModel(CommandeModel model)
        {
            if (fournisseur == null)
            {
                model.FournisseurCode      = "";
                model.FournisseurNom       = "";
                model.FournisseurAdresse1  = "";
                model.FournisseurAdresse2  = "";
                return;
            }

            model.FournisseurCode = fournisseur.CodeConcession;
            model.FournisseurNom  = fournisseur.RaisonSociale1;
            // Without coordinates the address fields keep their earlier values, so a former
            // supplier's address can stay on screen.
            if(fournisseur.Coordonnees != null)
            {
                model.FournisseurAdresse1  = fournisseur.Coordonnees.Adresse;
                model.FournisseurAdresse2  = string.Format("{0} {1}", fournisseur.Coordonnees.CodePostal, fournisseur.Coordonnees.Commune);
            }
        }

        /// <summary>
        /// Sauvegarde si besoin
        /// </summary>
        private void SauverSiNecessaire()
        { 
            // Nothing is written when the model has no changes, so printing or leaving several
            // times saves only once.
            if (!Model.HasChanged)
                return;

            // The order is replaced by a new object, not edited, so order fields not shown on this
            // screen are dropped.
            tarifBoWrapper.TarifBO.Bien.Commande = new Pribenia.Telefi.Bo.Biens.Commande();
            tarifBoWrapper.TarifBO.Bien.Commande.Commentaire    = Model.Commentaire;
            tarifBoWrapper.TarifBO.Bien.Commande.Interlocuteur  = Model.FournisseurInterlocuteur;
            tarifBoWrapper.TarifBO.Bien.Commande.LieuLivraison   = Model.LieuLivraison;

            tarifBoWrapper.TarifBO.Bien.DateLivraison   = Model.DateLivraison;
            tarifBoWrapper.TarifBO.Bien.CouleurExterieure = Model.CouleurExterieure;
            tarifBoWrapper.TarifBO.Bien.CouleurInterieure = Model.CouleurInterieure;

            tarifBoWrapper.TarifBO.Fournisseur.Tiers = fournisseur;
            // The flag follows the active state of alert FLG_VR_ASYNCHRONE and is false when there
            // are no alerts or no such alert.
            tarifBoWrapper.TarifBO.EstAffaireVrAsync = tarifBoWrapper.TarifBO.ListeAlertes?.FirstOrDefault(x => x.Type.Code == "FLG_VR_ASYNCHRONE")?.Active ?? false;

            PortefeuilleContext.SaveCommandeTarification(tarifBoWrapper);
            // The flag is only cleared after a save that did not throw, so a failed save is tried
            // again on the next action.
            Model.HasChanged = false;
        }

        /// <summary>
        /// Action qui déclenche l'impression du bon de commande
        /// </summary>
        [Caliburn.PresentationFramework.Filters.Dependencies("PeutImprimerBonDeCommande")]
        [Caliburn.PresentationFramework.Filters.Preview("PeutImprimerBonDeCommande")]
        [Caliburn.PresentationFramework.Actions.AsyncAction(BlockInteraction = true)]
        public void ImprimerBonDeCommande()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();

                // Saving comes before printing so the purchase order is built from the data just
                // entered.
                SauverSiNecessaire();

                PortefeuilleContext.ImprimerBonDeCommande();
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Drapeau de visibilité pour le bouton terminer
        /// </summary>
        public bool PeutQuitter
        {
            get { return _peutQuitter; }
            protected set
            {
                _peutQuitter = value;
                NotifyOfPropertyChange(() => PeutQuitter);
            }
        }

        /// <summary>
        /// Action qui déclenche la sauvegarde (si besoin) et retour au porteFeuille
        /// </summary>
        [Caliburn.PresentationFramework.Filters.Dependencies("PeutQuitter")]
        [Caliburn.PresentationFramework.Filters.Preview("PeutQuitter")]
        public void Terminer()
        {
            // Saving comes before the screen change so input is not lost; if the save throws, the
            // screen stays open.
            SauverSiNecessaire();

            ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "Portefeuille01");
        }

        #endregion
    }
}
