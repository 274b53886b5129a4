/*
 * Runs step 1 of online signing: it builds the screen model from the signature context, then lets
 * the user either send an access mail or start the signature and open the returned link. The model
 * comes from `GetInitialModel`, which reads route eligibility, the saved durable-medium answers
 * and the installed browsers, then preselects a route. Both user actions first call
 * `ReponsesCompletes`, which checks the answers and, when they are complete, saves them before any
 * mail is sent or the signature is initialised. Going forward depends on context state these
 * actions set or the signature reaches: the access-mail flag or a finished signature. Every error
 * message passes through the one shared `Erreurs` list.
 */
namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.SEEnLigne
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Caliburn.PresentationFramework;
    using Caliburn.PresentationFramework.Actions;
    using Pribenia.Telefi.Bo.SignatureElectronique;
    using Pribenia.Telefi.Client.Infrastructure.Common;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.UI.Icons;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.Services;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.SignatureElectronique;

    /// <summary>
    /// Représente le ViewModel de l'écran 1 de la signature en ligne : choix du parcours, réponses sur le support durable
    /// et la vente à distance, puis envoi du mail d'accès ou lancement de la signature.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Dependent, ComponentServiceType.ViewModel)]
    public class SEEnLigneEtape1ViewModel : SEEnLigneViewModelBase<SEEnLigneEtape1Model>
    {
        /// <summary>
        /// One list is reused for every error message shown by this screen, so each check clears it
        /// before filling it. Otherwise messages from an earlier check would appear again.
        /// </summary>
        private readonly ICollection<string> Erreurs = new List<string>();

        /// <summary>
        /// Backing field for `UrlSignature`, set only from the result of `InitialiserSe`.
        /// </summary>
        private string _urlSignature;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SEEnLigneEtape1ViewModel"/>.
        /// </summary>
        /// <param name="signatureElectroniqueContext">Contexte de la signature électronique</param>
        /// <param name="referentielRepository">Référentiel</param>
        /// <param name="shellViewModel">le shell view model</param>
        /// <param name="generalRescueProvider">Le gestionnaire d'exceptions</param>
        public SEEnLigneEtape1ViewModel(
            SignatureElectroniqueContext signatureElectroniqueContext,
            IReferentielRepository referentielRepository,
            IShellViewModel shellViewModel,
            ITelefiGeneralRescueProvider generalRescueProvider)
            : base(signatureElectroniqueContext, referentielRepository, shellViewModel, generalRescueProvider)
        {
            // On this first screen the previous button is hidden, while the next and abandon
            // buttons stay visible.
            this.BoutonZoneNavigationPrecedentEstVisible = false;
            this.BoutonZoneNavigationSuivantEstVisible = true;
            this.BoutonZoneNavigationAbandonnerEstVisible = true;
        }

        /// <summary>
        /// Lien de signature rendu par le serveur pour le parcours choisi (à ouvrir ou à copier).
        /// </summary>
        public string UrlSignature
        {
            get { return _urlSignature; }
            set
            {
                _urlSignature = value;
                // The notification lets the bound view show the new link. On the copy/paste route,
                // showing the link is all that happens.
                NotifyOfPropertyChange(() => UrlSignature);
            }
        }

        /// <summary>
        /// Envoie le mail d'accès à la signature pour le parcours choisi : au client (contractant et co-contractant),
        /// au conseiller connecté, ou par défaut à l'adresse saisie par l'apporteur.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void EnvoyerMailAccesSignatureElectronique(DestinataireMailSeEnum destinataire)
        {
            // When the check fails, its errors are already displayed, so the action just stops.
            // When it passes, the answers have already been saved.
            if (!this.ReponsesCompletes())
            {
                return;
            }

            // Blank addresses are already removed here. For example, a client with no email and no
            // co-contractant gives an empty list, which leads to the message below.
            var adresses = this.AdressesDestinataires(destinataire);
            if (adresses.Count == 0)
            {
                this.Erreurs.Clear();
                this.Erreurs.Add("Merci de renseigner l'adresse mail du destinataire.");
                this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(this.Erreurs, null, null);
                return;
            }

            try
            {
                // The waiting screen is paired with the `finally` block below, so it is stopped
                // even if sending throws.
                this.ShellViewModel.EcranAttenteDemarrer();
                this.SignatureElectroniqueContext.EnvoyerMailAccesSignatureElectronique(this.Model.ParcoursSelectionne, adresses);
                // `PeutPasserAEtapeSuivante` reads this flag. It is set only when the send returns
                // without an exception.
                this.SignatureElectroniqueContext.AEnvoyeAuClientMailAccesSignature = true;

                this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(
                    null,
                    null,
                    new List<string> { "Un mail d'accès à la signature électronique vient d'être envoyé." });
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Initialise la signature sur le serveur pour le parcours choisi et ouvre le lien rendu dans le navigateur
        /// voulu ; sur le parcours copier/coller, le lien est seulement affiché.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void LancerSignatureElectronique(BrowserInfo browserInfo)
        {
            if (!this.ReponsesCompletes())
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                // Each launch creates a fresh token and keeps it in the model. The signature is
                // initialised with this token, so the link returned depends on it.
                this.Model.Token = this.SignatureElectroniqueContext.CreerTokenIdentifiant();
                this.UrlSignature = this.SignatureElectroniqueContext.InitialiserSe(this.Model.Token, this.Model.ParcoursSelectionne);

                // In these three cases nothing is opened: the copy/paste route only displays the
                // link, the server returned no link, or the model forbids opening a new URL. The
                // `finally` block still stops the waiting screen.
                if (this.Model.IsParcoursCopierColler || string.IsNullOrEmpty(this.UrlSignature) || !this.Model.PeutOuvrirNouvelleUrl)
                {
                    return;
                }

                // With no executable, the URL is passed alone to `Process.Start`, which hands it
                // to the system's default handler. Otherwise the chosen browser is started with
                // the URL as its argument.
                if (string.IsNullOrEmpty(browserInfo.Executable))
                {
                    System.Diagnostics.Process.Start(this.UrlSignature);
                }
                else
                {
                    System.Diagnostics.Process.Start(browserInfo.Executable, this.UrlSignature);
                }
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Entry point for a launch without a browser choice. It passes `Browsers.Default` to the
        /// main method.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void LancerSignatureElectroniqueAvecNavigateurParDefaut()
        {
            this.LancerSignatureElectronique(Browsers.Default);
        }

        /// <summary>
        /// La question sur la vente à distance n'est posée que pour le parcours à distance.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The same rule is applied in `GetInitialModel`, so the question's visibility follows
            // the route both at start and on every later change.
            if (e.PropertyName == "ParcoursSelectionne")
            {
                this.Model.AfficherQuestionVAD = this.Model.ParcoursSelectionne == TypeParcoursSignatureElectroniqueEnum.Adistance;
            }
        }

        /// <inheritdoc />
        protected override SEEnLigneEtape1Model GetInitialModel()
        {
            // Step 1 of the new flow: the base class refuses the abandon once a normal flow is signed.
            this.SignatureElectroniqueContext.EtapeCouranteNouveauParcours = 1;

            // A bank name is kept only when the matching answer is `true`. A `false` or unanswered
            // (null) answer leaves the name null.
            var personnalisation = this.SignatureElectroniqueContext.GetPersonnalisationSupportDurable();
            // The tariff may be null. In that case `EstScrivener` is false and the durable-medium
            // questions are not required.
            var tarif = this.SignatureElectroniqueContext.TarifEnCours.TarifBO;

            var model = new SEEnLigneEtape1Model
            {
                ContractantEligible = this.SignatureElectroniqueContext.ContractantEligible(),
                CoContractantEligible = this.SignatureElectroniqueContext.CoContractantEligible(),
                AcoContractant = this.SignatureElectroniqueContext.AcoContractant(),
                IsParcoursNormal = this.SignatureElectroniqueContext.IsParcoursNormal(),
                IsParcoursMail = this.SignatureElectroniqueContext.IsParcoursMail(),
                IsParcoursCopierColler = this.SignatureElectroniqueContext.IsParcoursLienCopierColler(),
                ParcoursFaceAfacePossible = this.SignatureElectroniqueContext.IsParcoursFaceAfacePossible(),
                ParcoursAdistancePossible = this.SignatureElectroniqueContext.IsParcoursAdistancePossible(),
                ParcoursFaceAfaceAdistancePossible = this.SignatureElectroniqueContext.IsParcoursFaceAfaceDistancePossible(),
                EstScrivener = tarif != null && tarif.IsScrivener,
                ChiffreAffaireAvecEtablissementFinancier = personnalisation.ChiffreAffaireAvecEtablissementFinancier,
                LiensCapitalistiqueAvecEtablissementFinancier = personnalisation.LiensCapitalistiquesAvecEtablissementFinancier,
                NomEtablissementAvecChiffreAffaire = personnalisation.ChiffreAffaireAvecEtablissementFinancier == true ? personnalisation.NomEtablissementFinancierAvecChiffreAffaire : null,
                NomEtablissementAvecLienCapitalistique = personnalisation.LiensCapitalistiquesAvecEtablissementFinancier == true ? personnalisation.NomEtablissementFinancierAvecLienCapitalistique : null,
                Navigateurs = new BindableCollection<NavigateurModel>(Browsers.All.Where(b => b != null).Select(ToNavigateurModel)),
                PeutOuvrirNouvelleUrl = true
            };

            // The first route the user may take is offered first.
            model.ParcoursSelectionne = model.ParcoursFaceAfacePossible
                ? TypeParcoursSignatureElectroniqueEnum.FaceAface
                : model.ParcoursAdistancePossible ? TypeParcoursSignatureElectroniqueEnum.Adistance : TypeParcoursSignatureElectroniqueEnum.FaceAfaceAdistance;
            // The flag is computed directly here with the same rule as `OnModelPropertyChanged`.
            // For example, if face-to-face is not possible but distance is, `Adistance` is
            // selected and the question is shown.
            model.AfficherQuestionVAD = model.ParcoursSelectionne == TypeParcoursSignatureElectroniqueEnum.Adistance;

            return model;
        }

        /// <inheritdoc />
        protected override bool PeutPasserAEtapePrecedente()
        {
            return true;
        }

        /// <summary>
        /// Going forward needs the access mail sent, or the signature launched from this screen finished.
        /// </summary>
        protected override bool PeutPasserAEtapeSuivante()
        {
            // Earlier notifications are cleared first, so only the result of this check remains
            // visible.
            this.ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
            // Either condition is enough: an access mail was sent during this step, or the
            // signature in progress is finished.
            if (this.SignatureElectroniqueContext.AEnvoyeAuClientMailAccesSignature
                || this.SignatureElectroniqueContext.SignatureEnCoursEstTerminee())
            {
                return true;
            }

            this.Erreurs.Clear();
            this.Erreurs.Add("La signature en cours doit être finalisée avant de passer à l'étape suivante.");
            this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(this.Erreurs, null, null);
            return false;
        }

        /// <summary>
        /// Builds the recipient list for the chosen recipient type, then drops null or blank
        /// entries. For example, a client whose co-contractant has no email yields only the
        /// contractant's address.
        /// </summary>
        private List<string> AdressesDestinataires(DestinataireMailSeEnum destinataire)
        {
            var adresses = new List<string>();
            switch (destinataire)
            {
                case DestinataireMailSeEnum.Client:
                    var tarif = this.SignatureElectroniqueContext.TarifEnCours.TarifBO;
                    adresses.Add(tarif.Contractant.Tiers.AdresseEmail);
                    if (tarif.CoContractant != null)
                    {
                        adresses.Add(tarif.CoContractant.Tiers.AdresseEmail);
                    }

                    break;
                // The mail goes to the connected user's own address.
                case DestinataireMailSeEnum.AgentSg:
                    adresses.Add(this.SignatureElectroniqueContext.UtilisateurEnCours.Mail);
                    break;
                // Every other value uses the address typed into the model.
                default:
                    adresses.Add(this.Model.AdresseMailDestinataire);
                    break;
            }

            // Filtering happens after all cases, so the caller only has to test for an empty list.
            return adresses.Where(a => !string.IsNullOrWhiteSpace(a)).ToList();
        }

        /// <summary>
        /// Intermediaries (scriveners) must answer both durable-medium questions, with the bank's name for each yes,
        /// and the distance-selling question when it is asked; the answers are then saved.
        /// </summary>
        private bool ReponsesCompletes()
        {
            // The list is cleared once at the start, so both messages below can be added and shown
            // together.
            this.Erreurs.Clear();

            // Applies only to scriveners. For example, a "yes" on capital links with an empty bank
            // name fails, as does leaving either question unanswered.
            if (this.Model.EstScrivener
                && (!this.Model.LiensCapitalistiqueAvecEtablissementFinancier.HasValue || !this.Model.ChiffreAffaireAvecEtablissementFinancier.HasValue
                    || (this.Model.LiensCapitalistiqueAvecEtablissementFinancier.Value && string.IsNullOrEmpty(this.Model.NomEtablissementAvecLienCapitalistique))
                    || (this.Model.ChiffreAffaireAvecEtablissementFinancier.Value && string.IsNullOrEmpty(this.Model.NomEtablissementAvecChiffreAffaire))))
            {
                this.Erreurs.Add("Merci de remplir tous les champs du formulaire.");
            }

            // Checked only while the question is displayed. On other routes, a missing answer is
            // ignored.
            if (this.Model.AfficherQuestionVAD && !this.Model.IsVAD.HasValue)
            {
                this.Erreurs.Add("Merci d'indiquer s'il s'agit d'une vente à distance.");
            }

            // If any error was found, all of them are shown at once and nothing is saved.
            if (this.Erreurs.Count > 0)
            {
                this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(this.Erreurs, null, null);
                return false;
            }

            // The answers are both set on the context and passed to `EnregistrerSupportDurable`,
            // and only after validation succeeds.
            if (this.Model.EstScrivener)
            {
                var reponses = new ReponsesSupportDurable
                {
                    ChiffreAffaireAvecEtablissementFinancier = this.Model.ChiffreAffaireAvecEtablissementFinancier,
                    LiensCapitalistiquesAvecEtablissementFinancier = this.Model.LiensCapitalistiqueAvecEtablissementFinancier,
                    NomEtablissementFinancierAvecChiffreAffaire = this.Model.NomEtablissementAvecChiffreAffaire,
                    NomEtablissementFinancierAvecLienCapitalistique = this.Model.NomEtablissementAvecLienCapitalistique
                };
                this.SignatureElectroniqueContext.SetPersonnalisationSupportDurable(reponses);
                this.SignatureElectroniqueContext.EnregistrerSupportDurable(reponses);
            }

            if (this.Model.AfficherQuestionVAD)
            {
                // `IsVAD` always has a value here, because the check above returns false when the
                // question is shown and unanswered.
                this.SignatureElectroniqueContext.MettreAJourInformationFlagVADEtDateLivraison(this.SignatureElectroniqueContext.TarifIdentifiantEnCours.Id, this.Model.IsVAD.Value);
            }

            return true;
        }

        /// <summary>
        /// A browser with no loadable icon still gets a row, with its name alone.
        /// </summary>
        private static NavigateurModel ToNavigateurModel(BrowserInfo browserInfo)
        {
            // Stays null unless an icon loads, and `AImageSource` below is derived from this.
            System.Windows.Media.ImageSource imageSource = null;

            IconsCache.FilePathIcon icone;
            // Both conditions are needed: the load must succeed and the executable must actually
            // contain an icon.
            if (IconsCache.TryLoadIconFromExecutable(browserInfo.Executable, out icone) && icone.HaveIcon)
            {
                imageSource = icone.BuildImageSource();
            }

            return new NavigateurModel
            {
                BrowserInfo = browserInfo,
                Nom = browserInfo.Name ?? String.Empty,
                AImageSource = imageSource != null,
                ImageSource = imageSource
            };
        }
    }
}
