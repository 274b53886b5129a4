using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.ExtranetsApporteurs;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionOutilsAideVente;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using InversionOfControl = Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using IServiceLocator = Pribenia.Telefi.Client.Infrastructure.ServiceLocation.IServiceLocator;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    #region ReferentielRepository

    /// <summary>
    /// Fournit les conteneurs de données métiers référentiels.
    /// </summary>
    [InversionOfControl.InversionOfControlComponentAttribute(InversionOfControl.ComponentLifeCycle.Singleton, InversionOfControl.ComponentServiceType.SelfService, typeof(IReferentielRepository))]
    public class ReferentielRepository : RefObjectRepositoryBase, IReferentielRepository
    {
        #region Constructeurs

        /// <summary>
        /// Instancie le repository des objets applicatifs métiers de référentiels.
        /// </summary>
        /// <param name="serviceLocator">Service de localisation.</param>
        public ReferentielRepository(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        #endregion Constructeurs

        #region Proprietes

        #region IReferentielRepository Membres

        /// <summary>
        /// Récupère le conteneur des Agence.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IAgenceContainer Agences { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Banque.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IBanqueContainer Banques { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des BaseModele.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IBaseModeleContainer BaseModeleContainer { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des BIC.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IBICContainer BIC { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Campagne.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ICampagneContainer Campagnes { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Canal.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ICanalContainer Canaux { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des CategorieAffaire.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ICategorieAffaireContainer CategoriesAffaire { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des CategoriePiece.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ICategoriePieceContainer CategoriesPiece { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Civilité.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ICiviliteContainer Civilites { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des CodeAPE.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ICodeAPEContainer CodesAPE { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des CodeBanque.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ICodeBanqueContainer CodesBanque { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des ContratTravail.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IContratTravailContainer ContratTravails { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des DepreciationMarche.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IDepreciationMarcheContainer DepreciationsMarche { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des DepreciationMarcheMarque.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IDepreciationMarcheMarqueContainer DepreciationsMarcheMarque { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des DescriptifCampagne.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IDescriptifCampagneContainer DescriptifsCampagne { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Devise.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IDeviseContainer Devises { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des EcoTaxe.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IEcoTaxeContainer EcoTaxes { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Energie.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IEnergieContainer Energies { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Erreur.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IErreurContainer Erreurs { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des EtatsVehicule.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IEtatVehiculeContainer EtatsVehicule { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des OrigineApport.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IOrigineApportContainer OrigineApport { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Evenements.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IEvenementContainer Evenements { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des ExceptionLA11SansEntretien.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IExceptionLA11SansEntretienContainer ExceptionsLA11SansEntretien { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Extranets.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IExtranetContainer Extranets { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des FichesProduitPrestationCommerciale.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IFicheProduitPrestationCommercialeContainer FichesProduitPrestationCommerciale { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des FormeJuridique.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IFormeJuridiqueContainer FormeJuridiques { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des FraisGage.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IFraisGageContainer FraisGage { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Gammes.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IGammeContainer Gammes { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des GarantieConstructeur.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IGarantieConstructeurContainer GarantiesConstructeur { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des IdentificationBien.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IIdentificationBienContainer IdentificationsBien { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Langue.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ILangueContainer Langues { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Livraison.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ILivraisonContainer Livraisons { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Marche.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IMarcheContainer Marches { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Marque.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IMarqueContainer Marques { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des MarqueCommerciale.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IMarqueCommercialeContainer MarquesCommerciales { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des MarqueCommercialeRegle.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IMarqueCommercialeRegleContainer MarquesCommercialesRegles { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Modele.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IModeleContainer Modeles { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des ModelesSIV.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IModelesSIVContainer ModelesSIV { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des MontageDossierMode.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IMontageDossierModeContainer MontageDossierModes { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des MotifQS.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IMotifQSContainer MotifsQS { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des NatureBien.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public INatureBienContainer NatureBiens { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des NiveauPrix.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public INiveauPrixContainer NiveauPrix { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Origine.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IOrigineContainer Origines { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Parametre.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IParametreContainer ParametreContainer { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des PackPrestationsCommercialeContainer.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IPackPrestationsCommercialeContainer PackPrestationsCommercialeContainer { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Pays.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IPaysContainer Pays { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Periodicite.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IPeriodiciteContainer Periodicites { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Piece.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IPieceContainer Pieces { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des ProduitCommercialRepository.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IProduitCommercialRepository ProduitCommercialRepository { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des ProduitsFinancement.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IProduitFinancementContainer ProduitsFinancement { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des ProduitFinancierContainer.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IProduitFinancierContainer ProduitFinancierContainer { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Profession.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IProfessionContainer Professions { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Provenance.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IProvenanceContainer ProvenanceContainer { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Quantieme.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IQuantiemeContainer Quantiemes { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Reseau.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IReseauContainer Reseaux { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des RoleTiers.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IRoleTiersContainer RolesTiers { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des SecteurActivite.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ISecteurContainer SecteursActivite { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Segment.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ISegmentContainer Segments { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des SeuilTauxVR.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ISeuilTauxVRContainer SeuilTauxVR { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Service.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IServiceContainer Services { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des SituationFamilialeContainer.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ISituationFamilialeContainer SituationFamiliales { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des SituationImmobiliere.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ISituationImmobiliereContainer SituationImmobilieres { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des SocieteGestion.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ISocieteGestionContainer SocietesGestion { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des SousTypeTiers.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ISousTypeTiersContainer SousTypesTiers { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Statut.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IStatutContainer Statuts { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des StatutMandat.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IStatutMandatContainer StatutsMandat { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des StatutsPiece.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IStatutPieceContainer StatutsPiece { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des StructureFinanciereRepository.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IStructureFinanciereRepository StructureFinanciereRepository { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TauxMarche.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITauxMarcheContainer TauxMarches { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Taxe.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITaxeContainer Taxes { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TrancheAgePrestationADP.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITrancheAgePrestationADPContainer TranchesAgesPrestationADP { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypePhase.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypePhaseContainer TypePhases { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeApplicationPrestation.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeApplicationPrestationContainer TypesApplicationPrestation { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeApprocheFinancement.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeApprocheFinancementContainer TypesApprocheFinancement { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeCharge.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeChargeContainer TypesCharge { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeContractant.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeContractantContainer TypesContractant { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeDecision.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeDecisionContainer TypesDecision { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeEngagementRepriseRepository.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeEngagementRepriseRepository TypesEngagementRepriseRepository { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeEnquete.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeEnqueteContainer TypesEnquete { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeEvementSimulationValeurRachat.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeEvementSimulationValeurRachatContainer TypesEvementSimulationValeurRachat { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeFiltrePolitiquePrix.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeFiltrePolitiquePrixContainer TypesFiltrePolitiquePrix { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeFinancement.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeFinancementRepository TypesFinancement { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeForcage.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeForcageContainer TypesForcage { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeOptionAchat.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeOptionAchatContainer TypesOptionAchat { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeRefus.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeRefusContainer TypesRefus { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeRelationTiersContainer.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeRelationTiersContainer TypesRelationTiers { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeSansSuiteContainer.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeSansSuiteContainer TypesSansSuite { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeTaux.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeTauxContainer TypesTaux { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeTiers.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeTiersContainer TypesTiers { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des TypeUsage.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public ITypeUsageContainer TypesUsage { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des Ville.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IVilleContainer Villes { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des VilleRCS.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IVilleRCSContainer VillesRCS { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des BeneficiaireEffectifSource.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IBeneficiaireEffectifSourceContainer BeneficiaireEffectifSource { get; protected set; }

        /// <summary>
        /// Récupère le conteneur des BeneficiaireEffectifStatut.
        /// </summary>
        [RefObjectContainerMarkerAttribute()]
        public IBeneficiaireEffectifStatutContainer BeneficiaireEffectifStatut { get; protected set; }

        #endregion IReferentielRepository Membres

        #endregion Proprietes
    }

    #endregion ReferentielRepository
}
