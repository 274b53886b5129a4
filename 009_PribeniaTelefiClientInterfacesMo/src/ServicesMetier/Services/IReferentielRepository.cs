/*
 * Single entry point to the client's reference data: an IRefObjectRepository that is also an
 * IInitializedObject and exposes one read-only property per reference domain. Most properties
 * return an I…Container. Four return nested repositories instead: ProduitCommercialRepository,
 * StructureFinanciereRepository, TypesEngagementRepriseRepository and TypesFinancement. Consumers
 * go from here to a container and then to an entry, for example MontageDossierModes followed by
 * EstModeAnonyme(code). The container types come from namespaces grouped by business area, such as
 * GestionTiers, GestionBien, GestionTarification, GestionTransfertDossier and MontageDossier.
 */
using Pribenia.Telefi.Client.Infrastructure.ComponentsManagement;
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

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services
{
    public interface IReferentielRepository : IRefObjectRepository, IInitializedObject
    {
        IAgenceContainer Agences { get; }

        /// <summary>
        /// IBanqueContainer declares no base interface, so its only lookup is GetBanque. GetBanque
        /// needs an ICodeBanque entry plus a branch code string, so a caller must hold a bank-code
        /// entry before it can reach a bank.
        /// </summary>
        IBanqueContainer Banques { get; }

        IBaseModeleContainer BaseModeleContainer { get; }

        /// <summary>
        /// IBICContainer declares no base interface, so callers use its own Get, GetFromCodeBanque
        /// and GetAllBanquesCourantes rather than a generic container API.
        /// </summary>
        IBICContainer BIC { get; }

        ICampagneContainer Campagnes { get; }

        ICanalContainer Canaux { get; }

        ICategorieAffaireContainer CategoriesAffaire { get; }

        ICategoriePieceContainer CategoriesPiece { get; }

        ICiviliteContainer Civilites { get; }

        ICodeAPEContainer CodesAPE { get; }

        /// <summary>
        /// Bank-code entries come from here, and GetBanque on Banques needs one of them.
        /// </summary>
        ICodeBanqueContainer CodesBanque { get; }

        IContratTravailContainer ContratTravails { get; }

        IDepreciationMarcheContainer DepreciationsMarche { get; }

        IDepreciationMarcheMarqueContainer DepreciationsMarcheMarque { get; }

        IDescriptifCampagneContainer DescriptifsCampagne { get; }

        IDeviseContainer Devises { get; }

        IEcoTaxeContainer EcoTaxes { get; }

        IEnergieContainer Energies { get; }

        IErreurContainer Erreurs { get; }

        IEtatVehiculeContainer EtatsVehicule { get; }

        IEvenementContainer Evenements { get; }

        IExceptionLA11SansEntretienContainer ExceptionsLA11SansEntretien { get; }

        IExtranetContainer Extranets { get; }

        IFicheProduitPrestationCommercialeContainer FichesProduitPrestationCommerciale { get; }

        IFormeJuridiqueContainer FormeJuridiques { get; }

        IFraisGageContainer FraisGage { get; }

        IGammeContainer Gammes { get; }

        IGarantieConstructeurContainer GarantiesConstructeur { get; }

        /// <summary>
        /// This container is IDisposable and also carries the four designated IdentificationBien
        /// entries together with their code-or-object Est… predicates.
        /// </summary>
        IIdentificationBienContainer IdentificationsBien { get; }

        ILangueContainer Langues { get; }

        ILivraisonContainer Livraisons { get; }

        IMarcheContainer Marches { get; }

        IMarqueContainer Marques { get; }

        IMarqueCommercialeContainer MarquesCommerciales { get; }

        IMarqueCommercialeRegleContainer MarquesCommercialesRegles { get; }

        IModeleContainer Modeles { get; }

        IModelesSIVContainer ModelesSIV { get; }

        /// <summary>
        /// This container is IDisposable and also carries the eight designated modes together with
        /// their code-or-object Est… predicates.
        /// </summary>
        IMontageDossierModeContainer MontageDossierModes { get; }

        IMotifQSContainer MotifsQS { get; }

        INatureBienContainer NatureBiens { get; }

        INiveauPrixContainer NiveauPrix { get; }

        IOrigineContainer Origines { get; }

        IParametreContainer ParametreContainer { get; }

        IPackPrestationsCommercialeContainer PackPrestationsCommercialeContainer { get; }

        IPaysContainer Pays { get; }

        IPeriodiciteContainer Periodicites { get; }

        IPieceContainer Pieces { get; }

        /// <summary>
        /// This is one of the four members typed as a nested repository rather than a container, so
        /// its lookup API differs from the I…Container members.
        /// </summary>
        IProduitCommercialRepository ProduitCommercialRepository { get; }

        IProduitFinancementContainer ProduitsFinancement { get; }

        IProduitFinancierContainer ProduitFinancierContainer { get; }

        IProfessionContainer Professions { get; }

        IOrigineApportContainer OrigineApport { get; }

        IProvenanceContainer ProvenanceContainer { get; }

        IQuantiemeContainer Quantiemes { get; }

        IReseauContainer Reseaux { get; }

        IRoleTiersContainer RolesTiers { get; }

        ISecteurContainer SecteursActivite { get; }

        ISegmentContainer Segments { get; }

        ISeuilTauxVRContainer SeuilTauxVR { get; }

        IServiceContainer Services { get; }

        ISituationFamilialeContainer SituationFamiliales { get; }

        ISituationImmobiliereContainer SituationImmobilieres { get; }

        ISocieteGestionContainer SocietesGestion { get; }

        ISousTypeTiersContainer SousTypesTiers { get; }

        IStatutContainer Statuts { get; }

        IStatutMandatContainer StatutsMandat { get; }

        IStatutPieceContainer StatutsPiece { get; }

        IStructureFinanciereRepository StructureFinanciereRepository { get; }

        ITauxMarcheContainer TauxMarches { get; }

        ITaxeContainer Taxes { get; }

        ITrancheAgePrestationADPContainer TranchesAgesPrestationADP { get; }

        ITypePhaseContainer TypePhases { get; }

        ITypeApplicationPrestationContainer TypesApplicationPrestation { get; }

        ITypeApprocheFinancementContainer TypesApprocheFinancement { get; }

        ITypeChargeContainer TypesCharge { get; }

        ITypeContractantContainer TypesContractant { get; }

        ITypeDecisionContainer TypesDecision { get; }

        ITypeEngagementRepriseRepository TypesEngagementRepriseRepository { get; }

        ITypeEnqueteContainer TypesEnquete { get; }

        ITypeEvementSimulationValeurRachatContainer TypesEvementSimulationValeurRachat { get; }

        ITypeFiltrePolitiquePrixContainer TypesFiltrePolitiquePrix { get; }

        /// <summary>
        /// The property name follows the container pattern, but the type is
        /// ITypeFinancementRepository.
        /// </summary>
        ITypeFinancementRepository TypesFinancement { get; }

        ITypeForcageContainer TypesForcage { get; }

        ITypeOptionAchatContainer TypesOptionAchat { get; }

        ITypeRefusContainer TypesRefus { get; }

        ITypeRelationTiersContainer TypesRelationTiers { get; }

        ITypeSansSuiteContainer TypesSansSuite { get; }

        ITypeTauxContainer TypesTaux { get; }

        ITypeTiersContainer TypesTiers { get; }

        ITypeUsageContainer TypesUsage { get; }

        IVilleContainer Villes { get; }

        IVilleRCSContainer VillesRCS { get; }

        IBeneficiaireEffectifSourceContainer BeneficiaireEffectifSource { get; }

        IBeneficiaireEffectifStatutContainer BeneficiaireEffectifStatut { get; }
    }
}
