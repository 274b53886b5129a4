/*
 * Drives step 3 of the electronic-signature tunnel: it builds the step model from
 * SignatureElectroniqueContext, prepares token-based signing URLs for PC and tablet, and lets the
 * user open the PC URL in a browser or mail access to the client. GetInitialModel runs first and
 * fills ActionsPossibles, which decides whether a token is created up front; RegenereToken swaps
 * the token and rebuilds both URLs through RefreshUrl. Before a browser starts,
 * PiecesIdentitesConformes checks identity documents on parallel tasks sharing the Erreurs list.
 * Moving forward needs a finished signature or a sent mail; moving back is refused once signing is
 * finished.
 */
namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Media;
    using Caliburn.PresentationFramework;
    using Caliburn.PresentationFramework.Actions;
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.Application;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Bo.Tiers;
    using Pribenia.Telefi.Client.Infrastructure.Common;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.UI.Icons;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.Services;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.ModeTunnel;

    [InversionOfControlComponent(ComponentLifeCycle.Session)]
    public class SEModeTunnelEtape3ViewModel : SEModeTunnelViewModelBase<SEModeTunnelEtape3Model>
    {
        /// <summary>
        /// Shared message buffer reused by every check in this class; each user path clears it
        /// before filling it, and the identity-document tasks add to it only under a lock on the
        /// list itself.
        /// </summary>
        private readonly ICollection<string> Erreurs = new List<string>();
        private readonly List<string> extensionsAutorisees = new List<string>()
        {
            ".pdf",
            ".jpeg",
            ".jpg",
            ".bmp",
            ".tif",
            ".tiff",
            ".png",
            ".gif"
        };

        private bool _liasseEstImprimee;
        private bool _peutLancerSignatureElectronique;
        private bool _piecesIdentitesOk;
        private string _urlPc;
        private string _urlTablette;

        public SEModeTunnelEtape3ViewModel(SignatureElectroniqueContext signatureElectroniqueContext, IReferentielRepository referentielRepository, IShellViewModel shellViewModel, ITelefiGeneralRescueProvider generalRescueProvider)
            : base(signatureElectroniqueContext, referentielRepository, shellViewModel, generalRescueProvider)
        {
            // The tunnel shows only Next and Abandon at this step; Previous stays hidden even
            // though PeutPasserAEtapePrecedente is still implemented.
            BoutonZoneNavigationPrecedentEstVisible = false;
            BoutonZoneNavigationSuivantEstVisible = true;
            BoutonZoneNavigationAbandonnerEstVisible = true;
        }

        /// <summary>
        /// Returns false in every case, so anything bound to it stays in its non-debug state.
        /// </summary>
        public bool DebugMode
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The setter raises a change notification so the view picks up a URL rebuilt by
        /// RefreshUrl.
        /// </summary>
        public string UrlPc
        {
            get
            {
                return _urlPc;
            }

            set
            {
                _urlPc = value;
                NotifyOfPropertyChange(() => UrlPc);
            }
        }

        public string UrlTablette
        {
            get
            {
                return _urlTablette;
            }

            set
            {
                _urlTablette = value;
                NotifyOfPropertyChange(() => UrlTablette);
            }
        }

        public ActionsPossibles ActionsPossibles { get; private set; }

        /// <summary>
        /// Lazy iterator: a null collection yields nothing, and null entries are skipped, so the
        /// result holds one model per non-null BrowserInfo.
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
        /// An icon is built only when the executable's icon loads and has an image; otherwise
        /// ImageSource stays null and AImageSource is false, letting the view tell the two cases
        /// apart.
        /// </summary>
        private static NavigateurModel ToNavigateurModel(BrowserInfo browserInfo)
        {
            if (browserInfo == null)
            {
                return null;
            }

            ImageSource imageSource = null;

            IconsCache.FilePathIcon icone;
            if (IconsCache.TryLoadIconFromExecutable(browserInfo.Executable, out icone))
            {
                if (icone.HaveIcon)
                {
                    imageSource = icone.BuildImageSource();
                }
            }

            return new NavigateurModel()
            {
                BrowserInfo = browserInfo,
                Nom = browserInfo.Name ?? string.Empty,
                AImageSource = imageSource != null,
                ImageSource = imageSource
            };
        }

        /// <summary>
        /// BlockInteraction = false keeps the UI usable while the browser is started; the finally
        /// block stops the waiting screen even on the early return when documents are missing.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void LancerSignatureElectronique(BrowserInfo browserInfo)
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                var allOk = PiecesIdentitesConformes();
                if (!allOk)
                {
                    return;
                }

                // When the one-launch restriction is active, the model is marked so the URL cannot
                // be opened again.
                if (Model != null)
                {
                    if (ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(
                        FonctionnaliteActiveeParBooleen.InterdictionLancementDeuxFoisLaMemeSignatureElectronique))
                    {
                        Model.PeutOuvrirNouvelleUrl = false;
                    }
                }

                // A browser with no executable path, such as the default one, starts the URL
                // itself and lets the system pick the handler; otherwise the URL goes to that
                // executable as its argument.
                if (string.IsNullOrEmpty(browserInfo.Executable))
                {
                    System.Diagnostics.Process.Start(UrlPc);
                }
                else
                {
                    System.Diagnostics.Process.Start(browserInfo.Executable, UrlPc);
                }
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Same path as LancerSignatureElectronique, with Browsers.Default as the chosen browser.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void LancerSignatureElectroniqueAvecNavigateurParDefaut()
        {
            LancerSignatureElectronique(Browsers.Default);
        }

        [AsyncAction(BlockInteraction = true)]
        public void RegenereToken()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                // The current token is handed to the context, which returns its replacement; the
                // model is updated first so RefreshUrl builds both URLs from the new value.
                var newToken = SignatureElectroniqueContext.SignatureElectroniqueRegenereAuthToken(Model.Token);
                Model.Token = newToken;
                RefreshUrl(Model);
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        [AsyncAction(BlockInteraction = true)]
        public void EnvoyerAuClientMailAccesSignatureElectronique()
        {
            try
            {
                // A second send is refused with a message and no waiting screen; the flag is set
                // only after a send that did not throw, so a failed send can be retried.
                if (SignatureElectroniqueContext.AEnvoyeAuClientMailAccesSignature)
                {
                    Erreurs.Clear();
                    Erreurs.Add("Vous avez déjà envoyé un mail d'accès à la signature électronique.");
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(Erreurs, null, null);
                    return;
                }

                ShellViewModel.EcranAttenteDemarrer();
                SignatureElectroniqueContext.EnvoyerMailAccesSignatureElectroniqueAuClient();

                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(
                    null,
                    null,
                    new List<string>() { "Un mail d'accès à la signature électronique vient d'être envoyé." });

                SignatureElectroniqueContext.AEnvoyeAuClientMailAccesSignature = true;
            }
            catch (Exception ex)
            {
                Logger.Error(m => m("Un erreur est survenue lors de l'envoi de mail d'accès à la signature électronique"), ex);
                ShellViewModel.GestionZoneNotificationVideErreurs();
                Erreurs.Add("Un erreur est survenue lors de l'envoi de mail d'accès à la signature électronique");
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(Erreurs, null, null);
                return;
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }

        }

        /// <summary>
        /// Fills the TEL_118 label with the co-contractant's display name as argument 0 and an
        /// empty string as argument 1.
        /// </summary>
        private string FormatErreurPieceCoEmprunteur()
        {
            return string.Format(
                ReferentielRepository.Erreurs.TEL_118.Libelle,
                GetTarifTiersNom(SignatureElectroniqueContext.TarifEnCours.TarifBO.CoContractant.Tiers),
                string.Empty
                );
        }

        /// <summary>
        /// Same message as for the co-borrower, built from the main contractant's tiers.
        /// </summary>
        private string FormatErreurPieceEmprunteur()
        {
            return string.Format(
                ReferentielRepository.Erreurs.TEL_118.Libelle,
                GetTarifTiersNom(SignatureElectroniqueContext.TarifEnCours.TarifBO.Contractant.Tiers),
                string.Empty
                );
        }

        protected override SEModeTunnelEtape3Model GetInitialModel()
        {
            // The step number is recorded before anything else; the waiting screen covers the
            // context calls below.
            this.SignatureElectroniqueContext.EtapeCourante = 3;
            this.ShellViewModel.EcranAttenteDemarrer();

            // Must be filled before the model initializer, which reads its flags.
            this.ActionsPossibles = this.SignatureElectroniqueContext.ObtenirActionsPossiblesTarificationEnCours();

            var model = new SEModeTunnelEtape3Model
            {
                ContractantEligible = SignatureElectroniqueContext.ContractantEligible(),
                CoContractantEligible = SignatureElectroniqueContext.CoContractantEligible(),
                AcoContractant = SignatureElectroniqueContext.AcoContractant(),
                EmprunteurPieceDeposee = SignatureElectroniqueContext.PieceIdentiteEmprunteurDeposee(),
                CoEmprunteurPieceDeposee = SignatureElectroniqueContext.AcoContractant() ? SignatureElectroniqueContext.PieceIdentiteCoEmprunteurDeposee() : true,
                Navigateurs = new BindableCollection<NavigateurModel>(ToEnumerableOfNavigateurModel(Browsers.All)),
                PeutProposerSEAuCallCenter = ActionsPossibles.EnvoyerAccesSignatureElectroniqueAuCallCenter,
                PeutProposerSEAuClient = ActionsPossibles.EnvoyerAccesSignatureElectroniqueAuClient,
                PeutProposerSEAuClientOuCallCenter = ActionsPossibles.EnvoyerAccesSignatureElectroniqueAuClient || ActionsPossibles.EnvoyerAccesSignatureElectroniqueAuCallCenter,
                PeutOuvrirNouvelleUrl = true
            };

            if (!model.PeutProposerSEAuClientOuCallCenter)
            {
                model.Token = SignatureElectroniqueContext.SignatureElectroniqueCreateAuthToken();
                RefreshUrl(model);
            }

            this.ShellViewModel.EcranAttenteArreter();

            return model;
        }

        /// <summary>
        /// A TiersParticulier yields "Nom Prenom"; any other tiers is cast to TiersEntreprise and
        /// yields its RaisonSociale.
        /// </summary>
        private string GetTarifTiersNom(TiersBase tiers)
        {
            return (tiers is TiersParticulier) 
                ? ((TiersParticulier)tiers).Nom + " " + ((TiersParticulier)tiers).Prenom
                : ((TiersEntreprise)tiers).RaisonSociale;
        }

        /// <summary>
        /// Once the signature is finished, going back is refused with a message in the notification
        /// zone.
        /// </summary>
        protected override bool PeutPasserAEtapePrecedente()
        {
            var isSignatureDone = this.SignatureElectroniqueContext.SignatureEnCoursEstTerminee();
            if (isSignatureDone)
            {
                Erreurs.Clear();
                Erreurs.Add("La Signature Electronique ne peut plus être abandonnée, merci de Cliquer sur le bouton suivant.");
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(Erreurs, null, null);
                return false;
            }

            return true;
        }

        /// <summary>
        /// A sent access mail lets the user move on without checking the signature; otherwise the
        /// current signature must be finished, and the error is shown or cleared to match.
        /// </summary>
        protected override bool PeutPasserAEtapeSuivante()
        {
            ShellViewModel.EcranAttenteDemarrer();
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
            if (this.SignatureElectroniqueContext.AEnvoyeAuClientMailAccesSignature)
            {
                this.ShellViewModel.EcranAttenteArreter();
                return true;
            }
            var result = this.SignatureElectroniqueContext.SignatureEnCoursEstTerminee();
            if (!result)
            {
                Erreurs.Clear();
                Erreurs.Add("La signature en cours doit être finalisée avant de passer à l'étape suivante.");
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(Erreurs, null, null);
            }
            else
            {
                Erreurs.Clear();
                ShellViewModel.GestionZoneNotificationVideErreurs();
            }

            this.ShellViewModel.EcranAttenteArreter();

            return result;

        }

        /// <summary>
        /// Returns true only when every checked document is present; the co-borrower check runs
        /// only when the current tarif has a co-contractant.
        /// </summary>
        private bool PiecesIdentitesConformes()
        {
            this.Erreurs.Clear();

            // Earlier TEL_118 messages are removed first so a repeated check does not pile up
            // stale errors.
            this.ShellViewModel.GestionZoneNotificationRetireErreur(this.ReferentielRepository.Erreurs.TEL_118);

            IList<System.Threading.Tasks.Task> tasks = new List<System.Threading.Tasks.Task>();
            var tacheEmprunteur = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                if (!SignatureElectroniqueContext.PieceIdentiteEmprunteurDeposee())
                {
                    var erreur = this.FormatErreurPieceEmprunteur();
                    // List<T> is not thread-safe, and both tasks may add at once.
                    lock (this.Erreurs)
                    {
                        this.Erreurs.Add(erreur);
                    }
                    this.Model.EmprunteurPieceDeposee = false;
                }
            });
            tasks.Add(tacheEmprunteur);

            System.Threading.Tasks.Task tacheCoEmprunteur = null;
            if (SignatureElectroniqueContext.TarifEnCours.TarifBO.CoContractant != null)
            {
                tacheCoEmprunteur = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    if (!SignatureElectroniqueContext.PieceIdentiteCoEmprunteurDeposee())
                    {
                        var erreur = this.FormatErreurPieceCoEmprunteur();
                        lock (this.Erreurs)
                        {
                            this.Erreurs.Add(erreur);
                        }
                        this.Model.CoEmprunteurPieceDeposee = false;
                    }
                });
                tasks.Add(tacheCoEmprunteur);
            }

            try
            {
                // Waits for both checks; model flags are set from these worker tasks.
                System.Threading.Tasks.Task.WaitAll(tasks.ToArray());
            }
            catch (AggregateException ae)
            {
                // Each inner failure is logged, then the first one is rethrown out of this method,
                // and out of LancerSignatureElectronique, after its waiting screen stops.
                ae = ae.Flatten();
                foreach (var exception in ae.InnerExceptions)
                {
                    Logger.Error(exception.Message, exception);
                }

                foreach (var exception in ae.InnerExceptions)
                {
                    throw exception;
                }
            }

            if (this.Erreurs.Count > 0)
            {
                this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(this.Erreurs, null, null);
                return false;
            }

            // On success the notification zone gets the now-empty list.
            this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(this.Erreurs, null, null);

            return true;
        }

        /// <summary>
        /// Both URLs come from one configured template, given the server, the token and the device
        /// value as arguments 0, 1 and 2; only the server and device differ between PC and tablet.
        /// </summary>
        private void RefreshUrl(SEModeTunnelEtape3Model model)
        {
            UrlPc = string.Format(SignatureElectroniqueConfigurationSection.Instance.UrlApplicationSignatureElectronique, SignatureElectroniqueConfigurationSection.Instance.ServeurPc, model.Token, SignatureElectroniqueConfigurationSection.Instance.Pc);
            UrlTablette = string.Format(SignatureElectroniqueConfigurationSection.Instance.UrlApplicationSignatureElectronique, SignatureElectroniqueConfigurationSection.Instance.ServeurTablette, model.Token, SignatureElectroniqueConfigurationSection.Instance.Tablette);
        }

        /// <summary>
        /// No model property change triggers any work at this step.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }
    }
}
