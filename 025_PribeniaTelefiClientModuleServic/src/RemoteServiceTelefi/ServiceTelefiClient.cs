namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServiceTelefiClient : System.ServiceModel.ClientBase<IServiceTelefi>, IServiceTelefi {
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginSavePiecesAttenduesDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndSavePiecesAttenduesDelegate;
        
        private System.Threading.SendOrPostCallback onSavePiecesAttenduesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllGestionDocReferentielCategorieDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllGestionDocReferentielCategorieDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllGestionDocReferentielCategorieCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllGestionDocReferentielPieceDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllGestionDocReferentielPieceDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllGestionDocReferentielPieceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllExtranetDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllExtranetDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllExtranetCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetServiceGestionnaireDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetServiceGestionnaireDelegate;
        
        private System.Threading.SendOrPostCallback onGetServiceGestionnaireCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginAuthenticateUserWithClientVersionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndAuthenticateUserWithClientVersionDelegate;
        
        private System.Threading.SendOrPostCallback onAuthenticateUserWithClientVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginAuthenticateUserWithClientApplicationInformationsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndAuthenticateUserWithClientApplicationInformationsDelegate;
        
        private System.Threading.SendOrPostCallback onAuthenticateUserWithClientApplicationInformationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllFraisGageDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllFraisGageDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllFraisGageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginCreerRenouvelerAccesClientDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndCreerRenouvelerAccesClientDelegate;
        
        private System.Threading.SendOrPostCallback onCreerRenouvelerAccesClientCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEnvoyerMailRelanceClientDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEnvoyerMailRelanceClientDelegate;
        
        private System.Threading.SendOrPostCallback onEnvoyerMailRelanceClientCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginObtenirJustificatifsClientDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndObtenirJustificatifsClientDelegate;
        
        private System.Threading.SendOrPostCallback onObtenirJustificatifsClientCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginDemanderArchivageDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndDemanderArchivageDelegate;
        
        private System.Threading.SendOrPostCallback onDemanderArchivageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginValiderDemandeArchivageDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndValiderDemandeArchivageDelegate;
        
        private System.Threading.SendOrPostCallback onValiderDemandeArchivageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginObtenirEmailLightDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndObtenirEmailLightDelegate;
        
        private System.Threading.SendOrPostCallback onObtenirEmailLightCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginObtenirEmailDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndObtenirEmailDelegate;
        
        private System.Threading.SendOrPostCallback onObtenirEmailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginNecessiteQuestionnaireSanteDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndNecessiteQuestionnaireSanteDelegate;
        
        private System.Threading.SendOrPostCallback onNecessiteQuestionnaireSanteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginMettreAJourFlagVADEtDateLivraisonDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndMettreAJourFlagVADEtDateLivraisonDelegate;
        
        private System.Threading.SendOrPostCallback onMettreAJourFlagVADEtDateLivraisonCompletedDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginModeTestControlerAvantTransfertAgenceDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndModeTestControlerAvantTransfertAgenceDelegate;

        private System.Threading.SendOrPostCallback onModeTestControlerAvantTransfertAgenceCompletedDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginModeTestTransfertToAgenceOneWayDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndModeTestTransfertToAgenceOneWayDelegate;

        private System.Threading.SendOrPostCallback onModeTestTransfertToAgenceOneWayCompletedDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginModeTestLectureRetourTransfertAgenceDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndModeTestLectureRetourTransfertAgenceDelegate;

        private System.Threading.SendOrPostCallback onModeTestLectureRetourTransfertAgenceCompletedDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginModeTestSaveTarificationDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndModeTestSaveTarificationDelegate;

        private System.Threading.SendOrPostCallback onModeTestSaveTarificationCompletedDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginModeTestFindTarificationEnCoursConcessionDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndModeTestFindTarificationEnCoursConcessionDelegate;

        private System.Threading.SendOrPostCallback onModeTestFindTarificationEnCoursConcessionCompletedDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginModeTestFindTarificationTransfereeConcessionDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndModeTestFindTarificationTransfereeConcessionDelegate;

        private System.Threading.SendOrPostCallback onModeTestFindTarificationTransfereeConcessionCompletedDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginModeTestFindTarificationEnCoursExterneMultiSiteDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndModeTestFindTarificationEnCoursExterneMultiSiteDelegate;

        private System.Threading.SendOrPostCallback onModeTestFindTarificationEnCoursExterneMultiSiteCompletedDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginModeTestFindTarificationTransfereeExterneMultiSiteDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndModeTestFindTarificationTransfereeExterneMultiSiteDelegate;

        private System.Threading.SendOrPostCallback onModeTestFindTarificationTransfereeExterneMultiSiteCompletedDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginRechercherBienDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndRechercherBienDelegate;
        
        private System.Threading.SendOrPostCallback onRechercherBienCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetInformationModeleDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetInformationModeleDelegate;
        
        private System.Threading.SendOrPostCallback onGetInformationModeleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindModeleByCritereRechercheDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindModeleByCritereRechercheDelegate;
        
        private System.Threading.SendOrPostCallback onFindModeleByCritereRechercheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindModelesByImmatriculationDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindModelesByImmatriculationDelegate;
        
        private System.Threading.SendOrPostCallback onFindModelesByImmatriculationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginReinitialisationMotDePasseDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndReinitialisationMotDePasseDelegate;

        private System.Threading.SendOrPostCallback onReinitialisationMotDePasseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetVersionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginControlerPiecesContractuellesDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndControlerPiecesContractuellesDelegate;
        
        private System.Threading.SendOrPostCallback onControlerPiecesContractuellesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginSEDebloquerPieceIdentiteDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndSEDebloquerPieceIdentiteDelegate;
        
        private System.Threading.SendOrPostCallback onSEDebloquerPieceIdentiteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindDepartementDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindDepartementDelegate;
        
        private System.Threading.SendOrPostCallback onFindDepartementCompletedDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarifDernierMouvementDateTimesDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarifDernierMouvementDateTimesDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarifDernierMouvementDateTimesCompletedDelegate;


        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGenererAuthenticationTokenDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGenererAuthenticationTokenDelegate;
        
        private System.Threading.SendOrPostCallback onGenererAuthenticationTokenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginInitialiserSignatureElectroniqueDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndInitialiserSignatureElectroniqueDelegate;
        
        private System.Threading.SendOrPostCallback onInitialiserSignatureElectroniqueCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginConsoliderBeneficiaireEffectifDecisionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndConsoliderBeneficiaireEffectifDecisionDelegate;
        
        private System.Threading.SendOrPostCallback onConsoliderBeneficiaireEffectifDecisionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginValiderBeneficiaireEffectifDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndValiderBeneficiaireEffectifDelegate;
        
        private System.Threading.SendOrPostCallback onValiderBeneficiaireEffectifCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginValiderBeneficiaireEffectifByTarifDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndValiderBeneficiaireEffectifByTarifDelegate;
        
        private System.Threading.SendOrPostCallback onValiderBeneficiaireEffectifByTarifCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginDeterminerAffectationProductionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndDeterminerAffectationProductionDelegate;
        
        private System.Threading.SendOrPostCallback onDeterminerAffectationProductionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginCalculerAffectationProductionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndCalculerAffectationProductionDelegate;
        
        private System.Threading.SendOrPostCallback onCalculerAffectationProductionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginSauvegarderLogsCalculAffectationProductionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndSauvegarderLogsCalculAffectationProductionDelegate;
        
        private System.Threading.SendOrPostCallback onSauvegarderLogsCalculAffectationProductionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginProlongerDateTransfertEkipAutoDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndProlongerDateTransfertEkipAutoDelegate;
        
        private System.Threading.SendOrPostCallback onProlongerDateTransfertEkipAutoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetListePackPrestationCommercialeValideDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetListePackPrestationCommercialeValideDelegate;
        
        private System.Threading.SendOrPostCallback onGetListePackPrestationCommercialeValideCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllJustificatifsEditiqueDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllJustificatifsEditiqueDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllJustificatifsEditiqueCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindJustificatifsAccordAgenceDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindJustificatifsAccordAgenceDelegate;
        
        private System.Threading.SendOrPostCallback onFindJustificatifsAccordAgenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindPolitiquePrixConcessionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindPolitiquePrixConcessionDelegate;
        
        private System.Threading.SendOrPostCallback onFindPolitiquePrixConcessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindPolitiquePrixStandardPromoNationaleDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindPolitiquePrixStandardPromoNationaleDelegate;
        
        private System.Threading.SendOrPostCallback onFindPolitiquePrixStandardPromoNationaleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindPolitiquePrixPromoLocaleConventionCommercialeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindPolitiquePrixPromoLocaleConventionCommercialeDelegate;
        
        private System.Threading.SendOrPostCallback onFindPolitiquePrixPromoLocaleConventionCommercialeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindPolitiquePrestationConcessionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindPolitiquePrestationConcessionDelegate;
        
        private System.Threading.SendOrPostCallback onFindPolitiquePrestationConcessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindPolitiquePrestationStandardPromoNationaleDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindPolitiquePrestationStandardPromoNationaleDelegate;
        
        private System.Threading.SendOrPostCallback onFindPolitiquePrestationStandardPromoNationaleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindPolitiquePrestationPromoLocaleConventionCommercialeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindPolitiquePrestationPromoLocaleConventionCommercialeDelegate;
        
        private System.Threading.SendOrPostCallback onFindPolitiquePrestationPromoLocaleConventionCommercialeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllCodesApporteursLA11SansEntretienDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllCodesApporteursLA11SansEntretienDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllCodesApporteursLA11SansEntretienCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetListVendeursEKIPByCodeConcessionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetListVendeursEKIPByCodeConcessionDelegate;
        
        private System.Threading.SendOrPostCallback onGetListVendeursEKIPByCodeConcessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAgentsSGDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAgentsSGDelegate;
        
        private System.Threading.SendOrPostCallback onFindAgentsSGCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginDeletePolitiquePrestationByCodeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndDeletePolitiquePrestationByCodeDelegate;
        
        private System.Threading.SendOrPostCallback onDeletePolitiquePrestationByCodeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindNotesProjetByIdTarifDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindNotesProjetByIdTarifDelegate;
        
        private System.Threading.SendOrPostCallback onFindNotesProjetByIdTarifCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginSaveNoteDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndSaveNoteDelegate;
        
        private System.Threading.SendOrPostCallback onSaveNoteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationEnEtudeTransfertAutomatiquePrevuDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationEnEtudeTransfertAutomatiquePrevuDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationEnEtudeTransfertAutomatiquePrevuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationEnEtudeAcceptationDRISDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationEnEtudeAcceptationDRISDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationEnEtudeAcceptationDRISCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginDemandeControleDonneesBancairesDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndDemandeControleDonneesBancairesDelegate;
        
        private System.Threading.SendOrPostCallback onDemandeControleDonneesBancairesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginObtenirBicDepuisIbanDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndObtenirBicDepuisIbanDelegate;
        
        private System.Threading.SendOrPostCallback onObtenirBicDepuisIbanCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginAfficherSyntheseDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndAfficherSyntheseDelegate;
        
        private System.Threading.SendOrPostCallback onAfficherSyntheseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginAfficherSyntheseAvecNumeroAffaireEkipCompenseeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndAfficherSyntheseAvecNumeroAffaireEkipCompenseeDelegate;
        
        private System.Threading.SendOrPostCallback onAfficherSyntheseAvecNumeroAffaireEkipCompenseeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginLecturePrecoCompleteDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndLecturePrecoCompleteDelegate;
        
        private System.Threading.SendOrPostCallback onLecturePrecoCompleteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetListEnqueteDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetListEnqueteDelegate;
        
        private System.Threading.SendOrPostCallback onGetListEnqueteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginAjouterEnqueteDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndAjouterEnqueteDelegate;
        
        private System.Threading.SendOrPostCallback onAjouterEnqueteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetListDecisionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetListDecisionDelegate;
        
        private System.Threading.SendOrPostCallback onGetListDecisionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginAjouterDecisionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndAjouterDecisionDelegate;
        
        private System.Threading.SendOrPostCallback onAjouterDecisionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetCodificationDecisionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetCodificationDecisionDelegate;
        
        private System.Threading.SendOrPostCallback onGetCodificationDecisionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginInitFichierExcelRisqueDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndInitFichierExcelRisqueDelegate;
        
        private System.Threading.SendOrPostCallback onInitFichierExcelRisqueCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginReveilDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndReveilDelegate;
        
        private System.Threading.SendOrPostCallback onReveilCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginBddEstEnModeHdDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndBddEstEnModeHdDelegate;
        
        private System.Threading.SendOrPostCallback onBddEstEnModeHdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetListVendeursByCodeConcessionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetListVendeursByCodeConcessionDelegate;
        
        private System.Threading.SendOrPostCallback onGetListVendeursByCodeConcessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginSaveVendeurDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndSaveVendeurDelegate;
        
        private System.Threading.SendOrPostCallback onSaveVendeurCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginRadierVendeurDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndRadierVendeurDelegate;
        
        private System.Threading.SendOrPostCallback onRadierVendeurCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetProjetByIdDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetProjetByIdDelegate;
        
        private System.Threading.SendOrPostCallback onGetProjetByIdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllReglesGestionCiblageDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllReglesGestionCiblageDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllReglesGestionCiblageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginUpdateRegleGestionCiblageDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndUpdateRegleGestionCiblageDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateRegleGestionCiblageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllStatutHistoByIdTarifDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllStatutHistoByIdTarifDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllStatutHistoByIdTarifCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginAnticiperPrecoAffaireDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndAnticiperPrecoAffaireDelegate;
        
        private System.Threading.SendOrPostCallback onAnticiperPrecoAffaireCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginIntegrerAffaireDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndIntegrerAffaireDelegate;
        
        private System.Threading.SendOrPostCallback onIntegrerAffaireCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginInvaliderSEDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndInvaliderSEDelegate;
        
        private System.Threading.SendOrPostCallback onInvaliderSECompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginValiderIntegrationDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndValiderIntegrationDelegate;
        
        private System.Threading.SendOrPostCallback onValiderIntegrationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginAnnulerDernierMandatDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndAnnulerDernierMandatDelegate;
        
        private System.Threading.SendOrPostCallback onAnnulerDernierMandatCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginSignerMandatDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndSignerMandatDelegate;
        
        private System.Threading.SendOrPostCallback onSignerMandatCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindBicDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindBicDelegate;
        
        private System.Threading.SendOrPostCallback onFindBicCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllBanquesCourantesDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllBanquesCourantesDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllBanquesCourantesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindBicFromCodeBanqueDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindBicFromCodeBanqueDelegate;
        
        private System.Threading.SendOrPostCallback onFindBicFromCodeBanqueCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginSaveInformationsBancairesDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndSaveInformationsBancairesDelegate;
        
        private System.Threading.SendOrPostCallback onSaveInformationsBancairesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginTarificationEnCoursDeModifDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndTarificationEnCoursDeModifDelegate;
        
        private System.Threading.SendOrPostCallback onTarificationEnCoursDeModifCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginExisteSignatureTermineeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndExisteSignatureTermineeDelegate;
        
        private System.Threading.SendOrPostCallback onExisteSignatureTermineeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginSignatureEnCoursEstTermineeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndSignatureEnCoursEstTermineeDelegate;
        
        private System.Threading.SendOrPostCallback onSignatureEnCoursEstTermineeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginPieceIdentiteRequiseDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndPieceIdentiteRequiseDelegate;
        
        private System.Threading.SendOrPostCallback onPieceIdentiteRequiseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEnregistrerPieceIdentiteDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEnregistrerPieceIdentiteDelegate;
        
        private System.Threading.SendOrPostCallback onEnregistrerPieceIdentiteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEnregistreSupportDurableDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEnregistreSupportDurableDelegate;
        
        private System.Threading.SendOrPostCallback onEnregistreSupportDurableCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetOffreElectroniquePapierDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetOffreElectroniquePapierDelegate;
        
        private System.Threading.SendOrPostCallback onGetOffreElectroniquePapierCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEnvoiMailAccesSignatureElectroniqueDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEnvoiMailAccesSignatureElectroniqueDelegate;
        
        private System.Threading.SendOrPostCallback onEnvoiMailAccesSignatureElectroniqueCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEnvoiMailAccesSignatureElectroniqueADistanceDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEnvoiMailAccesSignatureElectroniqueADistanceDelegate;
        
        private System.Threading.SendOrPostCallback onEnvoiMailAccesSignatureElectroniqueADistanceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginObtenirUrlVivaContactDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndObtenirUrlVivaContactDelegate;
        
        private System.Threading.SendOrPostCallback onObtenirUrlVivaContactCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetDossierDematTelefiDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetDossierDematTelefiDelegate;
        
        private System.Threading.SendOrPostCallback onGetDossierDematTelefiCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginAssureAccessAffairePourVivaContactDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndAssureAccessAffairePourVivaContactDelegate;
        
        private System.Threading.SendOrPostCallback onAssureAccessAffairePourVivaContactCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginAssureAccessAffairePourThereforeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndAssureAccessAffairePourThereforeDelegate;
        
        private System.Threading.SendOrPostCallback onAssureAccessAffairePourThereforeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginAssureAccessAffairePourOffreElectroniqueDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndAssureAccessAffairePourOffreElectroniqueDelegate;
        
        private System.Threading.SendOrPostCallback onAssureAccessAffairePourOffreElectroniqueCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginInversionManuelleFlagAffaireDematerialiseeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndInversionManuelleFlagAffaireDematerialiseeDelegate;
        
        private System.Threading.SendOrPostCallback onInversionManuelleFlagAffaireDematerialiseeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEnvoiEmailNotificationApporteurDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEnvoiEmailNotificationApporteurDelegate;
        
        private System.Threading.SendOrPostCallback onEnvoiEmailNotificationApporteurCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetGestionDocCategoriesDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetGestionDocCategoriesDelegate;
        
        private System.Threading.SendOrPostCallback onGetGestionDocCategoriesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginSavePieceAttendueDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndSavePieceAttendueDelegate;
        
        private System.Threading.SendOrPostCallback onSavePieceAttendueCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginTransfertToAgenceOneWayDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndTransfertToAgenceOneWayDelegate;
        
        private System.Threading.SendOrPostCallback onTransfertToAgenceOneWayCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginLectureRetourTransfertAgenceDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndLectureRetourTransfertAgenceDelegate;
        
        private System.Threading.SendOrPostCallback onLectureRetourTransfertAgenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginTransfertToEkipDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndTransfertToEkipDelegate;
        
        private System.Threading.SendOrPostCallback onTransfertToEkipCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginModifierAgenceProductionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndModifierAgenceProductionDelegate;
        
        private System.Threading.SendOrPostCallback onModifierAgenceProductionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginModifierAgenceProductionListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndModifierAgenceProductionListDelegate;
        
        private System.Threading.SendOrPostCallback onModifierAgenceProductionListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginModifierServiceGestionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndModifierServiceGestionDelegate;
        
        private System.Threading.SendOrPostCallback onModifierServiceGestionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginModifierGestionnaireDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndModifierGestionnaireDelegate;
        
        private System.Threading.SendOrPostCallback onModifierGestionnaireCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginModifierCommentaireAgenceDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndModifierCommentaireAgenceDelegate;
        
        private System.Threading.SendOrPostCallback onModifierCommentaireAgenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginModifierRenouvelantPremiumDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndModifierRenouvelantPremiumDelegate;
        
        private System.Threading.SendOrPostCallback onModifierRenouvelantPremiumCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginModifierServiceGestionListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndModifierServiceGestionListDelegate;
        
        private System.Threading.SendOrPostCallback onModifierServiceGestionListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginModifierGestionnaireListDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndModifierGestionnaireListDelegate;
        
        private System.Threading.SendOrPostCallback onModifierGestionnaireListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEstimerEngagementRepriseDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEstimerEngagementRepriseDelegate;
        
        private System.Threading.SendOrPostCallback onEstimerEngagementRepriseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEstimerEngagementReprisePrevarDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEstimerEngagementReprisePrevarDelegate;
        
        private System.Threading.SendOrPostCallback onEstimerEngagementReprisePrevarCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEnvoyerDevisDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEnvoyerDevisDelegate;
        
        private System.Threading.SendOrPostCallback onEnvoyerDevisCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetCotationDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetCotationDelegate;
        
        private System.Threading.SendOrPostCallback onGetCotationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllStatutDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllStatutDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllStatutCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllStatutMandatDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllStatutMandatDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllStatutMandatCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllEvenementDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllEvenementDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllEvenementCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllEvenementHistoDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllEvenementHistoDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllEvenementHistoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginAjouterEvenementHistoDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndAjouterEvenementHistoDelegate;
        
        private System.Threading.SendOrPostCallback onAjouterEvenementHistoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginAjouterEvenementHistoListeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndAjouterEvenementHistoListeDelegate;
        
        private System.Threading.SendOrPostCallback onAjouterEvenementHistoListeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginDeleteEvenementHistoDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndDeleteEvenementHistoDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteEvenementHistoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEnvoyerNotificationEvenementDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEnvoyerNotificationEvenementDelegate;
        
        private System.Threading.SendOrPostCallback onEnvoyerNotificationEvenementCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerDevisDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerDevisDelegate;
        
        private System.Threading.SendOrPostCallback onEditerDevisCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerDevisDirectDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerDevisDirectDelegate;
        
        private System.Threading.SendOrPostCallback onEditerDevisDirectCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerDevisAvecDureeValiditeeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerDevisAvecDureeValiditeeDelegate;
        
        private System.Threading.SendOrPostCallback onEditerDevisAvecDureeValiditeeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerDevisDirectAvecDureeValiditeeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerDevisDirectAvecDureeValiditeeDelegate;
        
        private System.Threading.SendOrPostCallback onEditerDevisDirectAvecDureeValiditeeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerAccordFinancementAgenceDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerAccordFinancementAgenceDelegate;
        
        private System.Threading.SendOrPostCallback onEditerAccordFinancementAgenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerBonDeCommandeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerBonDeCommandeDelegate;
        
        private System.Threading.SendOrPostCallback onEditerBonDeCommandeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerAccordFinancementAgenceMultiDiffusionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerAccordFinancementAgenceMultiDiffusionDelegate;
        
        private System.Threading.SendOrPostCallback onEditerAccordFinancementAgenceMultiDiffusionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerAccordFinancementConcessionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerAccordFinancementConcessionDelegate;
        
        private System.Threading.SendOrPostCallback onEditerAccordFinancementConcessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerFicheDecisionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerFicheDecisionDelegate;
        
        private System.Threading.SendOrPostCallback onEditerFicheDecisionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerPortePrixDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerPortePrixDelegate;
        
        private System.Threading.SendOrPostCallback onEditerPortePrixCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerPortePrixDirectDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerPortePrixDirectDelegate;
        
        private System.Threading.SendOrPostCallback onEditerPortePrixDirectCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerPortePrix0ClicDirectDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerPortePrix0ClicDirectDelegate;
        
        private System.Threading.SendOrPostCallback onEditerPortePrix0ClicDirectCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerDocumentsContractuelsByNumeroAffaireDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerDocumentsContractuelsByNumeroAffaireDelegate;
        
        private System.Threading.SendOrPostCallback onEditerDocumentsContractuelsByNumeroAffaireCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerDocumentsContractuelsByIdTarifDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerDocumentsContractuelsByIdTarifDelegate;
        
        private System.Threading.SendOrPostCallback onEditerDocumentsContractuelsByIdTarifCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerDocumentsContractuelsRectoVersoByNumeroAffaireDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerDocumentsContractuelsRectoVersoByNumeroAffaireDelegate;
        
        private System.Threading.SendOrPostCallback onEditerDocumentsContractuelsRectoVersoByNumeroAffaireCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerDocumentsContractuelsRectoVersoByTarificationDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerDocumentsContractuelsRectoVersoByTarificationDelegate;
        
        private System.Threading.SendOrPostCallback onEditerDocumentsContractuelsRectoVersoByTarificationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerLiasseLivraisonDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerLiasseLivraisonDelegate;
        
        private System.Threading.SendOrPostCallback onEditerLiasseLivraisonCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerMentionsLegalesDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerMentionsLegalesDelegate;
        
        private System.Threading.SendOrPostCallback onEditerMentionsLegalesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerPiecesAFournirDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerPiecesAFournirDelegate;
        
        private System.Threading.SendOrPostCallback onEditerPiecesAFournirCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerDevisPFPDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerDevisPFPDelegate;
        
        private System.Threading.SendOrPostCallback onEditerDevisPFPCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerMandatDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerMandatDelegate;
        
        private System.Threading.SendOrPostCallback onEditerMandatCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginEditerFicheControleDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndEditerFicheControleDelegate;
        
        private System.Threading.SendOrPostCallback onEditerFicheControleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetErreurDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetErreurDelegate;
        
        private System.Threading.SendOrPostCallback onGetErreurCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginChangePasswordDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndChangePasswordDelegate;
        
        private System.Threading.SendOrPostCallback onChangePasswordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginResetPasswordDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndResetPasswordDelegate;
        
        private System.Threading.SendOrPostCallback onResetPasswordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetQuestionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetQuestionDelegate;
        
        private System.Threading.SendOrPostCallback onGetQuestionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginChangePasswordQuestionAndAnswerDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndChangePasswordQuestionAndAnswerDelegate;
        
        private System.Threading.SendOrPostCallback onChangePasswordQuestionAndAnswerCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllMessageDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllMessageDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllMessageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetDocumentsPribeniaTelechargeableDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetDocumentsPribeniaTelechargeableDelegate;
        
        private System.Threading.SendOrPostCallback onGetDocumentsPribeniaTelechargeableCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllMessageAvantLoginDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllMessageAvantLoginDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllMessageAvantLoginCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetUserDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetUserDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetPolitiquePrixDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetPolitiquePrixDelegate;
        
        private System.Threading.SendOrPostCallback onGetPolitiquePrixCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllTauxReferenceMarcheDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllTauxReferenceMarcheDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllTauxReferenceMarcheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindPolitiquePrixByMarcheDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindPolitiquePrixByMarcheDelegate;
        
        private System.Threading.SendOrPostCallback onFindPolitiquePrixByMarcheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindPolitiquePrixByMarcheTiersDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindPolitiquePrixByMarcheTiersDelegate;
        
        private System.Threading.SendOrPostCallback onFindPolitiquePrixByMarcheTiersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindPolitiquePrestationByMarcheDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindPolitiquePrestationByMarcheDelegate;
        
        private System.Threading.SendOrPostCallback onFindPolitiquePrestationByMarcheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindPolitiquePrestationByMarcheTiersDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindPolitiquePrestationByMarcheTiersDelegate;
        
        private System.Threading.SendOrPostCallback onFindPolitiquePrestationByMarcheTiersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetPolitiquePrestationDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetPolitiquePrestationDelegate;
        
        private System.Threading.SendOrPostCallback onGetPolitiquePrestationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetUrlFicheProduitFinancementDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetUrlFicheProduitFinancementDelegate;
        
        private System.Threading.SendOrPostCallback onGetUrlFicheProduitFinancementCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetUrlFicheProduitPrestationCommercialeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetUrlFicheProduitPrestationCommercialeDelegate;
        
        private System.Threading.SendOrPostCallback onGetUrlFicheProduitPrestationCommercialeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetUrlFicheProduitEcotaxeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetUrlFicheProduitEcotaxeDelegate;
        
        private System.Threading.SendOrPostCallback onGetUrlFicheProduitEcotaxeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindMarquesByCritereRechercheDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindMarquesByCritereRechercheDelegate;
        
        private System.Threading.SendOrPostCallback onFindMarquesByCritereRechercheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindModelesByMarqueGammeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindModelesByMarqueGammeDelegate;
        
        private System.Threading.SendOrPostCallback onFindModelesByMarqueGammeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindModelesByMarqueGammeWithModeleNonTrouveDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindModelesByMarqueGammeWithModeleNonTrouveDelegate;
        
        private System.Threading.SendOrPostCallback onFindModelesByMarqueGammeWithModeleNonTrouveCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindGammesByCritereRechercheDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindGammesByCritereRechercheDelegate;
        
        private System.Threading.SendOrPostCallback onFindGammesByCritereRechercheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindModelesByCritereRechercheDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindModelesByCritereRechercheDelegate;
        
        private System.Threading.SendOrPostCallback onFindModelesByCritereRechercheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindModelesByCritereRechercheWithModeleNonTrouveDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindModelesByCritereRechercheWithModeleNonTrouveDelegate;
        
        private System.Threading.SendOrPostCallback onFindModelesByCritereRechercheWithModeleNonTrouveCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindPolitiquePrixPrestationModeleByCritereRechercheDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindPolitiquePrixPrestationModeleByCritereRechercheDelegate;
        
        private System.Threading.SendOrPostCallback onFindPolitiquePrixPrestationModeleByCritereRechercheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllNatureDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllNatureDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllNatureCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetGarantieConstructeurDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetGarantieConstructeurDelegate;
        
        private System.Threading.SendOrPostCallback onGetGarantieConstructeurCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetModeleDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetModeleDelegate;
        
        private System.Threading.SendOrPostCallback onGetModeleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetModeleEnrichiDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetModeleEnrichiDelegate;
        
        private System.Threading.SendOrPostCallback onGetModeleEnrichiCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllEnergieDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllEnergieDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllEnergieCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllTypeUsageBienDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllTypeUsageBienDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllTypeUsageBienCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllEtatBienDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllEtatBienDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllEtatBienCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindNatureByMarcheDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindNatureByMarcheDelegate;
        
        private System.Threading.SendOrPostCallback onFindNatureByMarcheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllEcoTaxeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllEcoTaxeDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllEcoTaxeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindEcotaxeByCritereRechercheDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindEcotaxeByCritereRechercheDelegate;
        
        private System.Threading.SendOrPostCallback onFindEcotaxeByCritereRechercheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindPrimeCasseDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindPrimeCasseDelegate;
        
        private System.Threading.SendOrPostCallback onFindPrimeCasseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllTypeFinancementDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllTypeFinancementDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllTypeFinancementCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllTaxeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllTaxeDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllTaxeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllProduitCommercialDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllProduitCommercialDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllProduitCommercialCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllProduitFinancierDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllProduitFinancierDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllProduitFinancierCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllProduitFinancementDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllProduitFinancementDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllProduitFinancementCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllTypeTarificationDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllTypeTarificationDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllTypeTarificationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllOrigineApportDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllOrigineApportDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllOrigineApportCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllTypeStructureDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllTypeStructureDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllTypeStructureCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationEnCoursAgenceDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationEnCoursAgenceDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationEnCoursAgenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationEnCoursAgenceSirenDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationEnCoursAgenceSirenDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationEnCoursAgenceSirenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationEnCoursExterneMultiSiteDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationEnCoursExterneMultiSiteDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationEnCoursExterneMultiSiteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationTransfereeExterneMultiSiteDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationTransfereeExterneMultiSiteDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationTransfereeExterneMultiSiteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationAgenceDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationAgenceDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationAgenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationAgenceSirenDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationAgenceSirenDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationAgenceSirenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationEnEtudeAgenceDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationEnEtudeAgenceDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationEnEtudeAgenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationEnEtudeAgenceSirenDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationEnEtudeAgenceSirenDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationEnEtudeAgenceSirenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationEnCoursAgencePagineeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationEnCoursAgencePagineeDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationEnCoursAgencePagineeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationEnCoursAgencePagineeSirenDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationEnCoursAgencePagineeSirenDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationEnCoursAgencePagineeSirenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationEnEtudeAgencePagineeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationEnEtudeAgencePagineeDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationEnEtudeAgencePagineeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationEnEtudeAgencePagineeSirenDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationEnEtudeAgencePagineeSirenDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationEnEtudeAgencePagineeSirenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationEnCoursConcessionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationEnCoursConcessionDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationEnCoursConcessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationEnCoursConcessionPagineeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationEnCoursConcessionPagineeDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationEnCoursConcessionPagineeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationTransfereeConcessionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationTransfereeConcessionDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationTransfereeConcessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationTransfereeConcessionPagineeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationTransfereeConcessionPagineeDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationTransfereeConcessionPagineeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationTransfereeAgenceDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationTransfereeAgenceDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationTransfereeAgenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationTransfereeAgencePagineeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationTransfereeAgencePagineeDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationTransfereeAgencePagineeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationEnCoursAgenceByProjetDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationEnCoursAgenceByProjetDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationEnCoursAgenceByProjetCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationEnEtudeAgenceByProjetDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationEnEtudeAgenceByProjetDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationEnEtudeAgenceByProjetCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationByTarificationPFPDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationByTarificationPFPDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationByTarificationPFPCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationByListIdTarificationDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationByListIdTarificationDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationByListIdTarificationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindTarificationParAnterioriteTiersGestionnaireDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindTarificationParAnterioriteTiersGestionnaireDelegate;
        
        private System.Threading.SendOrPostCallback onFindTarificationParAnterioriteTiersGestionnaireCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindUsersDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindUsersDelegate;
        
        private System.Threading.SendOrPostCallback onFindUsersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetTarificationDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetTarificationDelegate;
        
        private System.Threading.SendOrPostCallback onGetTarificationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetAffaireDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetAffaireDelegate;
        
        private System.Threading.SendOrPostCallback onGetAffaireCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetTarifBOWrapperDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetTarifBOWrapperDelegate;
        
        private System.Threading.SendOrPostCallback onGetTarifBOWrapperCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginPasserSansSuiteTarificationDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndPasserSansSuiteTarificationDelegate;
        
        private System.Threading.SendOrPostCallback onPasserSansSuiteTarificationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginDemanderPasserSansSuiteTarificationDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndDemanderPasserSansSuiteTarificationDelegate;
        
        private System.Threading.SendOrPostCallback onDemanderPasserSansSuiteTarificationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginReactiverTarificationDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndReactiverTarificationDelegate;
        
        private System.Threading.SendOrPostCallback onReactiverTarificationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetActionsPossiblesDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetActionsPossiblesDelegate;
        
        private System.Threading.SendOrPostCallback onGetActionsPossiblesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginDuplicateTarificationDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndDuplicateTarificationDelegate;
        
        private System.Threading.SendOrPostCallback onDuplicateTarificationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginSaveTarificationDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndSaveTarificationDelegate;
        
        private System.Threading.SendOrPostCallback onSaveTarificationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginSaveAndCompleteTarificationWithNumAffaireDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndSaveAndCompleteTarificationWithNumAffaireDelegate;
        
        private System.Threading.SendOrPostCallback onSaveAndCompleteTarificationWithNumAffaireCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginDeleteTarificationDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndDeleteTarificationDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteTarificationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginListeEncoursTiersDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndListeEncoursTiersDelegate;
        
        private System.Threading.SendOrPostCallback onListeEncoursTiersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginControlerAvantTransfertAgenceDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndControlerAvantTransfertAgenceDelegate;
        
        private System.Threading.SendOrPostCallback onControlerAvantTransfertAgenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginTransfertToAgenceDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndTransfertToAgenceDelegate;
        
        private System.Threading.SendOrPostCallback onTransfertToAgenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetDatesMajReferentielsDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetDatesMajReferentielsDelegate;
        
        private System.Threading.SendOrPostCallback onGetDatesMajReferentielsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllParametreDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllParametreDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllParametreCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllSegmentDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllSegmentDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllSegmentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllSeuilTauxVRDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllSeuilTauxVRDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllSeuilTauxVRCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetEnvironnementServeurDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetEnvironnementServeurDelegate;
        
        private System.Threading.SendOrPostCallback onGetEnvironnementServeurCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllErreurDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllErreurDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllErreurCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllLangueDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllLangueDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllLangueCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllCodeLangueDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllCodeLangueDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllCodeLangueCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllCiviliteDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllCiviliteDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllCiviliteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllAgenceDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllAgenceDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllAgenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllReseauxDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllReseauxDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllReseauxCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllSecteurDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllSecteurDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllSecteurCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllServiceDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllServiceDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllProfessionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllProfessionDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllProfessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllTypeRevenuDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllTypeRevenuDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllTypeRevenuCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllTypeChargeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllTypeChargeDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllTypeChargeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllTrancheAgeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllTrancheAgeDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllTrancheAgeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllContratTravailDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllContratTravailDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllContratTravailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllSituationFamilialeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllSituationFamilialeDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllSituationFamilialeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllSituationImmoDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllSituationImmoDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllSituationImmoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllFormeJuridiqueDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllFormeJuridiqueDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllFormeJuridiqueCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllCodeBanqueDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllCodeBanqueDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllCodeBanqueCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindBanqueByCodeBanqueCodeGuichetDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindBanqueByCodeBanqueCodeGuichetDelegate;
        
        private System.Threading.SendOrPostCallback onFindBanqueByCodeBanqueCodeGuichetCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllQuantiemeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllQuantiemeDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllQuantiemeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllCodeApeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllCodeApeDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllCodeApeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllTypeRelationTiersDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllTypeRelationTiersDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllTypeRelationTiersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllTypeContractantDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllTypeContractantDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllTypeContractantCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllPaysDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllPaysDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllPaysCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllVilleRCSDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllVilleRCSDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllVilleRCSCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindVilleByVilleOrCodePostalDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindVilleByVilleOrCodePostalDelegate;
        
        private System.Threading.SendOrPostCallback onFindVilleByVilleOrCodePostalCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllMotifQSDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllMotifQSDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllMotifQSCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindMotifQSByCodeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindMotifQSByCodeDelegate;
        
        private System.Threading.SendOrPostCallback onFindMotifQSByCodeCompletedDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindFicheProduitOrderByDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindFicheProduitOrderByDelegate;
        
        private System.Threading.SendOrPostCallback onFindFicheProduitOrderByCompletedDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetVilleByCodePostalAndCodeInseeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetVilleByCodePostalAndCodeInseeDelegate;
        
        private System.Threading.SendOrPostCallback onGetVilleByCodePostalAndCodeInseeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindPaysByCodePaysDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindPaysByCodePaysDelegate;
        
        private System.Threading.SendOrPostCallback onFindPaysByCodePaysCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindallBeStatutDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindallBeStatutDelegate;
        
        private System.Threading.SendOrPostCallback onFindallBeStatutCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindallBeSourceDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindallBeSourceDelegate;
        
        private System.Threading.SendOrPostCallback onFindallBeSourceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetPaysDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetPaysDelegate;
        
        private System.Threading.SendOrPostCallback onGetPaysCompletedDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindPanonceauByConcessionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindPanonceauByConcessionDelegate;
        
        private System.Threading.SendOrPostCallback onFindPanonceauByConcessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindPanonceauByConcessionMarcheDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindPanonceauByConcessionMarcheDelegate;
        
        private System.Threading.SendOrPostCallback onFindPanonceauByConcessionMarcheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetConcessionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetConcessionDelegate;
        
        private System.Threading.SendOrPostCallback onGetConcessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetConcessionLibelleByCodeConcessionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetConcessionLibelleByCodeConcessionDelegate;
        
        private System.Threading.SendOrPostCallback onGetConcessionLibelleByCodeConcessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetConcessionLibellesByCodeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetConcessionLibellesByCodeDelegate;
        
        private System.Threading.SendOrPostCallback onGetConcessionLibellesByCodeCompletedDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetFournisseurDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetFournisseurDelegate;
        
        private System.Threading.SendOrPostCallback onGetFournisseurCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginGetRaisonSocialeByCodeTiersEkipDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndGetRaisonSocialeByCodeTiersEkipDelegate;
        
        private System.Threading.SendOrPostCallback onGetRaisonSocialeByCodeTiersEkipCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindConcessionByLoginDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindConcessionByLoginDelegate;
        
        private System.Threading.SendOrPostCallback onFindConcessionByLoginCompletedDelegate;

        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllDepreciationMarcheDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllDepreciationMarcheDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllDepreciationMarcheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllDepreciationMarcheMarqueDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllDepreciationMarcheMarqueDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllDepreciationMarcheMarqueCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllGarantieConstructeurDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllGarantieConstructeurDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllGarantieConstructeurCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllGroupeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllGroupeDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllGroupeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllCategorieAffaireDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllCategorieAffaireDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllCategorieAffaireCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindCategorieAffaireDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindCategorieAffaireDelegate;
        
        private System.Threading.SendOrPostCallback onFindCategorieAffaireCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllSocietesGestionDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllSocietesGestionDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllSocietesGestionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllPeriodiciteDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllPeriodiciteDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllPeriodiciteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllMarchesDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllMarchesDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllMarchesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllCanalDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllCanalDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllCanalCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllOrigineDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllOrigineDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllOrigineCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllCampagneDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllCampagneDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllCampagneCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllDescriptifCampagneDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllDescriptifCampagneDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllDescriptifCampagneCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllTypeEngagementRepriseDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllTypeEngagementRepriseDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllTypeEngagementRepriseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllMarquesDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllMarquesDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllMarquesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllMarqueCommercialeDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllMarqueCommercialeDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllMarqueCommercialeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindAllMarqueCommercialeRegleDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindAllMarqueCommercialeRegleDelegate;
        
        private System.Threading.SendOrPostCallback onFindAllMarqueCommercialeRegleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.BeginOperationDelegate onBeginFindGammesByMarqueDelegate;
        
        private System.ServiceModel.ClientBase<IServiceTelefi>.EndOperationDelegate onEndFindGammesByMarqueDelegate;
        
        private System.Threading.SendOrPostCallback onFindGammesByMarqueCompletedDelegate;
    }
}
