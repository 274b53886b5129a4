/*
 * Drives the final step of the electronic-signature tunnel, where the user works with documents
 * for the current tarif through IGestionDocContext: client dematerialisation access, the delivery
 * bundle and the VivaContact tool URL, shown as a QR-code popup or opened in a browser.
 * GetInitialModel only records step 4 and lists the installed browsers; every other value comes
 * from user actions. All navigation buttons are hidden, and PeutPasserAEtapeSuivante always
 * refuses, so the tunnel ends here and the user leaves through RetourAccueil or
 * RetourPortefeuille. Calls to the document context run under the shell waiting screen, stopped in
 * finally blocks.
 */
namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Media;
	using Caliburn.PresentationFramework;
	using Caliburn.PresentationFramework.Actions;
	using Pribenia.Telefi.Bo.Tarification;
	using Pribenia.Telefi.Client.Infrastructure.Common;
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.UI.Icons;
	using Pribenia.Telefi.Client.Interfaces.Infrastructure;
	using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
	using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
	using Pribenia.Telefi.Client.Module.SignatureElectronique.Services;
	using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models;
	using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.ModeTunnel;

	#region Using

	#endregion

	[InversionOfControlComponent(ComponentLifeCycle.Session)]
    public class SEModeTunnelEtape4ViewModel : SEModeTunnelViewModelBase<SEModeTunnelEtape4Model>
    {
        private readonly IGestionDocContext GestionDocContext;

        public SEModeTunnelEtape4ViewModel(SignatureElectroniqueContext signatureElectroniqueContext, IReferentielRepository referentielRepository, IShellViewModel shellViewModel, IGestionDocContext gestionDocContext, ITelefiGeneralRescueProvider generalRescueProvider)
            : base(signatureElectroniqueContext, referentielRepository, shellViewModel, generalRescueProvider)
        {
            // Every tunnel navigation button is hidden at this final step.
            BoutonZoneNavigationPrecedentEstVisible = false;
            BoutonZoneNavigationSuivantEstVisible = false;
            BoutonZoneNavigationAbandonnerEstVisible = false;

            // Checked after the base constructor has run, so a null argument still fails
            // construction before the field is set.
            if (gestionDocContext == null)
            {
                throw new ArgumentNullException("gestionDocContext");
            }
            this.GestionDocContext = gestionDocContext;
        }

        #region methodes


        /// <summary>
        /// Lazy iterator: a null collection yields nothing, and null entries are skipped, giving
        /// one model per non-null BrowserInfo.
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
        /// AImageSource is true only when the executable's icon loaded and produced an image.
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

        [AsyncAction(BlockInteraction = true)]
        public void AfficherPopupQRCodeOutilVivaContact(string resourceKey)
        {
            ShellViewModel.PopupAfficher(resourceKey);
        }

        /// <summary>
        /// Does nothing while no model is loaded; otherwise creates or renews client access for the
        /// current tarif and posts OPV_DMTCLI01 as an information message.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void DematClientActiver()
        {
            if (Model == null)
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                var tarifIdentifiant = SignatureElectroniqueContext.TarifIdentifiantEnCours;
                GestionDocContext.CreerRenouvelerAccesClient(tarifIdentifiant);
                this.ShellViewModel.GestionZoneNotificationAjouteInformation(this.ReferentielRepository.Erreurs.OPV_DMTCLI01);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }        

        [AsyncAction(BlockInteraction = true)]
        public void OuvrirLiasseLivraison()
        {
            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                var tarifIdentifiant = SignatureElectroniqueContext.TarifIdentifiantEnCours;
                GestionDocContext.OuvrirLiasseLivraison(tarifIdentifiant);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        [AsyncAction(BlockInteraction = true)]
        public void MasquerPopupQRCodeOutilVivaContact()
        {
            ShellViewModel.PopupMasquer();
        }

        /// <summary>
        /// The loading flag is set before the call and reset in finally, so it drops back even when
        /// the call throws; the informative message comes back through the out parameter.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void ObtenirUrlOutilVivaContact()
        {
            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                Model.EstEnCoursChargementUrlOutilVivaContact = true;
                var tarifIdentifiant = SignatureElectroniqueContext.TarifIdentifiantEnCours;
                string messageInformatif;
                Model.UrlOutilVivaContact = GestionDocContext.ObtenirUrlOutilVivaContact(tarifIdentifiant, out messageInformatif);
                Model.MessageToDisplayInPopupVivaContact = messageInformatif;
            }
            finally
            {
                Model.EstEnCoursChargementUrlOutilVivaContact = false;
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Fetches the URL only when none is held yet, opens it, then fetches again, replacing the
        /// URL just used; each fetch starts and stops its own waiting screen.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void OuvrirOutilVivaContact(BrowserInfo browserInfo)
        {
            if (string.IsNullOrEmpty(Model.UrlOutilVivaContact))
            {
                this.ObtenirUrlOutilVivaContact();
            }

            GestionDocContext.OuvrirOutilVivaContact(browserInfo, Model.UrlOutilVivaContact);

            this.ObtenirUrlOutilVivaContact();
        }

        /// <summary>
        /// Same path as OuvrirOutilVivaContact, with Browsers.Default.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void OuvrirOutilVivaContactAvecNavigateurParDefaut()
        {
            OuvrirOutilVivaContact(Browsers.Default);
        }

        public void RetourAccueil()
        {
            // Leaves the tunnel by opening the home screen of the Core module.
            ShellViewModel.OpenScreen("Core", "Accueil", "Accueil");
        }

        public void RetourPortefeuille()
        {
            ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "Portefeuille01");
        }

        /// <summary>
        /// Sets the step number and the browser list only; the VivaContact URL and message stay
        /// empty until ObtenirUrlOutilVivaContact fills them.
        /// </summary>
        protected override SEModeTunnelEtape4Model GetInitialModel()
        {
            SignatureElectroniqueContext.EtapeCourante = 4;
            var model = new SEModeTunnelEtape4Model()
            {
                Navigateurs = new BindableCollection<NavigateurModel>(ToEnumerableOfNavigateurModel(Browsers.All))
            };

            return model;
        }

        protected override bool PeutPasserAEtapePrecedente()
        {
            return true;
        }

        /// <summary>
        /// Always false, so the tunnel cannot move past this step.
        /// </summary>
        protected override bool PeutPasserAEtapeSuivante()
        {
            return false;
        }

        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        #endregion
    }
}
