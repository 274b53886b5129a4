namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil
{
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
    using Pribenia.Telefi.Client.Module.Core.UI.Models.Accueil;
    using Pribenia.Telefi.Client.Module.Core.Services;

    /// <summary>Model view accueil mode canal.
    /// Ce viewmodel aurait de préférence hérité de AccueilViewModel, mais il faudrait que l'instance de cette classe soit créée par le conteneur
    /// d'injection de dépendances.
    ///     Or:
    /// - la classe AccueilViewModel est déjà enregistrée dans le conteneur
    /// - la vue de cette classe est déjà mappée en tant que vue de la classe AccueilViewModel et donc pas moyen de mapper 2 vues pour la même classe
    ///   sans renommer la vue et donc devoir également modifier le viewmodel AccueilViewModel pour lui indiquer le nom de sa nouvelle vue.
    /// Du coup cette classe ne pouvant pas être utilisée par le conteneur d'injection de dépendances, elle hérite de AccueilViewModelBase qui stock le code 
    /// partagé par AccueilViewModel et AccueilModeCanalViewModel.
    /// </summary>
    [ViewModelNameCustomize(@"Accueil")]
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.NonSingleton)]
    public class AccueilModeCanalViewModel : AccueilViewModelBase<AccueilModeCanalModel>
    {
        /// <summary>Initializes a new instance of the <see cref="AccueilModeCanalViewModel" /> class</summary>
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
        public AccueilModeCanalViewModel(IServiceLocator serviceLocator, 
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

        /// <summary>Gets the initial model, à surcharger dans une classe dérivée</summary>
        /// <returns>Le model view course</returns>
        protected override AccueilModeCanalModel GetInitialModel()
        {
            // All four mode sub-models are built even though this screen uses only some of them,
            // so the model is always complete.
            var model = new AccueilModeCanalModel
            {
                MontageDossierEnModeConcession = MontageDossierEnModeConcessionGetInitialModel(),
                MontageDossierEnModePourLeCompteDe = MontageDossierEnModePourLeCompteDeGetInitialModel(),
                MontageDossierEnModePourLeCompteDUnCanalAcquisition = MontageDossierEnModePourLeCompteDUnCanalAcquisitionGetInitialModel(),
                MontageDossierEnModeAnonyme = MontageDossierEnModeAnonymeGetInitialModel()
            };

            // The rosace is never active in channel mode; only its icon market varies.
            RosaceActive = false;
            // The three acquisition-channel kinds (internal, indirect web, direct web) all take
            // the channel sub-model market; order matters only in that they win over the
            // on-behalf-of mode.
            if (TelefiGlobalContext.PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterne)
                RosaceIconeMarche = model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Marche;

            else if (TelefiGlobalContext.PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirect)
                RosaceIconeMarche = model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Marche;

            else if (TelefiGlobalContext.PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirect)
                RosaceIconeMarche = model.MontageDossierEnModePourLeCompteDUnCanalAcquisition.Marche;

            else if (TelefiGlobalContext.PeutUtiliserModePourLeCompteDe)
                RosaceIconeMarche = model.MontageDossierEnModePourLeCompteDe.Marche;

            else
                RosaceIconeMarche = TelefiGlobalContext.MarcheEnCours;

            // News is never shown on the channel home, unlike the standard home.
            AfficheInformationNouveaute = false;

            // Messages are filled before recto-verso customisation, matching the standard home
            // order.
            AlimenteMessages(ref model);
            GerePersonnalisationRectoVerso(ref model);

            //Affectations et Gestions des zones d'informations
            ShellViewModel.GestionZoneInformations1(null);
            // Both information zones are reset to empty whenever the initial model is built.
            ShellViewModel.GestionZoneInformations2(null);

            return model;
        }
    }
}
