/*
 * Configures a WCF client proxy for the IServiceTelefi contract and declares the completion events
 * that callers subscribe to for asynchronous results. The constructors differ only in where the
 * endpoint comes from. It can come from the application configuration file, from a named
 * configuration entry with its address replaced, or from a binding and address built entirely in
 * code. Each event uses either the plain AsyncCompletedEventArgs, which reports only Error,
 * Cancelled and UserState, or a dedicated args type whose name repeats the event name. Events keep
 * no record of past raises, so a handler must be attached before the completion it is meant to see
 * is signalled.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {

        /// <summary>
        /// Takes the endpoint from the client section of the application configuration, matching on
        /// the IServiceTelefi contract. This only works when configuration resolves to a single
        /// endpoint for that contract. With none, or with several and no name to choose between
        /// them, ClientBase throws InvalidOperationException here at construction rather than on
        /// the first call.
        /// </summary>
        public ServiceTelefiClient() {
        }

        /// <summary>
        /// Selects the configuration entry whose name attribute equals endpointConfigurationName,
        /// so binding, address and behaviors all come from that one entry. For example, with two
        /// client endpoints for this contract, one over HTTP and one over TCP, passing the TCP
        /// entry's name picks it and ignores the other. A name that matches no entry makes
        /// ClientBase throw InvalidOperationException.
        /// </summary>
        public ServiceTelefiClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        /// <summary>
        /// Keeps the binding and behaviors of the named configuration entry but sends calls to
        /// remoteAddress instead of the address written in configuration. The string is turned into
        /// an EndpointAddress, whose constructor parses it as a Uri, so a malformed value fails
        /// with UriFormatException during construction. This lets one configured binding be pointed
        /// at different hosts without editing the configuration file.
        /// </summary>
        public ServiceTelefiClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <summary>
        /// Makes the same substitution as the string overload, but the caller supplies a ready
        /// EndpointAddress. An endpoint identity or address headers built in code then travel with
        /// the address instead of only the bare URI.
        /// </summary>
        public ServiceTelefiClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <summary>
        /// Bypasses configuration entirely. Timeouts, message size limits and security mode come
        /// only from the Binding object, so they have to be compatible with what the service side
        /// expects or calls fail at the channel level. ClientBase rejects a null binding or address
        /// with ArgumentNullException.
        /// </summary>
        public ServiceTelefiClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Events typed with the plain AsyncCompletedEventArgs, like this one, carry no result
        /// value. A handler learns only whether the work failed (Error is non-null), whether it was
        /// cancelled (Cancelled is true), and what UserState was attached. Because nothing else is
        /// carried, Error and Cancelled are the only way such a handler can tell a failed or
        /// cancelled completion from a successful one.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SavePiecesAttenduesCompleted;

        /// <summary>
        /// Each event here is field-like. The compiler generates add and remove accessors that
        /// update a private delegate field atomically, and that field stays null until the first
        /// handler is attached. Handlers run in the order they were added. Adding the same handler
        /// twice makes it run twice, and one removal with -= takes away only its last occurrence.
        /// </summary>
        public event System.EventHandler<FindAllGestionDocReferentielCategorieCompletedEventArgs> FindAllGestionDocReferentielCategorieCompleted;

        /// <summary>
        /// When the delegate is invoked, an exception thrown by one handler stops the invocation
        /// list. Handlers added after it on the same event then do not run for that completion.
        /// </summary>
        public event System.EventHandler<FindAllGestionDocReferentielPieceCompletedEventArgs> FindAllGestionDocReferentielPieceCompleted;

        public event System.EventHandler<FindAllExtranetCompletedEventArgs> FindAllExtranetCompleted;

        public event System.EventHandler<GetServiceGestionnaireCompletedEventArgs> GetServiceGestionnaireCompleted;

        /// <summary>
        /// AuthenticateUserWithClientVersionCompleted and
        /// AuthenticateUserWithClientApplicationInformationsCompleted are separate events with
        /// separate args types. A handler attached to one never receives the other's completions,
        /// even though the names share a prefix.
        /// </summary>
        public event System.EventHandler<AuthenticateUserWithClientVersionCompletedEventArgs> AuthenticateUserWithClientVersionCompleted;

        public event System.EventHandler<AuthenticateUserWithClientApplicationInformationsCompletedEventArgs> AuthenticateUserWithClientApplicationInformationsCompleted;

        public event System.EventHandler<FindAllFraisGageCompletedEventArgs> FindAllFraisGageCompleted;

        /// <summary>
        /// CreerRenouvelerAccesClientCompleted and EnvoyerMailRelanceClientCompleted share the
        /// plain args type. One method with the signature (object, AsyncCompletedEventArgs) can
        /// therefore be attached to both, though it must be attached to each event separately.
        /// Inside that method, only UserState can show which of the two completions arrived.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CreerRenouvelerAccesClientCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EnvoyerMailRelanceClientCompleted;

        public event System.EventHandler<ObtenirJustificatifsClientCompletedEventArgs> ObtenirJustificatifsClientCompleted;

        public event System.EventHandler<DemanderArchivageCompletedEventArgs> DemanderArchivageCompleted;

        public event System.EventHandler<ValiderDemandeArchivageCompletedEventArgs> ValiderDemandeArchivageCompleted;

        public event System.EventHandler<ObtenirEmailLightCompletedEventArgs> ObtenirEmailLightCompleted;

        public event System.EventHandler<ObtenirEmailCompletedEventArgs> ObtenirEmailCompleted;

        public event System.EventHandler<NecessiteQuestionnaireSanteCompletedEventArgs> NecessiteQuestionnaireSanteCompleted;

        public event System.EventHandler<MettreAJourFlagVADEtDateLivraisonCompletedEventArgs> MettreAJourFlagVADEtDateLivraisonCompleted;

        /// <summary>
        /// Each of the eight ModeTest-prefixed events has a counterpart further down with the same
        /// name minus the prefix. The two pairs on plain AsyncCompletedEventArgs,
        /// ControlerAvantTransfertAgence and TransfertToAgenceOneWay, can share a handler method.
        /// The six typed pairs cannot, because each side has its own args type, for example
        /// ModeTestSaveTarificationCompletedEventArgs against SaveTarificationCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ModeTestControlerAvantTransfertAgenceCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ModeTestTransfertToAgenceOneWayCompleted;

        public event System.EventHandler<ModeTestLectureRetourTransfertAgenceCompletedEventArgs> ModeTestLectureRetourTransfertAgenceCompleted;

        public event System.EventHandler<ModeTestSaveTarificationCompletedEventArgs> ModeTestSaveTarificationCompleted;

        public event System.EventHandler<ModeTestFindTarificationEnCoursConcessionCompletedEventArgs> ModeTestFindTarificationEnCoursConcessionCompleted;

        public event System.EventHandler<ModeTestFindTarificationTransfereeConcessionCompletedEventArgs> ModeTestFindTarificationTransfereeConcessionCompleted;

        public event System.EventHandler<ModeTestFindTarificationEnCoursExterneMultiSiteCompletedEventArgs> ModeTestFindTarificationEnCoursExterneMultiSiteCompleted;

        public event System.EventHandler<ModeTestFindTarificationTransfereeExterneMultiSiteCompletedEventArgs> ModeTestFindTarificationTransfereeExterneMultiSiteCompleted;

        public event System.EventHandler<RechercherBienCompletedEventArgs> RechercherBienCompleted;

        public event System.EventHandler<GetInformationModeleCompletedEventArgs> GetInformationModeleCompleted;

        /// <summary>
        /// FindModeleByCritereRechercheCompleted, with singular Modele, is a different event from
        /// FindModelesByCritereRechercheCompleted, declared later with the plural and a different
        /// args type. Subscribing to the wrong one of the two receives nothing for the intended
        /// completion.
        /// </summary>
        public event System.EventHandler<FindModeleByCritereRechercheCompletedEventArgs> FindModeleByCritereRechercheCompleted;

        public event System.EventHandler<FindModelesByImmatriculationCompletedEventArgs> FindModelesByImmatriculationCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReinitialisationMotDePasseCompleted;

        public event System.EventHandler<GetVersionCompletedEventArgs> GetVersionCompleted;

        public event System.EventHandler<ControlerPiecesContractuellesCompletedEventArgs> ControlerPiecesContractuellesCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SEDebloquerPieceIdentiteCompleted;

        public event System.EventHandler<FindDepartementCompletedEventArgs> FindDepartementCompleted;

        public event System.EventHandler<FindTarifDernierMouvementDateTimesCompletedEventArgs> FindTarifDernierMouvementDateTimesCompleted;

        public event System.EventHandler<GenererAuthenticationTokenCompletedEventArgs> GenererAuthenticationTokenCompleted;

        public event System.EventHandler<InitialiserSignatureElectroniqueCompletedEventArgs> InitialiserSignatureElectroniqueCompleted;

        public event System.EventHandler<ConsoliderBeneficiaireEffectifDecisionCompletedEventArgs> ConsoliderBeneficiaireEffectifDecisionCompleted;

        /// <summary>
        /// ValiderBeneficiaireEffectifCompleted and its ByTarif variant both use the plain args
        /// type. Giving either a result payload would mean changing that event's args type and
        /// every handler signature attached to it.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ValiderBeneficiaireEffectifCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ValiderBeneficiaireEffectifByTarifCompleted;

        public event System.EventHandler<DeterminerAffectationProductionCompletedEventArgs> DeterminerAffectationProductionCompleted;

        public event System.EventHandler<CalculerAffectationProductionCompletedEventArgs> CalculerAffectationProductionCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SauvegarderLogsCalculAffectationProductionCompleted;

        public event System.EventHandler<ProlongerDateTransfertEkipAutoCompletedEventArgs> ProlongerDateTransfertEkipAutoCompleted;

        public event System.EventHandler<GetListePackPrestationCommercialeValideCompletedEventArgs> GetListePackPrestationCommercialeValideCompleted;

        public event System.EventHandler<FindAllJustificatifsEditiqueCompletedEventArgs> FindAllJustificatifsEditiqueCompleted;

        public event System.EventHandler<FindJustificatifsAccordAgenceCompletedEventArgs> FindJustificatifsAccordAgenceCompleted;

        public event System.EventHandler<FindPolitiquePrixConcessionCompletedEventArgs> FindPolitiquePrixConcessionCompleted;

        public event System.EventHandler<FindPolitiquePrixStandardPromoNationaleCompletedEventArgs> FindPolitiquePrixStandardPromoNationaleCompleted;

        public event System.EventHandler<FindPolitiquePrixPromoLocaleConventionCommercialeCompletedEventArgs> FindPolitiquePrixPromoLocaleConventionCommercialeCompleted;

        public event System.EventHandler<FindPolitiquePrestationConcessionCompletedEventArgs> FindPolitiquePrestationConcessionCompleted;

        public event System.EventHandler<FindPolitiquePrestationStandardPromoNationaleCompletedEventArgs> FindPolitiquePrestationStandardPromoNationaleCompleted;

        public event System.EventHandler<FindPolitiquePrestationPromoLocaleConventionCommercialeCompletedEventArgs> FindPolitiquePrestationPromoLocaleConventionCommercialeCompleted;

        public event System.EventHandler<FindAllCodesApporteursLA11SansEntretienCompletedEventArgs> FindAllCodesApporteursLA11SansEntretienCompleted;

        public event System.EventHandler<GetListVendeursEKIPByCodeConcessionCompletedEventArgs> GetListVendeursEKIPByCodeConcessionCompleted;

        public event System.EventHandler<FindAgentsSGCompletedEventArgs> FindAgentsSGCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeletePolitiquePrestationByCodeCompleted;

        public event System.EventHandler<FindNotesProjetByIdTarifCompletedEventArgs> FindNotesProjetByIdTarifCompleted;

        public event System.EventHandler<SaveNoteCompletedEventArgs> SaveNoteCompleted;

        public event System.EventHandler<FindTarificationEnEtudeTransfertAutomatiquePrevuCompletedEventArgs> FindTarificationEnEtudeTransfertAutomatiquePrevuCompleted;

        public event System.EventHandler<FindTarificationEnEtudeAcceptationDRISCompletedEventArgs> FindTarificationEnEtudeAcceptationDRISCompleted;

        public event System.EventHandler<DemandeControleDonneesBancairesCompletedEventArgs> DemandeControleDonneesBancairesCompleted;

        public event System.EventHandler<ObtenirBicDepuisIbanCompletedEventArgs> ObtenirBicDepuisIbanCompleted;

        /// <summary>
        /// AfficherSyntheseCompleted and its AvecNumeroAffaireEkipCompensee variant use different
        /// args types. Code that consumes one payload cannot be reused unchanged for the other.
        /// </summary>
        public event System.EventHandler<AfficherSyntheseCompletedEventArgs> AfficherSyntheseCompleted;

        public event System.EventHandler<AfficherSyntheseAvecNumeroAffaireEkipCompenseeCompletedEventArgs> AfficherSyntheseAvecNumeroAffaireEkipCompenseeCompleted;

        public event System.EventHandler<LecturePrecoCompleteCompletedEventArgs> LecturePrecoCompleteCompleted;

        public event System.EventHandler<GetListEnqueteCompletedEventArgs> GetListEnqueteCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AjouterEnqueteCompleted;

        public event System.EventHandler<GetListDecisionCompletedEventArgs> GetListDecisionCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AjouterDecisionCompleted;

        public event System.EventHandler<GetCodificationDecisionCompletedEventArgs> GetCodificationDecisionCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> InitFichierExcelRisqueCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReveilCompleted;

        public event System.EventHandler<BddEstEnModeHdCompletedEventArgs> BddEstEnModeHdCompleted;

        public event System.EventHandler<GetListVendeursByCodeConcessionCompletedEventArgs> GetListVendeursByCodeConcessionCompleted;

        public event System.EventHandler<SaveVendeurCompletedEventArgs> SaveVendeurCompleted;

        public event System.EventHandler<RadierVendeurCompletedEventArgs> RadierVendeurCompleted;

        public event System.EventHandler<GetProjetByIdCompletedEventArgs> GetProjetByIdCompleted;

        public event System.EventHandler<FindAllReglesGestionCiblageCompletedEventArgs> FindAllReglesGestionCiblageCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateRegleGestionCiblageCompleted;

        public event System.EventHandler<FindAllStatutHistoByIdTarifCompletedEventArgs> FindAllStatutHistoByIdTarifCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AnticiperPrecoAffaireCompleted;

        public event System.EventHandler<IntegrerAffaireCompletedEventArgs> IntegrerAffaireCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> InvaliderSECompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ValiderIntegrationCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AnnulerDernierMandatCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SignerMandatCompleted;

        public event System.EventHandler<FindBicCompletedEventArgs> FindBicCompleted;

        public event System.EventHandler<FindAllBanquesCourantesCompletedEventArgs> FindAllBanquesCourantesCompleted;

        public event System.EventHandler<FindBicFromCodeBanqueCompletedEventArgs> FindBicFromCodeBanqueCompleted;

        public event System.EventHandler<SaveInformationsBancairesCompletedEventArgs> SaveInformationsBancairesCompleted;

        public event System.EventHandler<TarificationEnCoursDeModifCompletedEventArgs> TarificationEnCoursDeModifCompleted;

        public event System.EventHandler<ExisteSignatureTermineeCompletedEventArgs> ExisteSignatureTermineeCompleted;

        public event System.EventHandler<SignatureEnCoursEstTermineeCompletedEventArgs> SignatureEnCoursEstTermineeCompleted;

        public event System.EventHandler<PieceIdentiteRequiseCompletedEventArgs> PieceIdentiteRequiseCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EnregistrerPieceIdentiteCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EnregistreSupportDurableCompleted;

        public event System.EventHandler<GetOffreElectroniquePapierCompletedEventArgs> GetOffreElectroniquePapierCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EnvoiMailAccesSignatureElectroniqueCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EnvoiMailAccesSignatureElectroniqueADistanceCompleted;

        public event System.EventHandler<ObtenirUrlVivaContactCompletedEventArgs> ObtenirUrlVivaContactCompleted;

        public event System.EventHandler<GetDossierDematTelefiCompletedEventArgs> GetDossierDematTelefiCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AssureAccessAffairePourVivaContactCompleted;

        public event System.EventHandler<AssureAccessAffairePourThereforeCompletedEventArgs> AssureAccessAffairePourThereforeCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AssureAccessAffairePourOffreElectroniqueCompleted;

        public event System.EventHandler<InversionManuelleFlagAffaireDematerialiseeCompletedEventArgs> InversionManuelleFlagAffaireDematerialiseeCompleted;

        public event System.EventHandler<EnvoiEmailNotificationApporteurCompletedEventArgs> EnvoiEmailNotificationApporteurCompleted;

        public event System.EventHandler<GetGestionDocCategoriesCompletedEventArgs> GetGestionDocCategoriesCompleted;

        public event System.EventHandler<SavePieceAttendueCompletedEventArgs> SavePieceAttendueCompleted;

        /// <summary>
        /// TransfertToAgenceOneWayCompleted carries only the plain args, whereas
        /// TransfertToAgenceCompleted, declared near the end of the list, has its own args type. A
        /// handler written for the latter's result cannot be attached here.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> TransfertToAgenceOneWayCompleted;

        public event System.EventHandler<LectureRetourTransfertAgenceCompletedEventArgs> LectureRetourTransfertAgenceCompleted;

        public event System.EventHandler<TransfertToEkipCompletedEventArgs> TransfertToEkipCompleted;

        /// <summary>
        /// From here through ModifierGestionnaireListCompleted, eight consecutive events all use
        /// the plain args type. The single-item and List variants of each Modifier event therefore
        /// report only error, cancellation and UserState, and they can share one handler signature.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ModifierAgenceProductionCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ModifierAgenceProductionListCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ModifierServiceGestionCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ModifierGestionnaireCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ModifierCommentaireAgenceCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ModifierRenouvelantPremiumCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ModifierServiceGestionListCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ModifierGestionnaireListCompleted;

        /// <summary>
        /// EstimerEngagementReprise and its Prevar variant have distinct args types, so their
        /// handlers are not interchangeable.
        /// </summary>
        public event System.EventHandler<EstimerEngagementRepriseCompletedEventArgs> EstimerEngagementRepriseCompleted;

        public event System.EventHandler<EstimerEngagementReprisePrevarCompletedEventArgs> EstimerEngagementReprisePrevarCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EnvoyerDevisCompleted;

        public event System.EventHandler<GetCotationCompletedEventArgs> GetCotationCompleted;

        public event System.EventHandler<FindAllStatutCompletedEventArgs> FindAllStatutCompleted;

        public event System.EventHandler<FindAllStatutMandatCompletedEventArgs> FindAllStatutMandatCompleted;

        public event System.EventHandler<FindAllEvenementCompletedEventArgs> FindAllEvenementCompleted;

        public event System.EventHandler<FindAllEvenementHistoCompletedEventArgs> FindAllEvenementHistoCompleted;

        public event System.EventHandler<AjouterEvenementHistoCompletedEventArgs> AjouterEvenementHistoCompleted;

        public event System.EventHandler<AjouterEvenementHistoListeCompletedEventArgs> AjouterEvenementHistoListeCompleted;

        /// <summary>
        /// DeleteEvenementHistoCompleted and EnvoyerNotificationEvenementCompleted use the plain
        /// args. This differs from the two Ajouter events just above, which each have their own
        /// type, including a separate one for the Liste variant.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteEvenementHistoCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EnvoyerNotificationEvenementCompleted;

        /// <summary>
        /// The four EditerDevis events (plain, Direct, AvecDureeValiditee and
        /// DirectAvecDureeValiditee) each have their own args type. Subscribing to one of them
        /// receives nothing from the other three.
        /// </summary>
        public event System.EventHandler<EditerDevisCompletedEventArgs> EditerDevisCompleted;

        public event System.EventHandler<EditerDevisDirectCompletedEventArgs> EditerDevisDirectCompleted;

        public event System.EventHandler<EditerDevisAvecDureeValiditeeCompletedEventArgs> EditerDevisAvecDureeValiditeeCompleted;

        public event System.EventHandler<EditerDevisDirectAvecDureeValiditeeCompletedEventArgs> EditerDevisDirectAvecDureeValiditeeCompleted;

        public event System.EventHandler<EditerAccordFinancementAgenceCompletedEventArgs> EditerAccordFinancementAgenceCompleted;

        public event System.EventHandler<EditerBonDeCommandeCompletedEventArgs> EditerBonDeCommandeCompleted;

        /// <summary>
        /// EditerAccordFinancementAgenceMultiDiffusionCompleted is the only Editer event that uses
        /// the plain args type. Unlike its neighbours, it delivers nothing to handlers beyond
        /// Error, Cancelled and UserState.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EditerAccordFinancementAgenceMultiDiffusionCompleted;

        public event System.EventHandler<EditerAccordFinancementConcessionCompletedEventArgs> EditerAccordFinancementConcessionCompleted;

        public event System.EventHandler<EditerFicheDecisionCompletedEventArgs> EditerFicheDecisionCompleted;

        public event System.EventHandler<EditerPortePrixCompletedEventArgs> EditerPortePrixCompleted;

        public event System.EventHandler<EditerPortePrixDirectCompletedEventArgs> EditerPortePrixDirectCompleted;

        public event System.EventHandler<EditerPortePrix0ClicDirectCompletedEventArgs> EditerPortePrix0ClicDirectCompleted;

        public event System.EventHandler<EditerDocumentsContractuelsByNumeroAffaireCompletedEventArgs> EditerDocumentsContractuelsByNumeroAffaireCompleted;

        public event System.EventHandler<EditerDocumentsContractuelsByIdTarifCompletedEventArgs> EditerDocumentsContractuelsByIdTarifCompleted;

        public event System.EventHandler<EditerDocumentsContractuelsRectoVersoByNumeroAffaireCompletedEventArgs> EditerDocumentsContractuelsRectoVersoByNumeroAffaireCompleted;

        public event System.EventHandler<EditerDocumentsContractuelsRectoVersoByTarificationCompletedEventArgs> EditerDocumentsContractuelsRectoVersoByTarificationCompleted;

        public event System.EventHandler<EditerLiasseLivraisonCompletedEventArgs> EditerLiasseLivraisonCompleted;

        public event System.EventHandler<EditerMentionsLegalesCompletedEventArgs> EditerMentionsLegalesCompleted;

        public event System.EventHandler<EditerPiecesAFournirCompletedEventArgs> EditerPiecesAFournirCompleted;

        public event System.EventHandler<EditerDevisPFPCompletedEventArgs> EditerDevisPFPCompleted;

        public event System.EventHandler<EditerMandatCompletedEventArgs> EditerMandatCompleted;

        public event System.EventHandler<EditerFicheControleCompletedEventArgs> EditerFicheControleCompleted;

        public event System.EventHandler<GetErreurCompletedEventArgs> GetErreurCompleted;

        public event System.EventHandler<ChangePasswordCompletedEventArgs> ChangePasswordCompleted;

        public event System.EventHandler<ResetPasswordCompletedEventArgs> ResetPasswordCompleted;

        public event System.EventHandler<GetQuestionCompletedEventArgs> GetQuestionCompleted;

        public event System.EventHandler<ChangePasswordQuestionAndAnswerCompletedEventArgs> ChangePasswordQuestionAndAnswerCompleted;

        public event System.EventHandler<FindAllMessageCompletedEventArgs> FindAllMessageCompleted;

        public event System.EventHandler<GetDocumentsPribeniaTelechargeableCompletedEventArgs> GetDocumentsPribeniaTelechargeableCompleted;

        public event System.EventHandler<FindAllMessageAvantLoginCompletedEventArgs> FindAllMessageAvantLoginCompleted;

        public event System.EventHandler<GetUserCompletedEventArgs> GetUserCompleted;

        public event System.EventHandler<GetPolitiquePrixCompletedEventArgs> GetPolitiquePrixCompleted;

        public event System.EventHandler<FindAllTauxReferenceMarcheCompletedEventArgs> FindAllTauxReferenceMarcheCompleted;

        public event System.EventHandler<FindPolitiquePrixByMarcheCompletedEventArgs> FindPolitiquePrixByMarcheCompleted;

        public event System.EventHandler<FindPolitiquePrixByMarcheTiersCompletedEventArgs> FindPolitiquePrixByMarcheTiersCompleted;

        public event System.EventHandler<FindPolitiquePrestationByMarcheCompletedEventArgs> FindPolitiquePrestationByMarcheCompleted;

        public event System.EventHandler<FindPolitiquePrestationByMarcheTiersCompletedEventArgs> FindPolitiquePrestationByMarcheTiersCompleted;

        public event System.EventHandler<GetPolitiquePrestationCompletedEventArgs> GetPolitiquePrestationCompleted;

        public event System.EventHandler<GetUrlFicheProduitFinancementCompletedEventArgs> GetUrlFicheProduitFinancementCompleted;

        public event System.EventHandler<GetUrlFicheProduitPrestationCommercialeCompletedEventArgs> GetUrlFicheProduitPrestationCommercialeCompleted;

        public event System.EventHandler<GetUrlFicheProduitEcotaxeCompletedEventArgs> GetUrlFicheProduitEcotaxeCompleted;

        public event System.EventHandler<FindMarquesByCritereRechercheCompletedEventArgs> FindMarquesByCritereRechercheCompleted;

        public event System.EventHandler<FindModelesByMarqueGammeCompletedEventArgs> FindModelesByMarqueGammeCompleted;

        /// <summary>
        /// The WithModeleNonTrouve events pair with the same-named events without that suffix,
        /// FindModelesByMarqueGamme and FindModelesByCritereRecherche, and each side has a distinct
        /// args type.
        /// </summary>
        public event System.EventHandler<FindModelesByMarqueGammeWithModeleNonTrouveCompletedEventArgs> FindModelesByMarqueGammeWithModeleNonTrouveCompleted;

        public event System.EventHandler<FindGammesByCritereRechercheCompletedEventArgs> FindGammesByCritereRechercheCompleted;

        public event System.EventHandler<FindModelesByCritereRechercheCompletedEventArgs> FindModelesByCritereRechercheCompleted;

        public event System.EventHandler<FindModelesByCritereRechercheWithModeleNonTrouveCompletedEventArgs> FindModelesByCritereRechercheWithModeleNonTrouveCompleted;

        public event System.EventHandler<FindPolitiquePrixPrestationModeleByCritereRechercheCompletedEventArgs> FindPolitiquePrixPrestationModeleByCritereRechercheCompleted;

        public event System.EventHandler<FindAllNatureCompletedEventArgs> FindAllNatureCompleted;

        public event System.EventHandler<GetGarantieConstructeurCompletedEventArgs> GetGarantieConstructeurCompleted;

        public event System.EventHandler<GetModeleCompletedEventArgs> GetModeleCompleted;

        public event System.EventHandler<GetModeleEnrichiCompletedEventArgs> GetModeleEnrichiCompleted;

        public event System.EventHandler<FindAllEnergieCompletedEventArgs> FindAllEnergieCompleted;

        public event System.EventHandler<FindAllTypeUsageBienCompletedEventArgs> FindAllTypeUsageBienCompleted;

        public event System.EventHandler<FindAllEtatBienCompletedEventArgs> FindAllEtatBienCompleted;

        public event System.EventHandler<FindNatureByMarcheCompletedEventArgs> FindNatureByMarcheCompleted;

        public event System.EventHandler<FindAllEcoTaxeCompletedEventArgs> FindAllEcoTaxeCompleted;

        public event System.EventHandler<FindEcotaxeByCritereRechercheCompletedEventArgs> FindEcotaxeByCritereRechercheCompleted;

        public event System.EventHandler<FindPrimeCasseCompletedEventArgs> FindPrimeCasseCompleted;

        public event System.EventHandler<FindAllTypeFinancementCompletedEventArgs> FindAllTypeFinancementCompleted;

        public event System.EventHandler<FindAllTaxeCompletedEventArgs> FindAllTaxeCompleted;

        public event System.EventHandler<FindAllProduitCommercialCompletedEventArgs> FindAllProduitCommercialCompleted;

        public event System.EventHandler<FindAllProduitFinancierCompletedEventArgs> FindAllProduitFinancierCompleted;

        public event System.EventHandler<FindAllProduitFinancementCompletedEventArgs> FindAllProduitFinancementCompleted;

        public event System.EventHandler<FindAllTypeTarificationCompletedEventArgs> FindAllTypeTarificationCompleted;

        public event System.EventHandler<FindAllOrigineApportCompletedEventArgs> FindAllOrigineApportCompleted;

        public event System.EventHandler<FindAllTypeStructureCompletedEventArgs> FindAllTypeStructureCompleted;

        /// <summary>
        /// The tarification search events come in families distinguished by suffixes: Siren and
        /// Paginee variants, plus combinations such as PagineeSiren, each with its own args type. A
        /// handler subscribed to an unpaged event receives nothing from its Paginee counterpart.
        /// Moving code to a paged form therefore means moving the subscription to the matching
        /// event as well.
        /// </summary>
        public event System.EventHandler<FindTarificationEnCoursAgenceCompletedEventArgs> FindTarificationEnCoursAgenceCompleted;

        public event System.EventHandler<FindTarificationEnCoursAgenceSirenCompletedEventArgs> FindTarificationEnCoursAgenceSirenCompleted;

        public event System.EventHandler<FindTarificationEnCoursExterneMultiSiteCompletedEventArgs> FindTarificationEnCoursExterneMultiSiteCompleted;

        public event System.EventHandler<FindTarificationTransfereeExterneMultiSiteCompletedEventArgs> FindTarificationTransfereeExterneMultiSiteCompleted;

        public event System.EventHandler<FindTarificationAgenceCompletedEventArgs> FindTarificationAgenceCompleted;

        public event System.EventHandler<FindTarificationAgenceSirenCompletedEventArgs> FindTarificationAgenceSirenCompleted;

        public event System.EventHandler<FindTarificationEnEtudeAgenceCompletedEventArgs> FindTarificationEnEtudeAgenceCompleted;

        public event System.EventHandler<FindTarificationEnEtudeAgenceSirenCompletedEventArgs> FindTarificationEnEtudeAgenceSirenCompleted;

        public event System.EventHandler<FindTarificationEnCoursAgencePagineeCompletedEventArgs> FindTarificationEnCoursAgencePagineeCompleted;

        public event System.EventHandler<FindTarificationEnCoursAgencePagineeSirenCompletedEventArgs> FindTarificationEnCoursAgencePagineeSirenCompleted;

        public event System.EventHandler<FindTarificationEnEtudeAgencePagineeCompletedEventArgs> FindTarificationEnEtudeAgencePagineeCompleted;

        public event System.EventHandler<FindTarificationEnEtudeAgencePagineeSirenCompletedEventArgs> FindTarificationEnEtudeAgencePagineeSirenCompleted;

        public event System.EventHandler<FindTarificationEnCoursConcessionCompletedEventArgs> FindTarificationEnCoursConcessionCompleted;

        public event System.EventHandler<FindTarificationEnCoursConcessionPagineeCompletedEventArgs> FindTarificationEnCoursConcessionPagineeCompleted;

        public event System.EventHandler<FindTarificationTransfereeConcessionCompletedEventArgs> FindTarificationTransfereeConcessionCompleted;

        public event System.EventHandler<FindTarificationTransfereeConcessionPagineeCompletedEventArgs> FindTarificationTransfereeConcessionPagineeCompleted;

        public event System.EventHandler<FindTarificationTransfereeAgenceCompletedEventArgs> FindTarificationTransfereeAgenceCompleted;

        public event System.EventHandler<FindTarificationTransfereeAgencePagineeCompletedEventArgs> FindTarificationTransfereeAgencePagineeCompleted;

        public event System.EventHandler<FindTarificationEnCoursAgenceByProjetCompletedEventArgs> FindTarificationEnCoursAgenceByProjetCompleted;

        public event System.EventHandler<FindTarificationEnEtudeAgenceByProjetCompletedEventArgs> FindTarificationEnEtudeAgenceByProjetCompleted;

        public event System.EventHandler<FindTarificationByTarificationPFPCompletedEventArgs> FindTarificationByTarificationPFPCompleted;

        public event System.EventHandler<FindTarificationByListIdTarificationCompletedEventArgs> FindTarificationByListIdTarificationCompleted;

        public event System.EventHandler<FindTarificationParAnterioriteTiersGestionnaireCompletedEventArgs> FindTarificationParAnterioriteTiersGestionnaireCompleted;

        public event System.EventHandler<FindUsersCompletedEventArgs> FindUsersCompleted;

        public event System.EventHandler<GetTarificationCompletedEventArgs> GetTarificationCompleted;

        public event System.EventHandler<GetAffaireCompletedEventArgs> GetAffaireCompleted;

        public event System.EventHandler<GetTarifBOWrapperCompletedEventArgs> GetTarifBOWrapperCompleted;

        /// <summary>
        /// PasserSansSuiteTarificationCompleted and DemanderPasserSansSuiteTarificationCompleted
        /// are distinct events with distinct args types, so a handler attached to one does not
        /// observe the other.
        /// </summary>
        public event System.EventHandler<PasserSansSuiteTarificationCompletedEventArgs> PasserSansSuiteTarificationCompleted;

        public event System.EventHandler<DemanderPasserSansSuiteTarificationCompletedEventArgs> DemanderPasserSansSuiteTarificationCompleted;

        public event System.EventHandler<ReactiverTarificationCompletedEventArgs> ReactiverTarificationCompleted;

        public event System.EventHandler<GetActionsPossiblesCompletedEventArgs> GetActionsPossiblesCompleted;

        public event System.EventHandler<DuplicateTarificationCompletedEventArgs> DuplicateTarificationCompleted;

        /// <summary>
        /// SaveTarificationCompleted delivers a typed payload, while
        /// SaveAndCompleteTarificationWithNumAffaireCompleted and DeleteTarificationCompleted just
        /// below use the plain args. Only the first of the three gives its handlers a result beyond
        /// Error, Cancelled and UserState.
        /// </summary>
        public event System.EventHandler<SaveTarificationCompletedEventArgs> SaveTarificationCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveAndCompleteTarificationWithNumAffaireCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteTarificationCompleted;

        public event System.EventHandler<ListeEncoursTiersCompletedEventArgs> ListeEncoursTiersCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ControlerAvantTransfertAgenceCompleted;

        public event System.EventHandler<TransfertToAgenceCompletedEventArgs> TransfertToAgenceCompleted;

        public event System.EventHandler<GetDatesMajReferentielsCompletedEventArgs> GetDatesMajReferentielsCompleted;

        /// <summary>
        /// Every event holds strong references to its handlers' target objects, so a subscriber
        /// stays reachable for as long as this client instance is. Detaching with -= once a
        /// completion has been handled keeps short-lived subscribers from living on. It also stops
        /// them from running again if the same event fires for a later call.
        /// </summary>
        public event System.EventHandler<FindAllParametreCompletedEventArgs> FindAllParametreCompleted;
    }
}
