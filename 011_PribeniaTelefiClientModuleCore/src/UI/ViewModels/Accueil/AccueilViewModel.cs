/*
 * Builds the initial home-screen model for the case where AccueilHostViewModel does not pick the
 * channel-mode variant, and opens a fixed web portal on demand. GetInitialModel fills the four
 * per-mode sub-models through base-class helpers. It then chooses the current file-building mode
 * and the rosace state from the global context and decides whether the news item shows. Finally it
 * hands the model to the message and recto/verso helpers and passes null to both shell information
 * zones before returning it.
 */
namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil
{
    using Pribenia.Telefi.Bo.ReseauCommercial;
    using Pribenia.Telefi.Client.Infrastructure.Common;
    using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Caliburn.PresentationFramework;
    using Caliburn.PresentationFramework.Actions;
    using Pribenia.Telefi.Client.Module.Core.Services;
    using Pribenia.Telefi.Client.Module.Core.UI.Models.Accueil;
    using System;
    using System.Diagnostics;
    using System.Reflection;

    /// <summary>Modèle de vue de l'accueil</summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.NonSingleton)]
    public class AccueilViewModel : AccueilViewModelBase<AccueilModel>
    {
        /// <summary>Initializes a new instance of the <see cref="AccueilViewModel" /> class</summary>
        /// <param name="serviceLocator">Localisateur de services</param>
        /// <param name="generalRescueProvider">Fournisseur de la gestion de rescue globale</param>
        /// <param name="telefiGlobalContext">Le contexte global de l'application</param>
        /// <param name="serviceMetierTelefi">Services métier Telefi</param>
        /// <param name="referentielRepository">Le fournisseur du référentiel</param>
        /// <param name="shellViewModel">Modèle de vue de l'interface utilisateur</param>
        /// <param name="applicationDateTime">Le service de la classe horloge interne (Heure système et GMT)</param>
        /// <param name="montageDossierContext">Montage d'un dossier contexte</param>
        /// <param name="gestionnaireRechercheBien">Gestionnaire du recherche bien</param>
        /// <param name="messageAccueilService">Le service des messages de l'accueil</param>
        public AccueilViewModel(IServiceLocator serviceLocator,
            ITelefiGeneralRescueProvider generalRescueProvider,
            ITelefiGlobalContext telefiGlobalContext,
            IServiceMetierTelefi serviceMetierTelefi,
            IReferentielRepository referentielRepository,
            IShellViewModel shellViewModel,
            IApplicationDateTime applicationDateTime,
            IMontageDossierContext montageDossierContext,
            IGestionnaireRechercheBien gestionnaireRechercheBien,
            MessageAccueilService messageAccueilService)
            : base (
                serviceLocator, 
                generalRescueProvider, 
                telefiGlobalContext, 
                serviceMetierTelefi, 
                referentielRepository, 
                shellViewModel, 
                applicationDateTime, 
                montageDossierContext, 
                gestionnaireRechercheBien,
                messageAccueilService)
        {
        }

        [AsyncAction(BlockInteraction = true)]
        public void OuvrirUrl()
        {
            BrowserInfo browserInfo = Browsers.Default;
            string strUrl = @"https://portail-financement.example/";
            // With no known browser executable, the address alone is given to Process.Start, so
            // the operating system opens it with its registered handler.
            if (string.IsNullOrEmpty(browserInfo.Executable))
            {
                Process.Start(strUrl);
            }
            else
            {
                // Otherwise that executable is launched with the address as its only argument.
                Process.Start(browserInfo.Executable, strUrl);
            }
        }

        /// <summary>Gets the initial model, à surcharger dans une classe dérivée</summary>
        /// <returns>Le model view course</returns>
        protected override AccueilModel GetInitialModel()
        {
            var model = new AccueilModel
            {
                MontageDossierEnModeConcession = MontageDossierEnModeConcessionGetInitialModel(),
                MontageDossierEnModePourLeCompteDe = MontageDossierEnModePourLeCompteDeGetInitialModel(),
                MontageDossierEnModePourLeCompteDUnCanalAcquisition = MontageDossierEnModePourLeCompteDUnCanalAcquisitionGetInitialModel(),
                MontageDossierEnModeAnonyme = MontageDossierEnModeAnonymeGetInitialModel()
            };

            // The && chain short-circuits left to right, so Concession is checked for null before
            // it is cast and read. A Concession that is not a TiersCGA would throw
            // InvalidCastException here. For example, a user who may use concession mode but has
            // IsActif_MontageInterdit set falls through to the next branch.
            if (TelefiGlobalContext.PeutUtiliserModeConcession && !TelefiGlobalContext.UtilisateurEnCours.IsActif_MontageInterdit && (TelefiGlobalContext.UtilisateurEnCours.Concession != null) && (((TiersCGA)TelefiGlobalContext.UtilisateurEnCours.Concession).Coordonnees != null))
            {

                // Only this branch sets the rosace active; the other two branches both leave it
                // inactive.
                model.MontageDossierModeEnCours = ReferentielRepository.MontageDossierModes.ModeConcession;
                RosaceActive = true;
                RosaceIconeMarche = model.MontageDossierEnModeConcession.Marche;
            }
            else if (TelefiGlobalContext.PeutUtiliserModePourLeCompteDe)
            {
                // A multi-site concession gets the limited "pour le compte de" mode; any other
                // context gets the free one.
                model.MontageDossierModeEnCours = TelefiGlobalContext.EstEnModeConcessionMultiSite ? ReferentielRepository.MontageDossierModes.ModePourLeCompteDeLimite : ReferentielRepository.MontageDossierModes.ModePourLeCompteDeLibre;
                RosaceActive = false;
                RosaceIconeMarche = model.MontageDossierEnModePourLeCompteDe.Marche;
            }
            else
            {
                // No mode is assigned here, so MontageDossierModeEnCours keeps whatever value the
                // AccueilModel initializer leaves.
                RosaceActive = false;
                RosaceIconeMarche = TelefiGlobalContext.MarcheEnCours;
            }

            // AUtilisateurEnCours is tested first, so the current user is read only when one
            // exists. The news shows only when three conditions hold: the user has news access,
            // the ActualiteActivation parameter is present, and it equals "OUI" with exact,
            // case-sensitive matching. A missing parameter defaults to "NON", which hides it.
            AfficheInformationNouveaute = TelefiGlobalContext.AUtilisateurEnCours && (TelefiGlobalContext.UtilisateurEnCours.IsActif_AccesActualite && string.Equals(@"OUI", ReferentielRepository.ParametreContainer.GetParametreValue<string>(ReferentielRepository.ParametreContainer.ActualiteActivation, @"NON")));

            // Both helpers take the model by ref, so they may replace the instance. They run after
            // the mode and rosace fields are set.
            AlimenteMessages(ref model);
            GerePersonnalisationRectoVerso(ref model);

            //Affectations et Gestions des zones d'informations
            ShellViewModel.GestionZoneInformations1(null);
            ShellViewModel.GestionZoneInformations2(null);

            // The returned instance is whatever the ref helpers left in model, not necessarily the
            // one built above.
            return model;
        }
    }
}
