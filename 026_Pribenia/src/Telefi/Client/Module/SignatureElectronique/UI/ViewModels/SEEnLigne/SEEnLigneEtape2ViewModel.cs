namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.SEEnLigne
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Caliburn.PresentationFramework;
    using Caliburn.PresentationFramework.Actions;
    using Caliburn.PresentationFramework.ApplicationModel;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Client.Infrastructure.Common;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.Icons;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.Services;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.SEEnLigne;

    /// <summary>
    /// Représente le vérificateur de l'écran 2 de la signature en ligne
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Dependent, ComponentServiceType.ViewModel)]
    public class SEEnLigneEtape2Checker : SEEnLigneCheckerBase<SEEnLigneEtape2ViewModel>
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SEEnLigneEtape2Checker"/>.
        /// </summary>
        /// <param name="serviceLocator">Service Locator</param>
        public SEEnLigneEtape2Checker(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        /// <summary>
        /// Indique si le ViewModel doit être ouvert dans le cadre de la navigation
        /// </summary>
        /// <param name="context">Contexte de navigation</param>
        /// <returns>
        /// Vrai si le ViewModel doit être ouvert, faux sinon
        /// </returns>
        protected override bool MustOpenViewModelAsNextScreen(object context)
        {
            // The checker never vetoes this step: it always opens whether reached going forward or
            // going back.
            return true;
        }

        /// <summary>
        /// Indique si le ViewModel doit être ouvert dans le cadre de la navigation
        /// </summary>
        /// <param name="context">Contexte de navigation</param>
        /// <returns>
        /// Vrai si le ViewModel doit être ouvert, faux sinon
        /// </returns>
        protected override bool MustOpenViewModelAsPreviousScreen(object context)
        {
            return true;
        }
    }

    /// <summary>
    /// Représente le ViewModel de l'écran 2 de la signature en ligne
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Dependent, ComponentServiceType.ViewModel)]
    public class SEEnLigneEtape2ViewModel : SEEnLigneViewModelBase<SEEnLigneEtape2Model>
    {
        private readonly IGestionDocContext GestionDocContext;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SEEnLigneEtape2ViewModel"/>.
        /// </summary>
        /// <param name="signatureElectroniqueContext">Contexte de la signature électronique</param>
        /// <param name="referentielRepository">Référentiel</param>
        /// <param name="shellViewModel">le shell view model</param>
        /// <param name="gestionDocContext">Gestionnaire de documents</param>
        /// <param name="generalRescueProvider">Le gestionnaire d'exceptions</param>
        public SEEnLigneEtape2ViewModel(
            SignatureElectroniqueContext signatureElectroniqueContext,
            IReferentielRepository referentielRepository,
            IShellViewModel shellViewModel,
            IGestionDocContext gestionDocContext,
            ITelefiGeneralRescueProvider generalRescueProvider)
            : base(signatureElectroniqueContext, referentielRepository, shellViewModel, generalRescueProvider)
        {
            // All three navigation buttons are hidden on this step; leaving happens through
            // RetourAccueil or RetourPortefeuille.
            this.BoutonZoneNavigationPrecedentEstVisible = false;
            this.BoutonZoneNavigationSuivantEstVisible = false;
            this.BoutonZoneNavigationAbandonnerEstVisible = false;

            // Only this dependency is checked for null; the others are passed to the base as
            // given.
            this.GestionDocContext = gestionDocContext ?? throw new ArgumentNullException(nameof(gestionDocContext));
        }

        /// <summary>
        /// Indique si la signature en ligne a été lancée sur un parcours en signature manuelle normal
        /// </summary>
        public bool IsParcoursNormal
        {
            get { return this.SignatureElectroniqueContext.IsParcoursNormal(); }
        }

        /// <summary>
        /// Action lors de la modification d'une propriété valeur du modèle
        /// </summary>
        /// <param name="sender">Emetteur de l'évènement</param>
        /// <param name="e">Argument d'évènement.</param>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Méthode volontairement laissée vide
        }

        /// <summary>
        /// Yields nothing for a null or empty list, and skips null entries, so the bound collection
        /// never holds a null item.
        /// </summary>
        private static IEnumerable<NavigateurModel> ToEnumerableOfNavigateurModel(ICollection<BrowserInfo> listOfBrowserInfo)
        {
            if (listOfBrowserInfo != null)
            {
                if (listOfBrowserInfo.Count == 0)
                {
                    yield break;
                }

                foreach (var browserInfo in listOfBrowserInfo)
                {
                    if (browserInfo != null)
                    {
                        yield return ToNavigateurModel(browserInfo);
                    }
                }
            }
        }

        /// <summary>
        /// A browser with no loadable icon still gets a model; its image is left null and
        /// AImageSource false, so the view can show the name alone.
        /// </summary>
        private static NavigateurModel ToNavigateurModel(BrowserInfo browserInfo)
        {
            if (browserInfo == null)
            {
                return null;
            }

            IconsCache.FilePathIcon icon;
            // Both the load result and icon.HaveIcon are checked, because a successful load can
            // still return an entry without an icon.
            var haveIcon = IconsCache.TryLoadIconFromExecutable(browserInfo.Executable, out icon);

            var imageSource = default(System.Windows.Media.ImageSource);
            if (haveIcon && icon.HaveIcon)
            {
                imageSource = icon.BuildImageSource();
            }

            // AImageSource mirrors whether ImageSource was set, so the view can bind visibility to
            // a bool instead of testing for null.
            return new NavigateurModel
            {
                BrowserInfo = browserInfo,
                Nom = browserInfo.Name ?? String.Empty,
                AImageSource = imageSource != null,
                ImageSource = imageSource
            };
        }

        /// <summary>
        /// Commande permettant d'afficher la popup du QR Code pour l'outil VivaContact
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void AfficherPopupQRCodeOutilVivaContact(string resourceKey)
        {
            this.ShellViewModel.PopupAfficher(resourceKey);
        }

        /// <summary>
        /// Commande permettant d'activer certains accès de document pour un client
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void DematClientActiver()
        {
            // Returns with no effect while the model is not built yet, before any access is
            // created.
            if (this.Model == null)
            {
                return;
            }

            try
            {
                // The waiting screen is stopped in finally so that a failure in the document
                // service cannot leave the interface blocked.
                this.ShellViewModel.EcranAttenteDemarrer();

                var tarifIdentifiant = this.SignatureElectroniqueContext.TarifIdentifiantEnCours;
                this.GestionDocContext.CreerRenouvelerAccesClient(tarifIdentifiant);

                // The information message is added only when the access call returned without
                // throwing.
                this.ShellViewModel.GestionZoneNotificationAjouteInformation(this.ReferentielRepository.Erreurs.OPV_DMTCLI01);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Commande de gestion du clic le bouton voir la liasse de livraison
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void OuvrirLiasseLivraison()
        {
            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                var tarifIdentifiant = this.SignatureElectroniqueContext.TarifIdentifiantEnCours;
                this.GestionDocContext.OuvrirLiasseLivraison(tarifIdentifiant);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Commande permettant de masquer la popup du QR Code pour l'outil VivaContact
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void MasquerPopupQRCodeOutilVivaContact()
        {
            this.ShellViewModel.PopupMasquer();
        }

        /// <summary>
        /// Commande permettant d'obtenir l'Url pour l'outil VivaContact
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void ObtenirUrlOutilVivaContact()
        {
            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                // The loading flag is set before the call and cleared in finally, so it is reset
                // even when getting the URL throws.
                this.Model.EstEnCoursChargementUrlOutilVivaContact = true;

                // On récupère l'affaire en cours
                var tarifIdentifiant = this.SignatureElectroniqueContext.TarifIdentifiantEnCours;
                string messageDiag = null;
                // The URL and the diagnostic message come from the same call; the message is shown
                // in the popup whatever the URL outcome.
                this.Model.UrlOutilVivaContact = this.GestionDocContext.ObtenirUrlOutilVivaContact(tarifIdentifiant, out messageDiag);
                this.Model.MessageToDisplayInPopupVivaContact = messageDiag;

            }
            finally
            {
                this.Model.EstEnCoursChargementUrlOutilVivaContact = false;
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Commande permettant d'ouvrir l'outil VivaContact
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void OuvrirOutilVivaContact(BrowserInfo browserInfo)
        {
            // Fetches a URL first when none is held yet; if that fetch yields nothing, the open
            // call still receives the empty value.
            if (string.IsNullOrEmpty(this.Model.UrlOutilVivaContact))
            {
                this.ObtenirUrlOutilVivaContact();
            }

            // The browser is opened with the current URL before it is replaced just below.
            this.GestionDocContext.OuvrirOutilVivaContact(browserInfo, this.Model.UrlOutilVivaContact);

            // Après l'ouverture du navigateur, on re-crée un nouveau lien
            this.ObtenirUrlOutilVivaContact();
        }

        /// <summary>
        /// Commande permettant d'ouvrir l'outil VivaContact avec le navigateur par défaut
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void OuvrirOutilVivaContactAvecNavigateurParDefaut()
        {
            // Uses the same path as a chosen browser, so the URL is refreshed after opening here
            // too.
            this.OuvrirOutilVivaContact(Browsers.Default);
        }

        /// <summary>
        /// Retourne à l'accueil
        /// </summary>
        public void RetourAccueil()
        {
            this.ShellViewModel.OpenScreen("Core", "Accueil", "Accueil");
        }

        /// <summary>
        /// Retourne au portefeuille
        /// </summary>
        public void RetourPortefeuille()
        {
            this.ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "Portefeuille01");
        }

        /// <inheritdoc />
        protected override SEEnLigneEtape2Model GetInitialModel()
        {
            // Setting the step to 2 here matters to the base class: at step 2 NeedToAskQuestion
            // returns false, and with EtapeCourante 4 the leave popup shows the
            // return-to-portfolio wording.
            this.SignatureElectroniqueContext.EtapeCouranteNouveauParcours = 2;

            var result = new SEEnLigneEtape2Model
            {
                Navigateurs = new BindableCollection<NavigateurModel>(ToEnumerableOfNavigateurModel(Browsers.All))

            };
            return result;
        }

        /// <summary>
        /// Indique si on peut passer à l'étape précédente
        /// </summary>
        /// <returns>
        /// Vrai si on peut passer à l'étape précédente, faux sinon
        /// </returns>
        protected override bool PeutPasserAEtapePrecedente()
        {
            return true;
        }

        /// <summary>
        /// Indique si on peut passer à l'étape suivante
        /// </summary>
        /// <returns>
        /// Vrai si on peut passer à l'étape suivante, faux sinon
        /// </returns>
        protected override bool PeutPasserAEtapeSuivante()
        {
            // This is the last step of the flow, so forward navigation is always refused; the Next
            // button is also hidden in the constructor.
            return false;
        }
    }

    /// <summary>
    /// Représente le base de ViewModel relatif à la signature electronique en ligne
    /// </summary>
    /// <typeparam name="TModel">Le type du modèle associé.</typeparam>
    public abstract class SEEnLigneViewModelBase<TModel> : TelefiViewModelBase<TModel>, ITelefiCanvasShellView, ITelefiZoneNavigationAction, ITelefiNavigatorViewModel, ITelefiSupportCustomShutdown
        where TModel : ModelAbstractBase, new()
    {
        private readonly ITelefiGeneralRescueProvider GeneralRescueProvider;
        /// <summary>
        /// Reused buffer for notification messages; cleared before each fill so old errors are not
        /// shown again.
        /// </summary>
        private readonly ICollection<string> Erreurs = new List<string>();

        /// <summary>
        /// Référentiel
        /// </summary>
        protected readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Le contexte de signature electronique
        /// </summary>
        protected readonly SignatureElectroniqueContext SignatureElectroniqueContext;

        /// <summary>
        /// le shell view model
        /// </summary>
        protected readonly IShellViewModel ShellViewModel;

        /// <summary>
        /// Initialise une nouvelle instance de la classe SEEnLigneViewModelBase.
        /// </summary>
        /// <param name="signatureElectroniqueContext">La signature electronique context.</param>
        /// <param name="referentielRepository">Le referentiel repository.</param>
        /// <param name="shellViewModel">le shell view model</param>
        /// <param name="generalRescueProvider">Le gestionnaire d'exceptions</param>
        protected SEEnLigneViewModelBase(
            SignatureElectroniqueContext signatureElectroniqueContext,
            IReferentielRepository referentielRepository,
            IShellViewModel shellViewModel,
            ITelefiGeneralRescueProvider generalRescueProvider)
        {
            // These fields are stored without null checks; callers must pass valid instances.
            this.SignatureElectroniqueContext = signatureElectroniqueContext;
            this.ReferentielRepository = referentielRepository;
            this.ShellViewModel = shellViewModel;
            this.GeneralRescueProvider = generalRescueProvider;
        }

        /// <summary>
        /// Indique le type de mise en page canvas du shell view.
        /// </summary>
        TelefiCanvasViewModelType ITelefiCanvasShellView.CanvasType
        {
            get { return TelefiCanvasViewModelType.Full; }
        }

        /// <summary>
        /// Indique si la zone d'icone contextuel doit être visible ou non.
        /// </summary>
        bool ITelefiCanvasShellView.IconContextuelEstVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Indique si le menu de navigation doit être visible ou non.
        /// </summary>
        bool ITelefiCanvasShellView.MenuNavigationEstVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Indique si le menu propre au shell view est actif ou non.
        /// </summary>
        bool ITelefiCanvasShellView.MenuPrincipalEstActif
        {
            get { return true; }
        }

        /// <summary>
        /// Indique si le menu prinipal de l'application est visible sur l'écran du canvas.
        /// </summary>
        bool ITelefiCanvasShellView.MenuPrincipalEstVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Indique si le menu rosace doit être visible ou non.
        /// </summary>
        bool ITelefiCanvasShellView.MenuRosaceEstVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Retourne l'icone correspondant à la catégorie d'immatriculation.
        /// </summary>
        Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.IMarche ITelefiCanvasShellView.RosaceIconeMarche
        {
            get { return null; }
        }

/// <summary>
        /// Indique si le bouton "Abandonner" de la zone de navigation est visible ou non.
        /// </summary>
        public bool BoutonZoneNavigationAbandonnerEstVisible { get; protected set; }

        /// <summary>
        /// Indique si le bouton "Précdent" de la zone de navigation est visible ou non.
        /// </summary>
        public bool BoutonZoneNavigationPrecedentEstVisible { get; protected set; }

        /// <summary>
        /// Indique si le bouton "Suivant" de la zone de navigation est visible ou non.
        /// </summary>
        public bool BoutonZoneNavigationSuivantEstVisible { get; protected set; }

        /// <summary>
        /// Indique si le bouton "Enregistrer" de la zone de navigation est visible ou non.
        /// </summary>
        bool ITelefiNavigatorViewModel.BoutonZoneNavigationEnregistrerEstVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Va rafraichir la zone information 2 du shell view
        /// </summary>
        /// <param name="tarif">l'objet tarif.</param>
        public void RafraichirZoneInformations2(TarifBOWrapper tarif)
        {
            var info = new ZoneInformationContenu();

            // Each missing value writes an empty line so the later lines keep their place in the
            // information zone.
            if (tarif.TarifBO.Bien.Marque != null)
            {
                info.Normal(Resources.GlobalResources.Marque, tarif.TarifBO.Bien.Marque.Libelle);
            }
            else
            {
                info.Normal(String.Empty);
            }

            if (tarif.TarifBO.Bien.Modele != null)
            {
                info.Normal(Resources.GlobalResources.Modele, tarif.TarifBO.Bien.Modele.Libelle);
            }
            else
            {
                info.Normal(String.Empty);
            }

            // With no positive pre-tax price, four empty lines are written in place of the price
            // lines.
            if (tarif.TarifBO.Bien.PrixAchatHT > 0)
            {
                info.Normal(Resources.GlobalResources.PrixAchatTTC, tarif.TarifBO.Bien.PrixAchatTTC, Resources.GlobalResources.Device);
                if (tarif.TarifBO.Bien.PrixAchatHT > 0)
                {
                    // Only the pre-tax price is formatted with N2 here; the price with tax is
                    // passed as it is.
                    info.Normal(Resources.GlobalResources.PrixAchatHT, tarif.TarifBO.Bien.PrixAchatHT.Value.ToString("N2"), Resources.GlobalResources.Device);
                }
                else
                {
                    info.Normal(String.Empty);
                }
            }
            else
            {
                info.Normal(String.Empty);
                info.Normal(String.Empty);
                info.Normal(String.Empty);
                info.Normal(String.Empty);
            }

            this.ShellViewModel.GestionZoneInformations2(info);
        }

        #region ITelefiZoneNavigationAction Members

        /// <summary>
        /// Traiter le click sur le bouton d'abandon dans le menu de navigation
        /// </summary>
        void ITelefiZoneNavigationAction.Abandonner()
        {
            // Abandon is refused only on step 1 of the new flow or at step 3 when a normal flow
            // has already finished signing; every other case goes back to the portfolio.
            if (this.SignatureElectroniqueContext.EtapeCouranteNouveauParcours == 1 || this.SignatureElectroniqueContext.EtapeCourante == 3)
            {
                if (this.SignatureElectroniqueContext.IsParcoursNormal() && this.SignatureElectroniqueContext.SignatureEnCoursEstTerminee())
                {
                    this.Erreurs.Clear();
                    this.Erreurs.Add("La Signature Electronique ne peut plus être abandonnée, merci de Cliquer sur le bouton suivant.");

                    this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(this.Erreurs, null, null);

                    return;
                }
            }

            this.ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "Portefeuille01");
        }

        /// <summary>
        /// Indique si on peut passer à l'étape suivante
        /// </summary>
        /// <returns>
        /// Vrai si on peut passer à l'étape SUIVANTE, faux sinon
        /// </returns>
        bool ITelefiNavigatorViewModel.CanOpenNextScreen()
        {
            // Any exception from the subclass check is handed to the rescue provider and
            // navigation is refused rather than letting the error spread.
            try
            {
                return this.PeutPasserAEtapeSuivante();
            }
            catch (Exception ex)
            {
                this.GeneralRescueProvider.GeneralRescue(ex);
                return false;
            }
        }

        /// <summary>
        /// Indique si on peut passer à l'étape précédente
        /// </summary>
        /// <returns>
        /// Vrai si on peut passer à l'étape PRECEDENTE, faux sinon
        /// </returns>
        bool ITelefiNavigatorViewModel.CanOpenPreviousScreen()
        {
            try
            {
                return this.PeutPasserAEtapePrecedente();
            }
            catch (Exception ex)
            {
                this.GeneralRescueProvider.GeneralRescue(ex);
                return false;
            }
        }

        /// <summary>
        /// Retourne le booléen qui autorise la navigation vers des écrans autre que l'écran suivant et l'écran précédent
        /// </summary>
        /// <param name="path">Le chemin vers l'écran à afficher</param>
        /// <returns>Autorise si oui ou non la navigation</returns>
        /// <remarks>Si false, seul l'écran suivant, l'écran précédent et l'écran d'abandon pourront être appelé</remarks>
        bool ITelefiNavigatorViewModel.CanOpenScreen(ViewModelPath path)
        {
            return this.PeutQuitterEcran(path);
        }

        /// <summary>
        /// Traiter le choix du client.
        /// </summary>
        void ITelefiZoneNavigationAction.Sauvegarder()
        {
        }

        /// <summary>
        ///  Retourne le titre devant s'afficher dans la popup dans la navigation
        /// </summary>
        /// <returns>Le titre de la popup</returns>
        string ITelefiSupportCustomShutdown.GetDialogTitre()
        {
            // The popup title and question switch to the return-to-portfolio wording only when
            // both step counters match (new flow step 2, current step 4).
            if (this.SignatureElectroniqueContext.EtapeCouranteNouveauParcours == 2 && this.SignatureElectroniqueContext.EtapeCourante == 4)
            {
                return Resources.GlobalResources.RetourPortefeuille;
            }
            else
            {
                return Resources.GlobalResources.Abandonner;
            }
        }

        /// <summary>
        ///  Retourne le libellé de la question devant s'afficher en haut à gauche de la popup dans la navigation
        /// </summary>
        /// <returns>Le libellé de la question</returns>
        string ITelefiSupportCustomShutdown.GetQuestionText()
        {
            if (this.SignatureElectroniqueContext.EtapeCouranteNouveauParcours == 2 && this.SignatureElectroniqueContext.EtapeCourante == 4)
            {
                return Resources.GlobalResources.RetourPortefeuilleConfirmationMessage;
            }

            return Resources.GlobalResources.AdandonnerDemat;
        }

        /// <summary>
        /// Retourne les réponses possibles à la question à ouvrir dans la popup
        /// </summary>
        /// <returns>Les réponses possibles</returns>
        IEnumerable<PossibleAnswer> ITelefiSupportCustomShutdown.GetPossibleAnswers()
        {
            // Yes keeps the user on the screen while the context is reset; if the reset throws, a
            // cancel message is returned and the error is logged with the case number when one
            // exists.
            yield return new PossibleAnswer(
                Answer.Yes(() => Resources.GlobalResources.Bouton_Oui_Contenu, () => Resources.GlobalResources.Bouton_Oui_Tooltip),
                NavigationChoiceForAnswer.Stay,
                true,
                () =>
                {
                    try
                    {
                        this.ShellViewModel.EcranAttenteDemarrer();
                        this.SignatureElectroniqueContext.MiseAZeroSignatureElectroniqueContext(); 

                        return new AnswerResult();
                    }
                    catch (Exception)
                    {
                        // The case number is logged only when the identifier reports one,
                        // otherwise an empty string is used.
                        this.Logger.Error($"Erreur lors de la suppression des documents Therefore sur l'affaire {(this.SignatureElectroniqueContext.TarifIdentifiantEnCours.ANumeroAffaire ? this.SignatureElectroniqueContext.TarifIdentifiantEnCours.NumeroAffaire : String.Empty)}");
                        return new AnswerResult(Resources.GlobalResources.Abandon_Demat_Annule);
                    }
                    finally
                    {
                        // The information and notification zones are cleared and the waiting
                        // screen stopped whether the reset succeeded or not.
                        this.ShellViewModel.GestionZoneInformationsVideInformations1();
                        this.ShellViewModel.GestionZoneInformationsVideInformations2();
                        this.ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                        this.ShellViewModel.EcranAttenteArreter();
                    }
                });
            // No leaves the screen without doing anything else.
            yield return new PossibleAnswer(
                Answer.No(() => Resources.GlobalResources.Bouton_Non_Contenu, () => Resources.GlobalResources.Bouton_Non_Tooltip),
                NavigationChoiceForAnswer.Leave,
                false,
                () => new AnswerResult());
        }

        /// <summary>
        /// Permet de récupérer le type de view model qui sera utilisé dans la popup
        /// </summary>
        /// <returns>Le type de view model qui sera utilisé dans la popup</returns>
        Type ITelefiSupportCustomShutdown.GetSubordinateViewModelType()
        {
            return typeof(Commun.AbandonViewModel);
        }

        /// <summary>
        /// Indique si il faut poser une question à l'utiliseur pour poursuivre la navigation
        /// </summary>
        /// <param name="viewModelPathToGo">Le chemin vers le ViewModel a ouvrir</param>
        /// <returns>
        /// Si vrai, une popup sera ouverte avec les boutons retournés par GetSupportedAnswersFunction
        /// </returns>
        bool ITelefiSupportCustomShutdown.NeedToAskQuestion(ViewModelPath viewModelPathToGo)
        {
            if (viewModelPathToGo == null)
            {
                return false;
            }

            // No question is asked for moves inside this module or while on step 2 of the new
            // flow, nor when no rate identifier is in progress.
            if (string.Equals("SignatureElectronique", viewModelPathToGo.ModuleName)
                || this.SignatureElectroniqueContext.EtapeCouranteNouveauParcours == 2)
            {
                return false;
            }

            if (this.SignatureElectroniqueContext.TarifIdentifiantEnCours == null)
            {
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Peut quitter l'écran.
        /// </summary>
        /// <param name="path">Le path sur lequel on souhaite aller.</param>
        /// <returns>Retourne le booleen correspodant .</returns>
        protected virtual bool PeutQuitterEcran(ViewModelPath path)
        {
            return true;
        }

        /// <summary>
        /// Indique si on peut passer à l'étape précédente
        /// </summary>
        /// <returns>
        /// Vrai si on peut passer à l'étape précédente, faux sinon
        /// </returns>
        protected abstract bool PeutPasserAEtapePrecedente();

        /// <summary>
        /// Indique si on peut passer à l'étape suivante
        /// </summary>
        /// <returns>
        /// Vrai si on peut passer à l'étape suivante, faux sinon
        /// </returns>
        protected abstract bool PeutPasserAEtapeSuivante();
    }
}
