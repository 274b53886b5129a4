/*
 * Drives the first tunnel step, where the paper bundle can be printed before moving on. Loading
 * the initial model marks step 1 as current in the shared SignatureElectroniqueContext and
 * refreshes both information zones from its current tariff. Printing goes through the context
 * under a waiting screen, records success or failure in the context's printed flag, and reports
 * failures in the shell's notification zone. Navigation only goes forward: the previous button is
 * hidden and the step always allows moving to the next one.
 */
namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel
{
    using System.Collections.Generic;
    using System.ComponentModel;

    using Caliburn.PresentationFramework.Actions;

    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.Services;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.ModeTunnel;

    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.IsImplementationOf)]
    public class SEModeTunnelEtape1ViewModel : SEModeTunnelViewModelBase<SEModeTunnelEtape1Model>
    {
        private bool _afficherDetailsInfosSE;

        private bool _liasseEstImprimee;

        /// <summary>
        /// Messages handed to the shell notification zone when printing fails. This class adds to
        /// the list but never empties it, so each failure adds one more entry.
        /// </summary>
        private readonly ICollection<string> Erreurs = new List<string>();

        public SEModeTunnelEtape1ViewModel(
                                        SignatureElectroniqueContext signatureElectroniqueContext,
                                       IReferentielRepository referentielRepository,
                                       IShellViewModel shellViewModel,
                                       ITelefiGeneralRescueProvider generalRescueProvider
                                       ) :
            base(signatureElectroniqueContext, referentielRepository, shellViewModel, generalRescueProvider)
        {
            // Step 1 opens the tunnel, so only the Suivant and Abandonner buttons are shown.
            BoutonZoneNavigationPrecedentEstVisible = false;
            BoutonZoneNavigationSuivantEstVisible = true;
            BoutonZoneNavigationAbandonnerEstVisible = true;
        }

        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        #region Public properties

        public bool AfficherDetailsInfosSE
        {
            get { return _afficherDetailsInfosSE; }
            set
            {
                _afficherDetailsInfosSE = value;
                NotifyOfPropertyChange(() => AfficherDetailsInfosSE);
            }
        }

        /// <summary>
        /// Bindable flag. ImprimerLiassePapier writes the context's LiasseEstImprimee, not this
        /// property.
        /// </summary>
        public bool LiasseEstImprimee
        {
            get { return _liasseEstImprimee; }
            set
            {
                _liasseEstImprimee = value;
                NotifyOfPropertyChange(() => LiasseEstImprimee);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Runs asynchronously with UI interaction blocked. The finally block stops the waiting
        /// screen whether printing succeeds or throws.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]

        public void ImprimerLiassePapier()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                SignatureElectroniqueContext.ImprimerLiassePapier();
                // Reached only when printing did not throw, so the context flag becomes true only
                // after a successful print. Earlier notifications are then cleared.
                SignatureElectroniqueContext.LiasseEstImprimee = true;
                ShellViewModel.GestionZoneNotificationVideErreurs();
            }
            catch (System.Exception e)
            {
                Logger.Error(m => m("Un erreur est survenue lors de l'impression de la liasse papier"), e);
                ShellViewModel.GestionZoneNotificationVideErreurs();
                Erreurs.Add("Un problème est survenu lors de l'ouverture de la liasse papier");
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(Erreurs, null, null);
                // On failure the error is logged and shown, and the context flag is reset to false
                // so the bundle counts as not printed.
                SignatureElectroniqueContext.LiasseEstImprimee = false;
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        #endregion

        #region Methods

        protected override SEModeTunnelEtape1Model GetInitialModel()
        {
            // Marks step 1 in the shared context before the zones are refreshed. The returned
            // model carries no data.
            SignatureElectroniqueContext.EtapeCourante = 1;

            RafraichirZoneInformations1(SignatureElectroniqueContext.TarifEnCours);
            RafraichirZoneInformations2(SignatureElectroniqueContext.TarifEnCours);

            return new SEModeTunnelEtape1Model();
        }

        protected override bool PeutPasserAEtapePrecedente()
        {
            return false;
        }

        protected override bool PeutPasserAEtapeSuivante()
        {
            return true;
        }

        #endregion
    }
}
