namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RemoteServiceTelefi.IServiceTelefi")]
    public interface IServiceTelefi {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/TarificationEnCoursDeModif", ReplyAction="http://tempuri.org/IServiceTelefi/TarificationEnCoursDeModifResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        bool TarificationEnCoursDeModif(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, bool tarifEnCoursDeModif);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/TarificationEnCoursDeModif", ReplyAction="http://tempuri.org/IServiceTelefi/TarificationEnCoursDeModifResponse")]
        System.IAsyncResult BeginTarificationEnCoursDeModif(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, bool tarifEnCoursDeModif, System.AsyncCallback callback, object asyncState);
        
        bool EndTarificationEnCoursDeModif(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/IntegrerAffaire", ReplyAction="http://tempuri.org/IServiceTelefi/IntegrerAffaireResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.Integration.RetourDemandeIntegration IntegrerAffaire(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Integration.AffaireExterne affaire);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/IntegrerAffaire", ReplyAction="http://tempuri.org/IServiceTelefi/IntegrerAffaireResponse")]
        System.IAsyncResult BeginIntegrerAffaire(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Integration.AffaireExterne affaire, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.Integration.RetourDemandeIntegration EndIntegrerAffaire(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/InvaliderSE", ReplyAction="http://tempuri.org/IServiceTelefi/InvaliderSEResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void InvaliderSE(Pribenia.Telefi.Bo.Credentials credentials, long idTarif);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/InvaliderSE", ReplyAction="http://tempuri.org/IServiceTelefi/InvaliderSEResponse")]
        System.IAsyncResult BeginInvaliderSE(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.AsyncCallback callback, object asyncState);
        
        void EndInvaliderSE(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ValiderIntegration", ReplyAction="http://tempuri.org/IServiceTelefi/ValiderIntegrationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        void ValiderIntegration(Pribenia.Telefi.Bo.Tarification.Integration.ConfirmationIntegrationAffaire confirmation);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ValiderIntegration", ReplyAction="http://tempuri.org/IServiceTelefi/ValiderIntegrationResponse")]
        System.IAsyncResult BeginValiderIntegration(Pribenia.Telefi.Bo.Tarification.Integration.ConfirmationIntegrationAffaire confirmation, System.AsyncCallback callback, object asyncState);
        
        void EndValiderIntegration(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/AnnulerDernierMandat", ReplyAction="http://tempuri.org/IServiceTelefi/AnnulerDernierMandatResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void AnnulerDernierMandat(Pribenia.Telefi.Bo.Credentials credentials, long idTarif);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/AnnulerDernierMandat", ReplyAction="http://tempuri.org/IServiceTelefi/AnnulerDernierMandatResponse")]
        System.IAsyncResult BeginAnnulerDernierMandat(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.AsyncCallback callback, object asyncState);
        
        void EndAnnulerDernierMandat(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/SignerMandat", ReplyAction="http://tempuri.org/IServiceTelefi/SignerMandatResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void SignerMandat(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.DateTime dateSignature);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/SignerMandat", ReplyAction="http://tempuri.org/IServiceTelefi/SignerMandatResponse")]
        System.IAsyncResult BeginSignerMandat(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.DateTime dateSignature, System.AsyncCallback callback, object asyncState);
        
        void EndSignerMandat(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindBic", ReplyAction="http://tempuri.org/IServiceTelefi/FindBicResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Tiers.BIC FindBic(string code);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindBic", ReplyAction="http://tempuri.org/IServiceTelefi/FindBicResponse")]
        System.IAsyncResult BeginFindBic(string code, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tiers.BIC EndFindBic(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllBanquesCourantes", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllBanquesCourantesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BIC> FindAllBanquesCourantes();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllBanquesCourantes", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllBanquesCourantesResponse")]
        System.IAsyncResult BeginFindAllBanquesCourantes(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BIC> EndFindAllBanquesCourantes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindBicFromCodeBanque", ReplyAction="http://tempuri.org/IServiceTelefi/FindBicFromCodeBanqueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Tiers.BIC FindBicFromCodeBanque(string codeBanque);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindBicFromCodeBanque", ReplyAction="http://tempuri.org/IServiceTelefi/FindBicFromCodeBanqueResponse")]
        System.IAsyncResult BeginFindBicFromCodeBanque(string codeBanque, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tiers.BIC EndFindBicFromCodeBanque(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/SaveInformationsBancaires", ReplyAction="http://tempuri.org/IServiceTelefi/SaveInformationsBancairesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        bool SaveInformationsBancaires(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, string codeBIC, string IBAN);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/SaveInformationsBancaires", ReplyAction="http://tempuri.org/IServiceTelefi/SaveInformationsBancairesResponse")]
        System.IAsyncResult BeginSaveInformationsBancaires(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, string codeBIC, string IBAN, System.AsyncCallback callback, object asyncState);
        
        bool EndSaveInformationsBancaires(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/SavePiecesAttendues", ReplyAction="http://tempuri.org/IServiceTelefi/SavePiecesAttenduesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void SavePiecesAttendues(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue> piecesAttendues);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/SavePiecesAttendues", ReplyAction="http://tempuri.org/IServiceTelefi/SavePiecesAttenduesResponse")]
        System.IAsyncResult BeginSavePiecesAttendues(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue> piecesAttendues, System.AsyncCallback callback, object asyncState);
        
        void EndSavePiecesAttendues(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllGestionDocReferentielCategorie", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllGestionDocReferentielCategorieResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocReferentielCategorie> FindAllGestionDocReferentielCategorie(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllGestionDocReferentielCategorie", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllGestionDocReferentielCategorieResponse")]
        System.IAsyncResult BeginFindAllGestionDocReferentielCategorie(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocReferentielCategorie> EndFindAllGestionDocReferentielCategorie(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllGestionDocReferentielPiece", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllGestionDocReferentielPieceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocReferentielPiece> FindAllGestionDocReferentielPiece(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllGestionDocReferentielPiece", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllGestionDocReferentielPieceResponse")]
        System.IAsyncResult BeginFindAllGestionDocReferentielPiece(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocReferentielPiece> EndFindAllGestionDocReferentielPiece(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllExtranet", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllExtranetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Extranet> FindAllExtranet(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllExtranet", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllExtranetResponse")]
        System.IAsyncResult BeginFindAllExtranet(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Extranet> EndFindAllExtranet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetServiceGestionnaire", ReplyAction="http://tempuri.org/IServiceTelefi/GetServiceGestionnaireResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.ReseauCommercial.ServiceGestionnaire GetServiceGestionnaire(string codeSocieteGestion, string codeCanalOrigine, Pribenia.Telefi.Bo.ReseauCommercial.Concession apporteur);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetServiceGestionnaire", ReplyAction="http://tempuri.org/IServiceTelefi/GetServiceGestionnaireResponse")]
        System.IAsyncResult BeginGetServiceGestionnaire(string codeSocieteGestion, string codeCanalOrigine, Pribenia.Telefi.Bo.ReseauCommercial.Concession apporteur, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.ReseauCommercial.ServiceGestionnaire EndGetServiceGestionnaire(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/AuthenticateUserWithClientVersion", ReplyAction="http://tempuri.org/IServiceTelefi/AuthenticateUserWithClientVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Habilitation.Utilisateur AuthenticateUserWithClientVersion(Pribenia.Telefi.Bo.Credentials credentials, System.Version clientVersion);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/AuthenticateUserWithClientVersion", ReplyAction="http://tempuri.org/IServiceTelefi/AuthenticateUserWithClientVersionResponse")]
        System.IAsyncResult BeginAuthenticateUserWithClientVersion(Pribenia.Telefi.Bo.Credentials credentials, System.Version clientVersion, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Habilitation.Utilisateur EndAuthenticateUserWithClientVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/AuthenticateUserWithClientApplicationInformations", ReplyAction="http://tempuri.org/IServiceTelefi/AuthenticateUserWithClientApplicationInformationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Habilitation.Utilisateur> AuthenticateUserWithClientApplicationInformations(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Application.ClientApplicationInformations clientApplicationInformations);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/AuthenticateUserWithClientApplicationInformations", ReplyAction="http://tempuri.org/IServiceTelefi/AuthenticateUserWithClientApplicationInformationsResponse")]
        System.IAsyncResult BeginAuthenticateUserWithClientApplicationInformations(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Application.ClientApplicationInformations clientApplicationInformations, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Habilitation.Utilisateur> EndAuthenticateUserWithClientApplicationInformations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllFraisGage", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllFraisGageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.FraisGage> FindAllFraisGage(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllFraisGage", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllFraisGageResponse")]
        System.IAsyncResult BeginFindAllFraisGage(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.FraisGage> EndFindAllFraisGage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/CreerRenouvelerAccesClient", ReplyAction="http://tempuri.org/IServiceTelefi/CreerRenouvelerAccesClientResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void CreerRenouvelerAccesClient(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/CreerRenouvelerAccesClient", ReplyAction="http://tempuri.org/IServiceTelefi/CreerRenouvelerAccesClientResponse")]
        System.IAsyncResult BeginCreerRenouvelerAccesClient(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState);
        
        void EndCreerRenouvelerAccesClient(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EnvoyerMailRelanceClient", ReplyAction="http://tempuri.org/IServiceTelefi/EnvoyerMailRelanceClientResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void EnvoyerMailRelanceClient(Pribenia.Telefi.Bo.Credentials login, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, string commentaire);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EnvoyerMailRelanceClient", ReplyAction="http://tempuri.org/IServiceTelefi/EnvoyerMailRelanceClientResponse")]
        System.IAsyncResult BeginEnvoyerMailRelanceClient(Pribenia.Telefi.Bo.Credentials login, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, string commentaire, System.AsyncCallback callback, object asyncState);
        
        void EndEnvoyerMailRelanceClient(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ObtenirJustificatifsClient", ReplyAction="http://tempuri.org/IServiceTelefi/ObtenirJustificatifsClientResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream ObtenirJustificatifsClient(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ObtenirJustificatifsClient", ReplyAction="http://tempuri.org/IServiceTelefi/ObtenirJustificatifsClientResponse")]
        System.IAsyncResult BeginObtenirJustificatifsClient(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndObtenirJustificatifsClient(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/DemanderArchivage", ReplyAction="http://tempuri.org/IServiceTelefi/DemanderArchivageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Dematerialisation.ResultatControleContrat DemanderArchivage(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/DemanderArchivage", ReplyAction="http://tempuri.org/IServiceTelefi/DemanderArchivageResponse")]
        System.IAsyncResult BeginDemanderArchivage(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Dematerialisation.ResultatControleContrat EndDemanderArchivage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ValiderDemandeArchivage", ReplyAction="http://tempuri.org/IServiceTelefi/ValiderDemandeArchivageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Dematerialisation.ResultatValidationArchivage ValiderDemandeArchivage(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, bool isValid);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ValiderDemandeArchivage", ReplyAction="http://tempuri.org/IServiceTelefi/ValiderDemandeArchivageResponse")]
        System.IAsyncResult BeginValiderDemandeArchivage(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, bool isValid, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Dematerialisation.ResultatValidationArchivage EndValiderDemandeArchivage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ObtenirEmailLight", ReplyAction="http://tempuri.org/IServiceTelefi/ObtenirEmailLightResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Messagerie.EmailLight ObtenirEmailLight(Pribenia.Telefi.Bo.Credentials credentials, string emailId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ObtenirEmailLight", ReplyAction="http://tempuri.org/IServiceTelefi/ObtenirEmailLightResponse")]
        System.IAsyncResult BeginObtenirEmailLight(Pribenia.Telefi.Bo.Credentials credentials, string emailId, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Messagerie.EmailLight EndObtenirEmailLight(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ObtenirEmail", ReplyAction="http://tempuri.org/IServiceTelefi/ObtenirEmailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Messagerie.Email ObtenirEmail(Pribenia.Telefi.Bo.Credentials credentials, string emailId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ObtenirEmail", ReplyAction="http://tempuri.org/IServiceTelefi/ObtenirEmailResponse")]
        System.IAsyncResult BeginObtenirEmail(Pribenia.Telefi.Bo.Credentials credentials, string emailId, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Messagerie.Email EndObtenirEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/NecessiteQuestionnaireSante", ReplyAction="http://tempuri.org/IServiceTelefi/NecessiteQuestionnaireSanteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.ResultatNecessiteQuestionnaireSante NecessiteQuestionnaireSante(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.DemandeNecessiteQuestionnaireSante demande);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/NecessiteQuestionnaireSante", ReplyAction="http://tempuri.org/IServiceTelefi/NecessiteQuestionnaireSanteResponse")]
        System.IAsyncResult BeginNecessiteQuestionnaireSante(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.DemandeNecessiteQuestionnaireSante demande, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.ResultatNecessiteQuestionnaireSante EndNecessiteQuestionnaireSante(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/MettreAJourFlagVADEtDateLivraison", ReplyAction="http://tempuri.org/IServiceTelefi/MettreAJourFlagVADEtDateLivraisonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Nullable<System.DateTime> MettreAJourFlagVADEtDateLivraison(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, bool VAD);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/MettreAJourFlagVADEtDateLivraison", ReplyAction="http://tempuri.org/IServiceTelefi/MettreAJourFlagVADEtDateLivraisonResponse")]
        System.IAsyncResult BeginMettreAJourFlagVADEtDateLivraison(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, bool VAD, System.AsyncCallback callback, object asyncState);
        
        System.Nullable<System.DateTime> EndMettreAJourFlagVADEtDateLivraison(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ModeTestControlerAvantTransfertAgence", ReplyAction="http://tempuri.org/IServiceTelefi/ModeTestControlerAvantTransfertAgenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void ModeTestControlerAvantTransfertAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ModeTestControlerAvantTransfertAgence", ReplyAction="http://tempuri.org/IServiceTelefi/ModeTestControlerAvantTransfertAgenceResponse")]
        System.IAsyncResult BeginModeTestControlerAvantTransfertAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        void EndModeTestControlerAvantTransfertAgence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ModeTestTransfertToAgenceOneWay", ReplyAction="http://tempuri.org/IServiceTelefi/ModeTestTransfertToAgenceOneWayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void ModeTestTransfertToAgenceOneWay(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ModeTestTransfertToAgenceOneWay", ReplyAction="http://tempuri.org/IServiceTelefi/ModeTestTransfertToAgenceOneWayResponse")]
        System.IAsyncResult BeginModeTestTransfertToAgenceOneWay(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        void EndModeTestTransfertToAgenceOneWay(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ModeTestLectureRetourTransfertAgence", ReplyAction="http://tempuri.org/IServiceTelefi/ModeTestLectureRetourTransfertAgenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.RetourPreconisation ModeTestLectureRetourTransfertAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ModeTestLectureRetourTransfertAgence", ReplyAction="http://tempuri.org/IServiceTelefi/ModeTestLectureRetourTransfertAgenceResponse")]
        System.IAsyncResult BeginModeTestLectureRetourTransfertAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.RetourPreconisation EndModeTestLectureRetourTransfertAgence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ModeTestSaveTarification", ReplyAction="http://tempuri.org/IServiceTelefi/ModeTestSaveTarificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.Tarif ModeTestSaveTarification(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarif);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ModeTestSaveTarification", ReplyAction="http://tempuri.org/IServiceTelefi/ModeTestSaveTarificationResponse")]
        System.IAsyncResult BeginModeTestSaveTarification(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarif, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.Tarif EndModeTestSaveTarification(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ModeTestFindTarificationEnCoursConcession", ReplyAction="http://tempuri.org/IServiceTelefi/ModeTestFindTarificationEnCoursConcessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> ModeTestFindTarificationEnCoursConcession(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ModeTestFindTarificationEnCoursConcession", ReplyAction="http://tempuri.org/IServiceTelefi/ModeTestFindTarificationEnCoursConcessionResponse")]
        System.IAsyncResult BeginModeTestFindTarificationEnCoursConcession(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndModeTestFindTarificationEnCoursConcession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ModeTestFindTarificationTransfereeConcession", ReplyAction="http://tempuri.org/IServiceTelefi/ModeTestFindTarificationTransfereeConcessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> ModeTestFindTarificationTransfereeConcession(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ModeTestFindTarificationTransfereeConcession", ReplyAction="http://tempuri.org/IServiceTelefi/ModeTestFindTarificationTransfereeConcessionResponse")]
        System.IAsyncResult BeginModeTestFindTarificationTransfereeConcession(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndModeTestFindTarificationTransfereeConcession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ModeTestFindTarificationEnCoursExterneMultiSite", ReplyAction="http://tempuri.org/IServiceTelefi/ModeTestFindTarificationEnCoursExterneMultiSiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> ModeTestFindTarificationEnCoursExterneMultiSite(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ModeTestFindTarificationEnCoursExterneMultiSite", ReplyAction="http://tempuri.org/IServiceTelefi/ModeTestFindTarificationEnCoursExterneMultiSiteResponse")]
        System.IAsyncResult BeginModeTestFindTarificationEnCoursExterneMultiSite(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndModeTestFindTarificationEnCoursExterneMultiSite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ModeTestFindTarificationTransfereeExterneMultiSite", ReplyAction="http://tempuri.org/IServiceTelefi/ModeTestFindTarificationTransfereeExterneMultiSiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> ModeTestFindTarificationTransfereeExterneMultiSite(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ModeTestFindTarificationTransfereeExterneMultiSite", ReplyAction="http://tempuri.org/IServiceTelefi/ModeTestFindTarificationTransfereeExterneMultiSiteResponse")]
        System.IAsyncResult BeginModeTestFindTarificationTransfereeExterneMultiSite(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndModeTestFindTarificationTransfereeExterneMultiSite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/RechercherBien", ReplyAction="http://tempuri.org/IServiceTelefi/RechercherBienResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Biens.BienRechercheResultat RechercherBien(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Biens.BienRechercheCritere critereRecherche);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/RechercherBien", ReplyAction="http://tempuri.org/IServiceTelefi/RechercherBienResponse")]
        System.IAsyncResult BeginRechercherBien(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Biens.BienRechercheCritere critereRecherche, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Biens.BienRechercheResultat EndRechercherBien(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetInformationModele", ReplyAction="http://tempuri.org/IServiceTelefi/GetInformationModeleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Biens.InformationModeleBienResultat GetInformationModele(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere critereRecherche);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetInformationModele", ReplyAction="http://tempuri.org/IServiceTelefi/GetInformationModeleResponse")]
        System.IAsyncResult BeginGetInformationModele(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere critereRecherche, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Biens.InformationModeleBienResultat EndGetInformationModele(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindModeleByCritereRecherche", ReplyAction="http://tempuri.org/IServiceTelefi/FindModeleByCritereRechercheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Biens.Modele FindModeleByCritereRecherche(Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere critereRecherche);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindModeleByCritereRecherche", ReplyAction="http://tempuri.org/IServiceTelefi/FindModeleByCritereRechercheResponse")]
        System.IAsyncResult BeginFindModeleByCritereRecherche(Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere critereRecherche, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Biens.Modele EndFindModeleByCritereRecherche(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindModelesByImmatriculation", ReplyAction="http://tempuri.org/IServiceTelefi/FindModelesByImmatriculationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Biens.ModelesSIV FindModelesByImmatriculation(Pribenia.Telefi.Bo.Biens.BienRechercheCritere critereBien);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindModelesByImmatriculation", ReplyAction="http://tempuri.org/IServiceTelefi/FindModelesByImmatriculationResponse")]
        System.IAsyncResult BeginFindModelesByImmatriculation(Pribenia.Telefi.Bo.Biens.BienRechercheCritere critereBien, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Biens.ModelesSIV EndFindModelesByImmatriculation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ReinitialisationMotDePasse", ReplyAction="http://tempuri.org/IServiceTelefi/ReinitialisationMotDePasseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        void ReinitialisationMotDePasse(System.Collections.Generic.List<System.Tuple<string, string>> listeCompte);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ReinitialisationMotDePasse", ReplyAction="http://tempuri.org/IServiceTelefi/ReinitialisationMotDePasseResponse")]
        System.IAsyncResult BeginReinitialisationMotDePasse(System.Collections.Generic.List<System.Tuple<string, string>> listeCompte, System.AsyncCallback callback, object asyncState);
        
        void EndReinitialisationMotDePasse(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetVersion", ReplyAction="http://tempuri.org/IServiceTelefi/GetVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        string GetVersion();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetVersion", ReplyAction="http://tempuri.org/IServiceTelefi/GetVersionResponse")]
        System.IAsyncResult BeginGetVersion(System.AsyncCallback callback, object asyncState);
        
        string EndGetVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ControlerPiecesContractuelles", ReplyAction="http://tempuri.org/IServiceTelefi/ControlerPiecesContractuellesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Dematerialisation.ResultatControleContrat ControlerPiecesContractuelles(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ControlerPiecesContractuelles", ReplyAction="http://tempuri.org/IServiceTelefi/ControlerPiecesContractuellesResponse")]
        System.IAsyncResult BeginControlerPiecesContractuelles(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Dematerialisation.ResultatControleContrat EndControlerPiecesContractuelles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/SEDebloquerPieceIdentite", ReplyAction="http://tempuri.org/IServiceTelefi/SEDebloquerPieceIdentiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void SEDebloquerPieceIdentite(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, bool debloquer);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/SEDebloquerPieceIdentite", ReplyAction="http://tempuri.org/IServiceTelefi/SEDebloquerPieceIdentiteResponse")]
        System.IAsyncResult BeginSEDebloquerPieceIdentite(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, bool debloquer, System.AsyncCallback callback, object asyncState);
        
        void EndSEDebloquerPieceIdentite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindDepartement", ReplyAction="http://tempuri.org/IServiceTelefi/FindDepartementResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Localisation.Departement FindDepartement(Pribenia.Telefi.Bo.Credentials credentials, string codeDepartement);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindDepartement", ReplyAction="http://tempuri.org/IServiceTelefi/FindDepartementResponse")]
        System.IAsyncResult BeginFindDepartement(Pribenia.Telefi.Bo.Credentials credentials, string codeDepartement, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Localisation.Departement EndFindDepartement(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarifDernierMouvementDateTimes", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarifDernierMouvementDateTimesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.Dictionary<long, System.DateTime> FindTarifDernierMouvementDateTimes(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> tarifIdList);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarifDernierMouvementDateTimes", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarifDernierMouvementDateTimesResponse")]
        System.IAsyncResult BeginFindTarifDernierMouvementDateTimes(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> tarifIdList, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<long, System.DateTime> EndFindTarifDernierMouvementDateTimes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GenererAuthenticationToken", ReplyAction="http://tempuri.org/IServiceTelefi/GenererAuthenticationTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        string GenererAuthenticationToken(Pribenia.Telefi.Bo.Credentials credentials);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GenererAuthenticationToken", ReplyAction="http://tempuri.org/IServiceTelefi/GenererAuthenticationTokenResponse")]
        System.IAsyncResult BeginGenererAuthenticationToken(Pribenia.Telefi.Bo.Credentials credentials, System.AsyncCallback callback, object asyncState);
        
        string EndGenererAuthenticationToken(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/InitialiserSignatureElectronique", ReplyAction="http://tempuri.org/IServiceTelefi/InitialiserSignatureElectroniqueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        string InitialiserSignatureElectronique(Pribenia.Telefi.Bo.Credentials credentials, string token, string tarifId, Pribenia.Telefi.Bo.Editique.TypeLiasseEnum typeLiasse, Pribenia.Telefi.Bo.SignatureElectronique.TypeParcoursSignatureElectroniqueEnum typeParcoursSignatureElectronique);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/InitialiserSignatureElectronique", ReplyAction="http://tempuri.org/IServiceTelefi/InitialiserSignatureElectroniqueResponse")]
        System.IAsyncResult BeginInitialiserSignatureElectronique(Pribenia.Telefi.Bo.Credentials credentials, string token, string tarifId, Pribenia.Telefi.Bo.Editique.TypeLiasseEnum typeLiasse, Pribenia.Telefi.Bo.SignatureElectronique.TypeParcoursSignatureElectroniqueEnum typeParcoursSignatureElectronique, System.AsyncCallback callback, object asyncState);
        
        string EndInitialiserSignatureElectronique(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ConsoliderBeneficiaireEffectifDecision", ReplyAction="http://tempuri.org/IServiceTelefi/ConsoliderBeneficiaireEffectifDecisionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectifRetourConsolidation ConsoliderBeneficiaireEffectifDecision(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ConsoliderBeneficiaireEffectifDecision", ReplyAction="http://tempuri.org/IServiceTelefi/ConsoliderBeneficiaireEffectifDecisionResponse")]
        System.IAsyncResult BeginConsoliderBeneficiaireEffectifDecision(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectifRetourConsolidation EndConsoliderBeneficiaireEffectifDecision(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ValiderBeneficiaireEffectif", ReplyAction="http://tempuri.org/IServiceTelefi/ValiderBeneficiaireEffectifResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void ValiderBeneficiaireEffectif(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectif beneficiaireEffectif, int codeTiersEntreprise);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ValiderBeneficiaireEffectif", ReplyAction="http://tempuri.org/IServiceTelefi/ValiderBeneficiaireEffectifResponse")]
        System.IAsyncResult BeginValiderBeneficiaireEffectif(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectif beneficiaireEffectif, int codeTiersEntreprise, System.AsyncCallback callback, object asyncState);
        
        void EndValiderBeneficiaireEffectif(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ValiderBeneficiaireEffectifByTarif", ReplyAction="http://tempuri.org/IServiceTelefi/ValiderBeneficiaireEffectifByTarifResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void ValiderBeneficiaireEffectifByTarif(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectif beneficiaireEffectif, long idTarif);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ValiderBeneficiaireEffectifByTarif", ReplyAction="http://tempuri.org/IServiceTelefi/ValiderBeneficiaireEffectifByTarifResponse")]
        System.IAsyncResult BeginValiderBeneficiaireEffectifByTarif(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectif beneficiaireEffectif, long idTarif, System.AsyncCallback callback, object asyncState);
        
        void EndValiderBeneficiaireEffectifByTarif(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/DeterminerAffectationProduction", ReplyAction="http://tempuri.org/IServiceTelefi/DeterminerAffectationProductionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion.AffectationApi DeterminerAffectationProduction(Pribenia.Telefi.Bo.Credentials credentials, string codeApporteur, bool estVehiculeNeuf, string codeMarque);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/DeterminerAffectationProduction", ReplyAction="http://tempuri.org/IServiceTelefi/DeterminerAffectationProductionResponse")]
        System.IAsyncResult BeginDeterminerAffectationProduction(Pribenia.Telefi.Bo.Credentials credentials, string codeApporteur, bool estVehiculeNeuf, string codeMarque, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion.AffectationApi EndDeterminerAffectationProduction(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/CalculerAffectationProduction", ReplyAction="http://tempuri.org/IServiceTelefi/CalculerAffectationProductionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.ReseauCommercial.CalculerAffectationProductionResponse CalculerAffectationProduction(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.ReseauCommercial.CalculerAffectationProductionRequest calculerAffectationProductionCritere);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/CalculerAffectationProduction", ReplyAction="http://tempuri.org/IServiceTelefi/CalculerAffectationProductionResponse")]
        System.IAsyncResult BeginCalculerAffectationProduction(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.ReseauCommercial.CalculerAffectationProductionRequest calculerAffectationProductionCritere, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.ReseauCommercial.CalculerAffectationProductionResponse EndCalculerAffectationProduction(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/SauvegarderLogsCalculAffectationProduction", ReplyAction="http://tempuri.org/IServiceTelefi/SauvegarderLogsCalculAffectationProductionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void SauvegarderLogsCalculAffectationProduction(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion.AffectationApiLog affectationApiLog);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/SauvegarderLogsCalculAffectationProduction", ReplyAction="http://tempuri.org/IServiceTelefi/SauvegarderLogsCalculAffectationProductionResponse")]
        System.IAsyncResult BeginSauvegarderLogsCalculAffectationProduction(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion.AffectationApiLog affectationApiLog, System.AsyncCallback callback, object asyncState);
        
        void EndSauvegarderLogsCalculAffectationProduction(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ProlongerDateTransfertEkipAuto", ReplyAction="http://tempuri.org/IServiceTelefi/ProlongerDateTransfertEkipAutoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.DateTime ProlongerDateTransfertEkipAuto(Pribenia.Telefi.Bo.Credentials credentials, long idTarif);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ProlongerDateTransfertEkipAuto", ReplyAction="http://tempuri.org/IServiceTelefi/ProlongerDateTransfertEkipAutoResponse")]
        System.IAsyncResult BeginProlongerDateTransfertEkipAuto(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.AsyncCallback callback, object asyncState);
        
        System.DateTime EndProlongerDateTransfertEkipAuto(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetListePackPrestationCommercialeValide", ReplyAction="http://tempuri.org/IServiceTelefi/GetListePackPrestationCommercialeValideResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PackPrestationsCommerciales> GetListePackPrestationCommercialeValide();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetListePackPrestationCommercialeValide", ReplyAction="http://tempuri.org/IServiceTelefi/GetListePackPrestationCommercialeValideResponse")]
        System.IAsyncResult BeginGetListePackPrestationCommercialeValide(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PackPrestationsCommerciales> EndGetListePackPrestationCommercialeValide(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllJustificatifsEditique", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllJustificatifsEditiqueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.JustificatifsEditique> FindAllJustificatifsEditique(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllJustificatifsEditique", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllJustificatifsEditiqueResponse")]
        System.IAsyncResult BeginFindAllJustificatifsEditique(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.JustificatifsEditique> EndFindAllJustificatifsEditique(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindJustificatifsAccordAgence", ReplyAction="http://tempuri.org/IServiceTelefi/FindJustificatifsAccordAgenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> FindJustificatifsAccordAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, string culture);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindJustificatifsAccordAgence", ReplyAction="http://tempuri.org/IServiceTelefi/FindJustificatifsAccordAgenceResponse")]
        System.IAsyncResult BeginFindJustificatifsAccordAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, string culture, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> EndFindJustificatifsAccordAgence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindPolitiquePrixConcession", ReplyAction="http://tempuri.org/IServiceTelefi/FindPolitiquePrixConcessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.PolitiquePrix> FindPolitiquePrixConcession(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindPolitiquePrixConcession", ReplyAction="http://tempuri.org/IServiceTelefi/FindPolitiquePrixConcessionResponse")]
        System.IAsyncResult BeginFindPolitiquePrixConcession(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.PolitiquePrix> EndFindPolitiquePrixConcession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindPolitiquePrixStandardPromoNationale", ReplyAction="http://tempuri.org/IServiceTelefi/FindPolitiquePrixStandardPromoNationaleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.PolitiquePrix> FindPolitiquePrixStandardPromoNationale(Pribenia.Telefi.Bo.Credentials credentials);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindPolitiquePrixStandardPromoNationale", ReplyAction="http://tempuri.org/IServiceTelefi/FindPolitiquePrixStandardPromoNationaleResponse")]
        System.IAsyncResult BeginFindPolitiquePrixStandardPromoNationale(Pribenia.Telefi.Bo.Credentials credentials, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.PolitiquePrix> EndFindPolitiquePrixStandardPromoNationale(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindPolitiquePrixPromoLocaleConventionCommerciale", ReplyAction="http://tempuri.org/IServiceTelefi/FindPolitiquePrixPromoLocaleConventionCommercialeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.PolitiquePrix> FindPolitiquePrixPromoLocaleConventionCommerciale(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindPolitiquePrixPromoLocaleConventionCommerciale", ReplyAction="http://tempuri.org/IServiceTelefi/FindPolitiquePrixPromoLocaleConventionCommercialeResponse")]
        System.IAsyncResult BeginFindPolitiquePrixPromoLocaleConventionCommerciale(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.PolitiquePrix> EndFindPolitiquePrixPromoLocaleConventionCommerciale(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindPolitiquePrestationConcession", ReplyAction="http://tempuri.org/IServiceTelefi/FindPolitiquePrestationConcessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation> FindPolitiquePrestationConcession(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindPolitiquePrestationConcession", ReplyAction="http://tempuri.org/IServiceTelefi/FindPolitiquePrestationConcessionResponse")]
        System.IAsyncResult BeginFindPolitiquePrestationConcession(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation> EndFindPolitiquePrestationConcession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindPolitiquePrestationStandardPromoNationale", ReplyAction="http://tempuri.org/IServiceTelefi/FindPolitiquePrestationStandardPromoNationaleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation> FindPolitiquePrestationStandardPromoNationale(Pribenia.Telefi.Bo.Credentials credentials);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindPolitiquePrestationStandardPromoNationale", ReplyAction="http://tempuri.org/IServiceTelefi/FindPolitiquePrestationStandardPromoNationaleResponse")]
        System.IAsyncResult BeginFindPolitiquePrestationStandardPromoNationale(Pribenia.Telefi.Bo.Credentials credentials, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation> EndFindPolitiquePrestationStandardPromoNationale(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindPolitiquePrestationPromoLocaleConventionCommerciale", ReplyAction="http://tempuri.org/IServiceTelefi/FindPolitiquePrestationPromoLocaleConventionCommercialeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation> FindPolitiquePrestationPromoLocaleConventionCommerciale(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindPolitiquePrestationPromoLocaleConventionCommerciale", ReplyAction="http://tempuri.org/IServiceTelefi/FindPolitiquePrestationPromoLocaleConventionCommercialeResponse")]
        System.IAsyncResult BeginFindPolitiquePrestationPromoLocaleConventionCommerciale(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeTiers, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PolitiquePrestation> EndFindPolitiquePrestationPromoLocaleConventionCommerciale(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllCodesApporteursLA11SansEntretien", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllCodesApporteursLA11SansEntretienResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.ExceptionLA11SansEntretien> FindAllCodesApporteursLA11SansEntretien();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllCodesApporteursLA11SansEntretien", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllCodesApporteursLA11SansEntretienResponse")]
        System.IAsyncResult BeginFindAllCodesApporteursLA11SansEntretien(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.ExceptionLA11SansEntretien> EndFindAllCodesApporteursLA11SansEntretien(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetListVendeursEKIPByCodeConcession", ReplyAction="http://tempuri.org/IServiceTelefi/GetListVendeursEKIPByCodeConcessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.VendeurEKIP> GetListVendeursEKIPByCodeConcession(string codeConcession);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetListVendeursEKIPByCodeConcession", ReplyAction="http://tempuri.org/IServiceTelefi/GetListVendeursEKIPByCodeConcessionResponse")]
        System.IAsyncResult BeginGetListVendeursEKIPByCodeConcession(string codeConcession, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.VendeurEKIP> EndGetListVendeursEKIPByCodeConcession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAgentsSG", ReplyAction="http://tempuri.org/IServiceTelefi/FindAgentsSGResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.AgentSG> FindAgentsSG(Pribenia.Telefi.Bo.Credentials credentials, string valeur, string champAD);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAgentsSG", ReplyAction="http://tempuri.org/IServiceTelefi/FindAgentsSGResponse")]
        System.IAsyncResult BeginFindAgentsSG(Pribenia.Telefi.Bo.Credentials credentials, string valeur, string champAD, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.AgentSG> EndFindAgentsSG(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/DeletePolitiquePrestationByCode", ReplyAction="http://tempuri.org/IServiceTelefi/DeletePolitiquePrestationByCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        void DeletePolitiquePrestationByCode(string idPolPresta);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/DeletePolitiquePrestationByCode", ReplyAction="http://tempuri.org/IServiceTelefi/DeletePolitiquePrestationByCodeResponse")]
        System.IAsyncResult BeginDeletePolitiquePrestationByCode(string idPolPresta, System.AsyncCallback callback, object asyncState);
        
        void EndDeletePolitiquePrestationByCode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindNotesProjetByIdTarif", ReplyAction="http://tempuri.org/IServiceTelefi/FindNotesProjetByIdTarifResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Note> FindNotesProjetByIdTarif(Pribenia.Telefi.Bo.Credentials credentials, long idProjet);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindNotesProjetByIdTarif", ReplyAction="http://tempuri.org/IServiceTelefi/FindNotesProjetByIdTarifResponse")]
        System.IAsyncResult BeginFindNotesProjetByIdTarif(Pribenia.Telefi.Bo.Credentials credentials, long idProjet, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Note> EndFindNotesProjetByIdTarif(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/SaveNote", ReplyAction="http://tempuri.org/IServiceTelefi/SaveNoteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.Note SaveNote(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Note note);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/SaveNote", ReplyAction="http://tempuri.org/IServiceTelefi/SaveNoteResponse")]
        System.IAsyncResult BeginSaveNote(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Note note, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.Note EndSaveNote(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeTransfertAutomatiquePrevu", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeTransfertAutomatiquePrevuResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnEtudeTransfertAutomatiquePrevu(out long count, Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc, int page, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeTransfertAutomatiquePrevu", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeTransfertAutomatiquePrevuResponse")]
        System.IAsyncResult BeginFindTarificationEnEtudeTransfertAutomatiquePrevu(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnEtudeTransfertAutomatiquePrevu(out long count, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAcceptationDRIS", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAcceptationDRISResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnEtudeAcceptationDRIS(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAcceptationDRIS", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAcceptationDRISResponse")]
        System.IAsyncResult BeginFindTarificationEnEtudeAcceptationDRIS(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnEtudeAcceptationDRIS(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/DemandeControleDonneesBancaires", ReplyAction="http://tempuri.org/IServiceTelefi/DemandeControleDonneesBancairesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.RetourControleDonneesBancaires DemandeControleDonneesBancaires(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> listeCouplesIbanBic, string codeAppelant);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/DemandeControleDonneesBancaires", ReplyAction="http://tempuri.org/IServiceTelefi/DemandeControleDonneesBancairesResponse")]
        System.IAsyncResult BeginDemandeControleDonneesBancaires(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> listeCouplesIbanBic, string codeAppelant, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.RetourControleDonneesBancaires EndDemandeControleDonneesBancaires(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ObtenirBicDepuisIban", ReplyAction="http://tempuri.org/IServiceTelefi/ObtenirBicDepuisIbanResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<string> ObtenirBicDepuisIban(Pribenia.Telefi.Bo.Credentials credentials, string iban, string codeAppelant);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ObtenirBicDepuisIban", ReplyAction="http://tempuri.org/IServiceTelefi/ObtenirBicDepuisIbanResponse")]
        System.IAsyncResult BeginObtenirBicDepuisIban(Pribenia.Telefi.Bo.Credentials credentials, string iban, string codeAppelant, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<string> EndObtenirBicDepuisIban(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/AfficherSynthese", ReplyAction="http://tempuri.org/IServiceTelefi/AfficherSyntheseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Decision.SyntheseDecision AfficherSynthese(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/AfficherSynthese", ReplyAction="http://tempuri.org/IServiceTelefi/AfficherSyntheseResponse")]
        System.IAsyncResult BeginAfficherSynthese(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Decision.SyntheseDecision EndAfficherSynthese(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/AfficherSyntheseAvecNumeroAffaireEkipCompensee", ReplyAction="http://tempuri.org/IServiceTelefi/AfficherSyntheseAvecNumeroAffaireEkipCompenseeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Decision.SyntheseDecision AfficherSyntheseAvecNumeroAffaireEkipCompensee(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string numeroAffaireEkipCompensee);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/AfficherSyntheseAvecNumeroAffaireEkipCompensee", ReplyAction="http://tempuri.org/IServiceTelefi/AfficherSyntheseAvecNumeroAffaireEkipCompenseeResponse")]
        System.IAsyncResult BeginAfficherSyntheseAvecNumeroAffaireEkipCompensee(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string numeroAffaireEkipCompensee, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Decision.SyntheseDecision EndAfficherSyntheseAvecNumeroAffaireEkipCompensee(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/LecturePrecoComplete", ReplyAction="http://tempuri.org/IServiceTelefi/LecturePrecoCompleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Decision.LecturePrecoComplete LecturePrecoComplete(Pribenia.Telefi.Bo.Credentials credentials, string IdSpot);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/LecturePrecoComplete", ReplyAction="http://tempuri.org/IServiceTelefi/LecturePrecoCompleteResponse")]
        System.IAsyncResult BeginLecturePrecoComplete(Pribenia.Telefi.Bo.Credentials credentials, string IdSpot, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Decision.LecturePrecoComplete EndLecturePrecoComplete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetListEnquete", ReplyAction="http://tempuri.org/IServiceTelefi/GetListEnqueteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Decision.Enquete> GetListEnquete(Pribenia.Telefi.Bo.Credentials credentials, string IdAffaire);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetListEnquete", ReplyAction="http://tempuri.org/IServiceTelefi/GetListEnqueteResponse")]
        System.IAsyncResult BeginGetListEnquete(Pribenia.Telefi.Bo.Credentials credentials, string IdAffaire, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Decision.Enquete> EndGetListEnquete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/AjouterEnquete", ReplyAction="http://tempuri.org/IServiceTelefi/AjouterEnqueteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void AjouterEnquete(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Decision.Enquete Data);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/AjouterEnquete", ReplyAction="http://tempuri.org/IServiceTelefi/AjouterEnqueteResponse")]
        System.IAsyncResult BeginAjouterEnquete(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Decision.Enquete Data, System.AsyncCallback callback, object asyncState);
        
        void EndAjouterEnquete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetListDecision", ReplyAction="http://tempuri.org/IServiceTelefi/GetListDecisionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Decision.BoDecision> GetListDecision(Pribenia.Telefi.Bo.Credentials credentials, string IdAffaire);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetListDecision", ReplyAction="http://tempuri.org/IServiceTelefi/GetListDecisionResponse")]
        System.IAsyncResult BeginGetListDecision(Pribenia.Telefi.Bo.Credentials credentials, string IdAffaire, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Decision.BoDecision> EndGetListDecision(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/AjouterDecision", ReplyAction="http://tempuri.org/IServiceTelefi/AjouterDecisionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void AjouterDecision(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Decision.BoDecision Data);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/AjouterDecision", ReplyAction="http://tempuri.org/IServiceTelefi/AjouterDecisionResponse")]
        System.IAsyncResult BeginAjouterDecision(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Decision.BoDecision Data, System.AsyncCallback callback, object asyncState);
        
        void EndAjouterDecision(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetCodificationDecision", ReplyAction="http://tempuri.org/IServiceTelefi/GetCodificationDecisionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Decision.CodificationDecision> GetCodificationDecision(string Code);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetCodificationDecision", ReplyAction="http://tempuri.org/IServiceTelefi/GetCodificationDecisionResponse")]
        System.IAsyncResult BeginGetCodificationDecision(string Code, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Decision.CodificationDecision> EndGetCodificationDecision(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/InitFichierExcelRisque", ReplyAction="http://tempuri.org/IServiceTelefi/InitFichierExcelRisqueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void InitFichierExcelRisque(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/InitFichierExcelRisque", ReplyAction="http://tempuri.org/IServiceTelefi/InitFichierExcelRisqueResponse")]
        System.IAsyncResult BeginInitFichierExcelRisque(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        void EndInitFichierExcelRisque(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/Reveil", ReplyAction="http://tempuri.org/IServiceTelefi/ReveilResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        void Reveil();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/Reveil", ReplyAction="http://tempuri.org/IServiceTelefi/ReveilResponse")]
        System.IAsyncResult BeginReveil(System.AsyncCallback callback, object asyncState);
        
        void EndReveil(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/BddEstEnModeHd", ReplyAction="http://tempuri.org/IServiceTelefi/BddEstEnModeHdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        bool BddEstEnModeHd(Pribenia.Telefi.Bo.Credentials credentials);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/BddEstEnModeHd", ReplyAction="http://tempuri.org/IServiceTelefi/BddEstEnModeHdResponse")]
        System.IAsyncResult BeginBddEstEnModeHd(Pribenia.Telefi.Bo.Credentials credentials, System.AsyncCallback callback, object asyncState);
        
        bool EndBddEstEnModeHd(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetListVendeursByCodeConcession", ReplyAction="http://tempuri.org/IServiceTelefi/GetListVendeursByCodeConcessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Vendeur> GetListVendeursByCodeConcession(Pribenia.Telefi.Bo.Credentials credentials, string codeConcession);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetListVendeursByCodeConcession", ReplyAction="http://tempuri.org/IServiceTelefi/GetListVendeursByCodeConcessionResponse")]
        System.IAsyncResult BeginGetListVendeursByCodeConcession(Pribenia.Telefi.Bo.Credentials credentials, string codeConcession, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Vendeur> EndGetListVendeursByCodeConcession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/SaveVendeur", ReplyAction="http://tempuri.org/IServiceTelefi/SaveVendeurResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tiers.Vendeur SaveVendeur(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tiers.Vendeur vendeur);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/SaveVendeur", ReplyAction="http://tempuri.org/IServiceTelefi/SaveVendeurResponse")]
        System.IAsyncResult BeginSaveVendeur(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tiers.Vendeur vendeur, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tiers.Vendeur EndSaveVendeur(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/RadierVendeur", ReplyAction="http://tempuri.org/IServiceTelefi/RadierVendeurResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tiers.Vendeur RadierVendeur(Pribenia.Telefi.Bo.Credentials credentials, int idVendeur, System.DateTime dateRadiation);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/RadierVendeur", ReplyAction="http://tempuri.org/IServiceTelefi/RadierVendeurResponse")]
        System.IAsyncResult BeginRadierVendeur(Pribenia.Telefi.Bo.Credentials credentials, int idVendeur, System.DateTime dateRadiation, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tiers.Vendeur EndRadierVendeur(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetProjetById", ReplyAction="http://tempuri.org/IServiceTelefi/GetProjetByIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.Projet GetProjetById(Pribenia.Telefi.Bo.Credentials credentials, long idProjet);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetProjetById", ReplyAction="http://tempuri.org/IServiceTelefi/GetProjetByIdResponse")]
        System.IAsyncResult BeginGetProjetById(Pribenia.Telefi.Bo.Credentials credentials, long idProjet, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.Projet EndGetProjetById(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllReglesGestionCiblage", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllReglesGestionCiblageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.RegleGestionCiblage> FindAllReglesGestionCiblage(Pribenia.Telefi.Bo.Credentials credentials);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllReglesGestionCiblage", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllReglesGestionCiblageResponse")]
        System.IAsyncResult BeginFindAllReglesGestionCiblage(Pribenia.Telefi.Bo.Credentials credentials, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.RegleGestionCiblage> EndFindAllReglesGestionCiblage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/UpdateRegleGestionCiblage", ReplyAction="http://tempuri.org/IServiceTelefi/UpdateRegleGestionCiblageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void UpdateRegleGestionCiblage(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.RegleGestionCiblage rgc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/UpdateRegleGestionCiblage", ReplyAction="http://tempuri.org/IServiceTelefi/UpdateRegleGestionCiblageResponse")]
        System.IAsyncResult BeginUpdateRegleGestionCiblage(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.RegleGestionCiblage rgc, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateRegleGestionCiblage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllStatutHistoByIdTarif", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllStatutHistoByIdTarifResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.StatutHisto> FindAllStatutHistoByIdTarif(Pribenia.Telefi.Bo.Credentials credentials, long idTarif);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllStatutHistoByIdTarif", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllStatutHistoByIdTarifResponse")]
        System.IAsyncResult BeginFindAllStatutHistoByIdTarif(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.StatutHisto> EndFindAllStatutHistoByIdTarif(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/AnticiperPrecoAffaire", ReplyAction="http://tempuri.org/IServiceTelefi/AnticiperPrecoAffaireResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void AnticiperPrecoAffaire(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Integration.AffaireExterne affaire);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/AnticiperPrecoAffaire", ReplyAction="http://tempuri.org/IServiceTelefi/AnticiperPrecoAffaireResponse")]
        System.IAsyncResult BeginAnticiperPrecoAffaire(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Integration.AffaireExterne affaire, System.AsyncCallback callback, object asyncState);
        
        void EndAnticiperPrecoAffaire(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ExisteSignatureTerminee", ReplyAction="http://tempuri.org/IServiceTelefi/ExisteSignatureTermineeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        bool ExisteSignatureTerminee(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ExisteSignatureTerminee", ReplyAction="http://tempuri.org/IServiceTelefi/ExisteSignatureTermineeResponse")]
        System.IAsyncResult BeginExisteSignatureTerminee(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        bool EndExisteSignatureTerminee(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/SignatureEnCoursEstTerminee", ReplyAction="http://tempuri.org/IServiceTelefi/SignatureEnCoursEstTermineeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        bool SignatureEnCoursEstTerminee(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/SignatureEnCoursEstTerminee", ReplyAction="http://tempuri.org/IServiceTelefi/SignatureEnCoursEstTermineeResponse")]
        System.IAsyncResult BeginSignatureEnCoursEstTerminee(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        bool EndSignatureEnCoursEstTerminee(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/PieceIdentiteRequise", ReplyAction="http://tempuri.org/IServiceTelefi/PieceIdentiteRequiseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        bool PieceIdentiteRequise(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int codeTiers);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/PieceIdentiteRequise", ReplyAction="http://tempuri.org/IServiceTelefi/PieceIdentiteRequiseResponse")]
        System.IAsyncResult BeginPieceIdentiteRequise(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int codeTiers, System.AsyncCallback callback, object asyncState);
        
        bool EndPieceIdentiteRequise(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EnregistrerPieceIdentite", ReplyAction="http://tempuri.org/IServiceTelefi/EnregistrerPieceIdentiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void EnregistrerPieceIdentite(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int codeTiers, byte[] contenu);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EnregistrerPieceIdentite", ReplyAction="http://tempuri.org/IServiceTelefi/EnregistrerPieceIdentiteResponse")]
        System.IAsyncResult BeginEnregistrerPieceIdentite(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int codeTiers, byte[] contenu, System.AsyncCallback callback, object asyncState);
        
        void EndEnregistrerPieceIdentite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EnregistreSupportDurable", ReplyAction="http://tempuri.org/IServiceTelefi/EnregistreSupportDurableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void EnregistreSupportDurable(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, Pribenia.Telefi.Bo.SignatureElectronique.ReponsesSupportDurable reponseSupportDurable);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EnregistreSupportDurable", ReplyAction="http://tempuri.org/IServiceTelefi/EnregistreSupportDurableResponse")]
        System.IAsyncResult BeginEnregistreSupportDurable(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, Pribenia.Telefi.Bo.SignatureElectronique.ReponsesSupportDurable reponseSupportDurable, System.AsyncCallback callback, object asyncState);
        
        void EndEnregistreSupportDurable(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetOffreElectroniquePapier", ReplyAction="http://tempuri.org/IServiceTelefi/GetOffreElectroniquePapierResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream GetOffreElectroniquePapier(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetOffreElectroniquePapier", ReplyAction="http://tempuri.org/IServiceTelefi/GetOffreElectroniquePapierResponse")]
        System.IAsyncResult BeginGetOffreElectroniquePapier(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetOffreElectroniquePapier(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EnvoiMailAccesSignatureElectronique", ReplyAction="http://tempuri.org/IServiceTelefi/EnvoiMailAccesSignatureElectroniqueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void EnvoiMailAccesSignatureElectronique(Pribenia.Telefi.Bo.Credentials credentials, long idTarif);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EnvoiMailAccesSignatureElectronique", ReplyAction="http://tempuri.org/IServiceTelefi/EnvoiMailAccesSignatureElectroniqueResponse")]
        System.IAsyncResult BeginEnvoiMailAccesSignatureElectronique(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.AsyncCallback callback, object asyncState);
        
        void EndEnvoiMailAccesSignatureElectronique(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EnvoiMailAccesSignatureElectroniqueADistance", ReplyAction="http://tempuri.org/IServiceTelefi/EnvoiMailAccesSignatureElectroniqueADistanceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void EnvoiMailAccesSignatureElectroniqueADistance(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, Pribenia.Telefi.Bo.SignatureElectronique.TypeParcoursSignatureElectroniqueEnum typeParcoursSE, System.Collections.Generic.List<string> adressesDestinataires);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EnvoiMailAccesSignatureElectroniqueADistance", ReplyAction="http://tempuri.org/IServiceTelefi/EnvoiMailAccesSignatureElectroniqueADistanceResponse")]
        System.IAsyncResult BeginEnvoiMailAccesSignatureElectroniqueADistance(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, Pribenia.Telefi.Bo.SignatureElectronique.TypeParcoursSignatureElectroniqueEnum typeParcoursSE, System.Collections.Generic.List<string> adressesDestinataires, System.AsyncCallback callback, object asyncState);
        
        void EndEnvoiMailAccesSignatureElectroniqueADistance(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ObtenirUrlVivaContact", ReplyAction="http://tempuri.org/IServiceTelefi/ObtenirUrlVivaContactResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        string ObtenirUrlVivaContact(Pribenia.Telefi.Bo.Credentials credentials, string returnUrl);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ObtenirUrlVivaContact", ReplyAction="http://tempuri.org/IServiceTelefi/ObtenirUrlVivaContactResponse")]
        System.IAsyncResult BeginObtenirUrlVivaContact(Pribenia.Telefi.Bo.Credentials credentials, string returnUrl, System.AsyncCallback callback, object asyncState);
        
        string EndObtenirUrlVivaContact(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetDossierDematTelefi", ReplyAction="http://tempuri.org/IServiceTelefi/GetDossierDematTelefiResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Dematerialisation.DossierDematTelefi GetDossierDematTelefi(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, bool inclusGestionDocCategories, bool inclusFilDiscussion, bool inclusNotificationApporteur, bool inclusNotificationClient, bool inclusArchivageMotifsRejet);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetDossierDematTelefi", ReplyAction="http://tempuri.org/IServiceTelefi/GetDossierDematTelefiResponse")]
        System.IAsyncResult BeginGetDossierDematTelefi(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, bool inclusGestionDocCategories, bool inclusFilDiscussion, bool inclusNotificationApporteur, bool inclusNotificationClient, bool inclusArchivageMotifsRejet, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Dematerialisation.DossierDematTelefi EndGetDossierDematTelefi(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/AssureAccessAffairePourVivaContact", ReplyAction="http://tempuri.org/IServiceTelefi/AssureAccessAffairePourVivaContactResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void AssureAccessAffairePourVivaContact(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/AssureAccessAffairePourVivaContact", ReplyAction="http://tempuri.org/IServiceTelefi/AssureAccessAffairePourVivaContactResponse")]
        System.IAsyncResult BeginAssureAccessAffairePourVivaContact(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState);
        
        void EndAssureAccessAffairePourVivaContact(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/AssureAccessAffairePourTherefore", ReplyAction="http://tempuri.org/IServiceTelefi/AssureAccessAffairePourThereforeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.TarifIdentifiant AssureAccessAffairePourTherefore(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/AssureAccessAffairePourTherefore", ReplyAction="http://tempuri.org/IServiceTelefi/AssureAccessAffairePourThereforeResponse")]
        System.IAsyncResult BeginAssureAccessAffairePourTherefore(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.TarifIdentifiant EndAssureAccessAffairePourTherefore(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/AssureAccessAffairePourOffreElectronique", ReplyAction="http://tempuri.org/IServiceTelefi/AssureAccessAffairePourOffreElectroniqueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void AssureAccessAffairePourOffreElectronique(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/AssureAccessAffairePourOffreElectronique", ReplyAction="http://tempuri.org/IServiceTelefi/AssureAccessAffairePourOffreElectroniqueResponse")]
        System.IAsyncResult BeginAssureAccessAffairePourOffreElectronique(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState);
        
        void EndAssureAccessAffairePourOffreElectronique(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/InversionManuelleFlagAffaireDematerialisee", ReplyAction="http://tempuri.org/IServiceTelefi/InversionManuelleFlagAffaireDematerialiseeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.TarifBOWrapper InversionManuelleFlagAffaireDematerialisee(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/InversionManuelleFlagAffaireDematerialisee", ReplyAction="http://tempuri.org/IServiceTelefi/InversionManuelleFlagAffaireDematerialiseeResponse")]
        System.IAsyncResult BeginInversionManuelleFlagAffaireDematerialisee(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.TarifBOWrapper EndInversionManuelleFlagAffaireDematerialisee(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EnvoiEmailNotificationApporteur", ReplyAction="http://tempuri.org/IServiceTelefi/EnvoiEmailNotificationApporteurResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Dematerialisation.ErreurEmailNotification EnvoiEmailNotificationApporteur(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Dematerialisation.EmailNotificationApporteur mailNotificationApporteur);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EnvoiEmailNotificationApporteur", ReplyAction="http://tempuri.org/IServiceTelefi/EnvoiEmailNotificationApporteurResponse")]
        System.IAsyncResult BeginEnvoiEmailNotificationApporteur(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Dematerialisation.EmailNotificationApporteur mailNotificationApporteur, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Dematerialisation.ErreurEmailNotification EndEnvoiEmailNotificationApporteur(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetGestionDocCategories", ReplyAction="http://tempuri.org/IServiceTelefi/GetGestionDocCategoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocCategorie> GetGestionDocCategories(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetGestionDocCategories", ReplyAction="http://tempuri.org/IServiceTelefi/GetGestionDocCategoriesResponse")]
        System.IAsyncResult BeginGetGestionDocCategories(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocCategorie> EndGetGestionDocCategories(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/SavePieceAttendue", ReplyAction="http://tempuri.org/IServiceTelefi/SavePieceAttendueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue SavePieceAttendue(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue pieceAttendue);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/SavePieceAttendue", ReplyAction="http://tempuri.org/IServiceTelefi/SavePieceAttendueResponse")]
        System.IAsyncResult BeginSavePieceAttendue(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue pieceAttendue, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Dematerialisation.GestionDocPieceAttendue EndSavePieceAttendue(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/TransfertToAgenceOneWay", ReplyAction="http://tempuri.org/IServiceTelefi/TransfertToAgenceOneWayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void TransfertToAgenceOneWay(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/TransfertToAgenceOneWay", ReplyAction="http://tempuri.org/IServiceTelefi/TransfertToAgenceOneWayResponse")]
        System.IAsyncResult BeginTransfertToAgenceOneWay(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        void EndTransfertToAgenceOneWay(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/LectureRetourTransfertAgence", ReplyAction="http://tempuri.org/IServiceTelefi/LectureRetourTransfertAgenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.RetourPreconisation LectureRetourTransfertAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/LectureRetourTransfertAgence", ReplyAction="http://tempuri.org/IServiceTelefi/LectureRetourTransfertAgenceResponse")]
        System.IAsyncResult BeginLectureRetourTransfertAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.RetourPreconisation EndLectureRetourTransfertAgence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/TransfertToEkip", ReplyAction="http://tempuri.org/IServiceTelefi/TransfertToEkipResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        string TransfertToEkip(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/TransfertToEkip", ReplyAction="http://tempuri.org/IServiceTelefi/TransfertToEkipResponse")]
        System.IAsyncResult BeginTransfertToEkip(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        string EndTransfertToEkip(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ModifierAgenceProduction", ReplyAction="http://tempuri.org/IServiceTelefi/ModifierAgenceProductionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void ModifierAgenceProduction(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string codeAgence);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ModifierAgenceProduction", ReplyAction="http://tempuri.org/IServiceTelefi/ModifierAgenceProductionResponse")]
        System.IAsyncResult BeginModifierAgenceProduction(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string codeAgence, System.AsyncCallback callback, object asyncState);
        
        void EndModifierAgenceProduction(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ModifierAgenceProductionList", ReplyAction="http://tempuri.org/IServiceTelefi/ModifierAgenceProductionListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void ModifierAgenceProductionList(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string codeAgence);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ModifierAgenceProductionList", ReplyAction="http://tempuri.org/IServiceTelefi/ModifierAgenceProductionListResponse")]
        System.IAsyncResult BeginModifierAgenceProductionList(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string codeAgence, System.AsyncCallback callback, object asyncState);
        
        void EndModifierAgenceProductionList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ModifierServiceGestion", ReplyAction="http://tempuri.org/IServiceTelefi/ModifierServiceGestionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void ModifierServiceGestion(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string codeService);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ModifierServiceGestion", ReplyAction="http://tempuri.org/IServiceTelefi/ModifierServiceGestionResponse")]
        System.IAsyncResult BeginModifierServiceGestion(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string codeService, System.AsyncCallback callback, object asyncState);
        
        void EndModifierServiceGestion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ModifierGestionnaire", ReplyAction="http://tempuri.org/IServiceTelefi/ModifierGestionnaireResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void ModifierGestionnaire(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string loginNouveauGestionnaire);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ModifierGestionnaire", ReplyAction="http://tempuri.org/IServiceTelefi/ModifierGestionnaireResponse")]
        System.IAsyncResult BeginModifierGestionnaire(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string loginNouveauGestionnaire, System.AsyncCallback callback, object asyncState);
        
        void EndModifierGestionnaire(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ModifierCommentaireAgence", ReplyAction="http://tempuri.org/IServiceTelefi/ModifierCommentaireAgenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void ModifierCommentaireAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string commentaire);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ModifierCommentaireAgence", ReplyAction="http://tempuri.org/IServiceTelefi/ModifierCommentaireAgenceResponse")]
        System.IAsyncResult BeginModifierCommentaireAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, string commentaire, System.AsyncCallback callback, object asyncState);
        
        void EndModifierCommentaireAgence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ModifierRenouvelantPremium", ReplyAction="http://tempuri.org/IServiceTelefi/ModifierRenouvelantPremiumResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void ModifierRenouvelantPremium(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, bool isCoEmprunteur, bool isRenouvelantPremium);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ModifierRenouvelantPremium", ReplyAction="http://tempuri.org/IServiceTelefi/ModifierRenouvelantPremiumResponse")]
        System.IAsyncResult BeginModifierRenouvelantPremium(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, bool isCoEmprunteur, bool isRenouvelantPremium, System.AsyncCallback callback, object asyncState);
        
        void EndModifierRenouvelantPremium(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ModifierServiceGestionList", ReplyAction="http://tempuri.org/IServiceTelefi/ModifierServiceGestionListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void ModifierServiceGestionList(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string codeService);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ModifierServiceGestionList", ReplyAction="http://tempuri.org/IServiceTelefi/ModifierServiceGestionListResponse")]
        System.IAsyncResult BeginModifierServiceGestionList(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string codeService, System.AsyncCallback callback, object asyncState);
        
        void EndModifierServiceGestionList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ModifierGestionnaireList", ReplyAction="http://tempuri.org/IServiceTelefi/ModifierGestionnaireListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void ModifierGestionnaireList(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string loginNouveauGestionnaire);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ModifierGestionnaireList", ReplyAction="http://tempuri.org/IServiceTelefi/ModifierGestionnaireListResponse")]
        System.IAsyncResult BeginModifierGestionnaireList(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, string loginNouveauGestionnaire, System.AsyncCallback callback, object asyncState);
        
        void EndModifierGestionnaireList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EstimerEngagementReprise", ReplyAction="http://tempuri.org/IServiceTelefi/EstimerEngagementRepriseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Biens.ReponseCotation EstimerEngagementReprise(string codeModeleCysatix, int dureeFinancement, double kilometragePrevisionnel, double montantAccessoireHT, double montantOptionHT, System.DateTime dateTarification, string codeSocieteGestion, double tauxRemise);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EstimerEngagementReprise", ReplyAction="http://tempuri.org/IServiceTelefi/EstimerEngagementRepriseResponse")]
        System.IAsyncResult BeginEstimerEngagementReprise(string codeModeleCysatix, int dureeFinancement, double kilometragePrevisionnel, double montantAccessoireHT, double montantOptionHT, System.DateTime dateTarification, string codeSocieteGestion, double tauxRemise, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Biens.ReponseCotation EndEstimerEngagementReprise(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EstimerEngagementReprisePrevar", ReplyAction="http://tempuri.org/IServiceTelefi/EstimerEngagementReprisePrevarResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Biens.ReponseCotation EstimerEngagementReprisePrevar(Pribenia.Telefi.Bo.Biens.CotationDonneesEntrees cotationDonneesEntrees);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EstimerEngagementReprisePrevar", ReplyAction="http://tempuri.org/IServiceTelefi/EstimerEngagementReprisePrevarResponse")]
        System.IAsyncResult BeginEstimerEngagementReprisePrevar(Pribenia.Telefi.Bo.Biens.CotationDonneesEntrees cotationDonneesEntrees, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Biens.ReponseCotation EndEstimerEngagementReprisePrevar(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EnvoyerDevis", ReplyAction="http://tempuri.org/IServiceTelefi/EnvoyerDevisResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void EnvoyerDevis(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EnvoyerDevis", ReplyAction="http://tempuri.org/IServiceTelefi/EnvoyerDevisResponse")]
        System.IAsyncResult BeginEnvoyerDevis(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listIdTarification, System.AsyncCallback callback, object asyncState);
        
        void EndEnvoyerDevis(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetCotation", ReplyAction="http://tempuri.org/IServiceTelefi/GetCotationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Biens.ReponseCotation GetCotation(int idCotation);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetCotation", ReplyAction="http://tempuri.org/IServiceTelefi/GetCotationResponse")]
        System.IAsyncResult BeginGetCotation(int idCotation, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Biens.ReponseCotation EndGetCotation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllStatut", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllStatutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Statut> FindAllStatut(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllStatut", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllStatutResponse")]
        System.IAsyncResult BeginFindAllStatut(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Statut> EndFindAllStatut(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllStatutMandat", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllStatutMandatResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.StatutMandat> FindAllStatutMandat(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllStatutMandat", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllStatutMandatResponse")]
        System.IAsyncResult BeginFindAllStatutMandat(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.StatutMandat> EndFindAllStatutMandat(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllEvenement", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllEvenementResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Evenement> FindAllEvenement(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllEvenement", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllEvenementResponse")]
        System.IAsyncResult BeginFindAllEvenement(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Evenement> EndFindAllEvenement(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllEvenementHisto", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllEvenementHistoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.EvenementHisto> FindAllEvenementHisto(Pribenia.Telefi.Bo.Credentials credentials, long tarif);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllEvenementHisto", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllEvenementHistoResponse")]
        System.IAsyncResult BeginFindAllEvenementHisto(Pribenia.Telefi.Bo.Credentials credentials, long tarif, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.EvenementHisto> EndFindAllEvenementHisto(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/AjouterEvenementHisto", ReplyAction="http://tempuri.org/IServiceTelefi/AjouterEvenementHistoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.EvenementHisto AjouterEvenementHisto(Pribenia.Telefi.Bo.Credentials credentials, long tarif, string codeEvenement, System.DateTime dateEvenement, string aEteEnvoyeParMail);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/AjouterEvenementHisto", ReplyAction="http://tempuri.org/IServiceTelefi/AjouterEvenementHistoResponse")]
        System.IAsyncResult BeginAjouterEvenementHisto(Pribenia.Telefi.Bo.Credentials credentials, long tarif, string codeEvenement, System.DateTime dateEvenement, string aEteEnvoyeParMail, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.EvenementHisto EndAjouterEvenementHisto(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/AjouterEvenementHistoListe", ReplyAction="http://tempuri.org/IServiceTelefi/AjouterEvenementHistoListeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.EvenementHisto> AjouterEvenementHistoListe(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> tarif, string codeEvenement, System.DateTime dateEvenement, string aEteEnvoyeParMail);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/AjouterEvenementHistoListe", ReplyAction="http://tempuri.org/IServiceTelefi/AjouterEvenementHistoListeResponse")]
        System.IAsyncResult BeginAjouterEvenementHistoListe(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> tarif, string codeEvenement, System.DateTime dateEvenement, string aEteEnvoyeParMail, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.EvenementHisto> EndAjouterEvenementHistoListe(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/DeleteEvenementHisto", ReplyAction="http://tempuri.org/IServiceTelefi/DeleteEvenementHistoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void DeleteEvenementHisto(Pribenia.Telefi.Bo.Credentials credentials, string idEvenementHisto);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/DeleteEvenementHisto", ReplyAction="http://tempuri.org/IServiceTelefi/DeleteEvenementHistoResponse")]
        System.IAsyncResult BeginDeleteEvenementHisto(Pribenia.Telefi.Bo.Credentials credentials, string idEvenementHisto, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteEvenementHisto(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EnvoyerNotificationEvenement", ReplyAction="http://tempuri.org/IServiceTelefi/EnvoyerNotificationEvenementResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void EnvoyerNotificationEvenement(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listAdresse, string sujetMail, string corpsMail, Pribenia.Telefi.Bo.Tarification.EvenementHisto eh);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EnvoyerNotificationEvenement", ReplyAction="http://tempuri.org/IServiceTelefi/EnvoyerNotificationEvenementResponse")]
        System.IAsyncResult BeginEnvoyerNotificationEvenement(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listAdresse, string sujetMail, string corpsMail, Pribenia.Telefi.Bo.Tarification.EvenementHisto eh, System.AsyncCallback callback, object asyncState);
        
        void EndEnvoyerNotificationEvenement(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerDevis", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDevisResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerDevis(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerDevis", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDevisResponse")]
        System.IAsyncResult BeginEditerDevis(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerDevis(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerDevisDirect", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDevisDirectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerDevisDirect(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerDevisDirect", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDevisDirectResponse")]
        System.IAsyncResult BeginEditerDevisDirect(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarification, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerDevisDirect(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerDevisAvecDureeValiditee", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDevisAvecDureeValiditeeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerDevisAvecDureeValiditee(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int dureeValiditee);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerDevisAvecDureeValiditee", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDevisAvecDureeValiditeeResponse")]
        System.IAsyncResult BeginEditerDevisAvecDureeValiditee(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, int dureeValiditee, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerDevisAvecDureeValiditee(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerDevisDirectAvecDureeValiditee", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDevisDirectAvecDureeValiditeeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerDevisDirectAvecDureeValiditee(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarification, int dureeValiditee);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerDevisDirectAvecDureeValiditee", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDevisDirectAvecDureeValiditeeResponse")]
        System.IAsyncResult BeginEditerDevisDirectAvecDureeValiditee(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarification, int dureeValiditee, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerDevisDirectAvecDureeValiditee(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerAccordFinancementAgence", ReplyAction="http://tempuri.org/IServiceTelefi/EditerAccordFinancementAgenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerAccordFinancementAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> justificatifs);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerAccordFinancementAgence", ReplyAction="http://tempuri.org/IServiceTelefi/EditerAccordFinancementAgenceResponse")]
        System.IAsyncResult BeginEditerAccordFinancementAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> justificatifs, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerAccordFinancementAgence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerBonDeCommande", ReplyAction="http://tempuri.org/IServiceTelefi/EditerBonDeCommandeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerBonDeCommande(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerBonDeCommande", ReplyAction="http://tempuri.org/IServiceTelefi/EditerBonDeCommandeResponse")]
        System.IAsyncResult BeginEditerBonDeCommande(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerBonDeCommande(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerAccordFinancementAgenceMultiDiffusion", ReplyAction="http://tempuri.org/IServiceTelefi/EditerAccordFinancementAgenceMultiDiffusionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void EditerAccordFinancementAgenceMultiDiffusion(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> justificatifs, System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.DestinataireAccord> destinataires);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerAccordFinancementAgenceMultiDiffusion", ReplyAction="http://tempuri.org/IServiceTelefi/EditerAccordFinancementAgenceMultiDiffusionResponse")]
        System.IAsyncResult BeginEditerAccordFinancementAgenceMultiDiffusion(Pribenia.Telefi.Bo.Credentials credentials, long idTarif, System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.JustificatifAccordFinancement> justificatifs, System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.DestinataireAccord> destinataires, System.AsyncCallback callback, object asyncState);
        
        void EndEditerAccordFinancementAgenceMultiDiffusion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerAccordFinancementConcession", ReplyAction="http://tempuri.org/IServiceTelefi/EditerAccordFinancementConcessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerAccordFinancementConcession(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerAccordFinancementConcession", ReplyAction="http://tempuri.org/IServiceTelefi/EditerAccordFinancementConcessionResponse")]
        System.IAsyncResult BeginEditerAccordFinancementConcession(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerAccordFinancementConcession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerFicheDecision", ReplyAction="http://tempuri.org/IServiceTelefi/EditerFicheDecisionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerFicheDecision(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerFicheDecision", ReplyAction="http://tempuri.org/IServiceTelefi/EditerFicheDecisionResponse")]
        System.IAsyncResult BeginEditerFicheDecision(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerFicheDecision(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerPortePrix", ReplyAction="http://tempuri.org/IServiceTelefi/EditerPortePrixResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerPortePrix(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listeOptions, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerPortePrix", ReplyAction="http://tempuri.org/IServiceTelefi/EditerPortePrixResponse")]
        System.IAsyncResult BeginEditerPortePrix(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listeOptions, long idTarification, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerPortePrix(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerPortePrixDirect", ReplyAction="http://tempuri.org/IServiceTelefi/EditerPortePrixDirectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerPortePrixDirect(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listeOptions, Pribenia.Telefi.Bo.Tarification.Tarif tarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerPortePrixDirect", ReplyAction="http://tempuri.org/IServiceTelefi/EditerPortePrixDirectResponse")]
        System.IAsyncResult BeginEditerPortePrixDirect(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listeOptions, Pribenia.Telefi.Bo.Tarification.Tarif tarification, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerPortePrixDirect(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerPortePrix0ClicDirect", ReplyAction="http://tempuri.org/IServiceTelefi/EditerPortePrix0ClicDirectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerPortePrix0ClicDirect(Pribenia.Telefi.Bo.Credentials credentials, string fluxXmlPortePrix0Clic, System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.ImageEmbarquee> images);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerPortePrix0ClicDirect", ReplyAction="http://tempuri.org/IServiceTelefi/EditerPortePrix0ClicDirectResponse")]
        System.IAsyncResult BeginEditerPortePrix0ClicDirect(Pribenia.Telefi.Bo.Credentials credentials, string fluxXmlPortePrix0Clic, System.Collections.Generic.List<Pribenia.Telefi.Bo.Editique.ImageEmbarquee> images, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerPortePrix0ClicDirect(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerDocumentsContractuelsByNumeroAffaire", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDocumentsContractuelsByNumeroAffaireResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerDocumentsContractuelsByNumeroAffaire(Pribenia.Telefi.Bo.Credentials credentials, string numeroAffaire);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerDocumentsContractuelsByNumeroAffaire", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDocumentsContractuelsByNumeroAffaireResponse")]
        System.IAsyncResult BeginEditerDocumentsContractuelsByNumeroAffaire(Pribenia.Telefi.Bo.Credentials credentials, string numeroAffaire, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerDocumentsContractuelsByNumeroAffaire(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerDocumentsContractuelsByIdTarif", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDocumentsContractuelsByIdTarifResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerDocumentsContractuelsByIdTarif(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerDocumentsContractuelsByIdTarif", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDocumentsContractuelsByIdTarifResponse")]
        System.IAsyncResult BeginEditerDocumentsContractuelsByIdTarif(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerDocumentsContractuelsByIdTarif(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerDocumentsContractuelsRectoVersoByNumeroAffaire", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDocumentsContractuelsRectoVersoByNumeroAffaireResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerDocumentsContractuelsRectoVersoByNumeroAffaire(Pribenia.Telefi.Bo.Credentials credentials, string numeroAffaire, bool estRectoVerso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerDocumentsContractuelsRectoVersoByNumeroAffaire", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDocumentsContractuelsRectoVersoByNumeroAffaireResponse")]
        System.IAsyncResult BeginEditerDocumentsContractuelsRectoVersoByNumeroAffaire(Pribenia.Telefi.Bo.Credentials credentials, string numeroAffaire, bool estRectoVerso, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerDocumentsContractuelsRectoVersoByNumeroAffaire(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerDocumentsContractuelsRectoVersoByTarification", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDocumentsContractuelsRectoVersoByTarificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerDocumentsContractuelsRectoVersoByTarification(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarification, bool estRectoVerso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerDocumentsContractuelsRectoVersoByTarification", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDocumentsContractuelsRectoVersoByTarificationResponse")]
        System.IAsyncResult BeginEditerDocumentsContractuelsRectoVersoByTarification(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarification, bool estRectoVerso, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerDocumentsContractuelsRectoVersoByTarification(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerLiasseLivraison", ReplyAction="http://tempuri.org/IServiceTelefi/EditerLiasseLivraisonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerLiasseLivraison(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarification, bool estRectoVerso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerLiasseLivraison", ReplyAction="http://tempuri.org/IServiceTelefi/EditerLiasseLivraisonResponse")]
        System.IAsyncResult BeginEditerLiasseLivraison(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarification, bool estRectoVerso, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerLiasseLivraison(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerMentionsLegales", ReplyAction="http://tempuri.org/IServiceTelefi/EditerMentionsLegalesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.IO.Stream EditerMentionsLegales(System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.SocieteGestion> listeSocieteGestion);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerMentionsLegales", ReplyAction="http://tempuri.org/IServiceTelefi/EditerMentionsLegalesResponse")]
        System.IAsyncResult BeginEditerMentionsLegales(System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.SocieteGestion> listeSocieteGestion, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerMentionsLegales(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerPiecesAFournir", ReplyAction="http://tempuri.org/IServiceTelefi/EditerPiecesAFournirResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerPiecesAFournir(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerPiecesAFournir", ReplyAction="http://tempuri.org/IServiceTelefi/EditerPiecesAFournirResponse")]
        System.IAsyncResult BeginEditerPiecesAFournir(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerPiecesAFournir(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerDevisPFP", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDevisPFPResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerDevisPFP(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listeTarif, string justificatifDemande, bool envoiPdf, System.Collections.Generic.List<string> destinataires, bool justificatifCautionDemande, string corpsMail);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerDevisPFP", ReplyAction="http://tempuri.org/IServiceTelefi/EditerDevisPFPResponse")]
        System.IAsyncResult BeginEditerDevisPFP(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<long> listeTarif, string justificatifDemande, bool envoiPdf, System.Collections.Generic.List<string> destinataires, bool justificatifCautionDemande, string corpsMail, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerDevisPFP(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerMandat", ReplyAction="http://tempuri.org/IServiceTelefi/EditerMandatResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerMandat(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerMandat", ReplyAction="http://tempuri.org/IServiceTelefi/EditerMandatResponse")]
        System.IAsyncResult BeginEditerMandat(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerMandat(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/EditerFicheControle", ReplyAction="http://tempuri.org/IServiceTelefi/EditerFicheControleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.IO.Stream EditerFicheControle(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/EditerFicheControle", ReplyAction="http://tempuri.org/IServiceTelefi/EditerFicheControleResponse")]
        System.IAsyncResult BeginEditerFicheControle(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndEditerFicheControle(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetErreur", ReplyAction="http://tempuri.org/IServiceTelefi/GetErreurResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Application.Erreur GetErreur(string CodeErreur);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetErreur", ReplyAction="http://tempuri.org/IServiceTelefi/GetErreurResponse")]
        System.IAsyncResult BeginGetErreur(string CodeErreur, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Application.Erreur EndGetErreur(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ChangePassword", ReplyAction="http://tempuri.org/IServiceTelefi/ChangePasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Habilitation.Utilisateur ChangePassword(string login, string oldPassword, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ChangePassword", ReplyAction="http://tempuri.org/IServiceTelefi/ChangePasswordResponse")]
        System.IAsyncResult BeginChangePassword(string login, string oldPassword, string newPassword, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Habilitation.Utilisateur EndChangePassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ResetPassword", ReplyAction="http://tempuri.org/IServiceTelefi/ResetPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Habilitation.Utilisateur ResetPassword(string login, string reponse);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ResetPassword", ReplyAction="http://tempuri.org/IServiceTelefi/ResetPasswordResponse")]
        System.IAsyncResult BeginResetPassword(string login, string reponse, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Habilitation.Utilisateur EndResetPassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetQuestion", ReplyAction="http://tempuri.org/IServiceTelefi/GetQuestionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        string GetQuestion(string login);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetQuestion", ReplyAction="http://tempuri.org/IServiceTelefi/GetQuestionResponse")]
        System.IAsyncResult BeginGetQuestion(string login, System.AsyncCallback callback, object asyncState);
        
        string EndGetQuestion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ChangePasswordQuestionAndAnswer", ReplyAction="http://tempuri.org/IServiceTelefi/ChangePasswordQuestionAndAnswerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Habilitation.Utilisateur ChangePasswordQuestionAndAnswer(Pribenia.Telefi.Bo.UserNameCredentials credentials, string newPasswordQuestion, string newPasswordAnswer);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ChangePasswordQuestionAndAnswer", ReplyAction="http://tempuri.org/IServiceTelefi/ChangePasswordQuestionAndAnswerResponse")]
        System.IAsyncResult BeginChangePasswordQuestionAndAnswer(Pribenia.Telefi.Bo.UserNameCredentials credentials, string newPasswordQuestion, string newPasswordAnswer, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Habilitation.Utilisateur EndChangePasswordQuestionAndAnswer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllMessage", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllMessageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.MessageFront> FindAllMessage(Pribenia.Telefi.Bo.Credentials credentials);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllMessage", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllMessageResponse")]
        System.IAsyncResult BeginFindAllMessage(Pribenia.Telefi.Bo.Credentials credentials, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.MessageFront> EndFindAllMessage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetDocumentsPribeniaTelechargeable", ReplyAction="http://tempuri.org/IServiceTelefi/GetDocumentsPribeniaTelechargeableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.DocumentPribenia> GetDocumentsPribeniaTelechargeable(Pribenia.Telefi.Bo.Credentials credentials);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetDocumentsPribeniaTelechargeable", ReplyAction="http://tempuri.org/IServiceTelefi/GetDocumentsPribeniaTelechargeableResponse")]
        System.IAsyncResult BeginGetDocumentsPribeniaTelechargeable(Pribenia.Telefi.Bo.Credentials credentials, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.DocumentPribenia> EndGetDocumentsPribeniaTelechargeable(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllMessageAvantLogin", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllMessageAvantLoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.MessageFront> FindAllMessageAvantLogin();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllMessageAvantLogin", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllMessageAvantLoginResponse")]
        System.IAsyncResult BeginFindAllMessageAvantLogin(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.MessageFront> EndFindAllMessageAvantLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllTauxReferenceMarche", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTauxReferenceMarcheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.TauxMarche> FindAllTauxReferenceMarche();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllTauxReferenceMarche", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTauxReferenceMarcheResponse")]
        System.IAsyncResult BeginFindAllTauxReferenceMarche(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.TauxMarche> EndFindAllTauxReferenceMarche(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetUrlFicheProduitFinancement", ReplyAction="http://tempuri.org/IServiceTelefi/GetUrlFicheProduitFinancementResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        string GetUrlFicheProduitFinancement(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeMarque, Pribenia.Telefi.Bo.Biens.EtatBien etatBien, string codeSocieteGestion, string codeProduitFinancier, string codeTypeTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetUrlFicheProduitFinancement", ReplyAction="http://tempuri.org/IServiceTelefi/GetUrlFicheProduitFinancementResponse")]
        System.IAsyncResult BeginGetUrlFicheProduitFinancement(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeMarque, Pribenia.Telefi.Bo.Biens.EtatBien etatBien, string codeSocieteGestion, string codeProduitFinancier, string codeTypeTarification, System.AsyncCallback callback, object asyncState);
        
        string EndGetUrlFicheProduitFinancement(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetUrlFicheProduitPrestationCommerciale", ReplyAction="http://tempuri.org/IServiceTelefi/GetUrlFicheProduitPrestationCommercialeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        string GetUrlFicheProduitPrestationCommerciale(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeMarque, Pribenia.Telefi.Bo.Biens.EtatBien etatBien, string codeSocieteGestion, string codePrestation);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetUrlFicheProduitPrestationCommerciale", ReplyAction="http://tempuri.org/IServiceTelefi/GetUrlFicheProduitPrestationCommercialeResponse")]
        System.IAsyncResult BeginGetUrlFicheProduitPrestationCommerciale(Pribenia.Telefi.Bo.Credentials credentials, string codeMarche, string codeMarque, Pribenia.Telefi.Bo.Biens.EtatBien etatBien, string codeSocieteGestion, string codePrestation, System.AsyncCallback callback, object asyncState);
        
        string EndGetUrlFicheProduitPrestationCommerciale(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetUrlFicheProduitEcotaxe", ReplyAction="http://tempuri.org/IServiceTelefi/GetUrlFicheProduitEcotaxeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        string GetUrlFicheProduitEcotaxe(Pribenia.Telefi.Bo.Credentials credentials);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetUrlFicheProduitEcotaxe", ReplyAction="http://tempuri.org/IServiceTelefi/GetUrlFicheProduitEcotaxeResponse")]
        System.IAsyncResult BeginGetUrlFicheProduitEcotaxe(Pribenia.Telefi.Bo.Credentials credentials, System.AsyncCallback callback, object asyncState);
        
        string EndGetUrlFicheProduitEcotaxe(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindMarquesByCritereRecherche", ReplyAction="http://tempuri.org/IServiceTelefi/FindMarquesByCritereRechercheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Marque> FindMarquesByCritereRecherche(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindMarquesByCritereRecherche", ReplyAction="http://tempuri.org/IServiceTelefi/FindMarquesByCritereRechercheResponse")]
        System.IAsyncResult BeginFindMarquesByCritereRecherche(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Marque> EndFindMarquesByCritereRecherche(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindModelesByMarqueGamme", ReplyAction="http://tempuri.org/IServiceTelefi/FindModelesByMarqueGammeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> FindModelesByMarqueGamme(string codeMarque, string codeGamme);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindModelesByMarqueGamme", ReplyAction="http://tempuri.org/IServiceTelefi/FindModelesByMarqueGammeResponse")]
        System.IAsyncResult BeginFindModelesByMarqueGamme(string codeMarque, string codeGamme, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> EndFindModelesByMarqueGamme(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindModelesByMarqueGammeWithModeleNonTrouve", ReplyAction="http://tempuri.org/IServiceTelefi/FindModelesByMarqueGammeWithModeleNonTrouveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> FindModelesByMarqueGammeWithModeleNonTrouve(string codeLangue, string codeMarque, string codeGamme);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindModelesByMarqueGammeWithModeleNonTrouve", ReplyAction="http://tempuri.org/IServiceTelefi/FindModelesByMarqueGammeWithModeleNonTrouveResponse")]
        System.IAsyncResult BeginFindModelesByMarqueGammeWithModeleNonTrouve(string codeLangue, string codeMarque, string codeGamme, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> EndFindModelesByMarqueGammeWithModeleNonTrouve(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindGammesByCritereRecherche", ReplyAction="http://tempuri.org/IServiceTelefi/FindGammesByCritereRechercheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Gamme> FindGammesByCritereRecherche(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindGammesByCritereRecherche", ReplyAction="http://tempuri.org/IServiceTelefi/FindGammesByCritereRechercheResponse")]
        System.IAsyncResult BeginFindGammesByCritereRecherche(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Gamme> EndFindGammesByCritereRecherche(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindModelesByCritereRecherche", ReplyAction="http://tempuri.org/IServiceTelefi/FindModelesByCritereRechercheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> FindModelesByCritereRecherche(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindModelesByCritereRecherche", ReplyAction="http://tempuri.org/IServiceTelefi/FindModelesByCritereRechercheResponse")]
        System.IAsyncResult BeginFindModelesByCritereRecherche(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> EndFindModelesByCritereRecherche(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindModelesByCritereRechercheWithModeleNonTrouve", ReplyAction="http://tempuri.org/IServiceTelefi/FindModelesByCritereRechercheWithModeleNonTrouveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> FindModelesByCritereRechercheWithModeleNonTrouve(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindModelesByCritereRechercheWithModeleNonTrouve", ReplyAction="http://tempuri.org/IServiceTelefi/FindModelesByCritereRechercheWithModeleNonTrouveResponse")]
        System.IAsyncResult BeginFindModelesByCritereRechercheWithModeleNonTrouve(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> EndFindModelesByCritereRechercheWithModeleNonTrouve(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindPolitiquePrixPrestationModeleByCritereRecherche", ReplyAction="http://tempuri.org/IServiceTelefi/FindPolitiquePrixPrestationModeleByCritereRechercheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.PolitiquePrixPrestationModele> FindPolitiquePrixPrestationModeleByCritereRecherche(Pribenia.Telefi.Bo.Biens.CritereRechercheModelesPolitiquePrix critereRecherche);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindPolitiquePrixPrestationModeleByCritereRecherche", ReplyAction="http://tempuri.org/IServiceTelefi/FindPolitiquePrixPrestationModeleByCritereRechercheResponse")]
        System.IAsyncResult BeginFindPolitiquePrixPrestationModeleByCritereRecherche(Pribenia.Telefi.Bo.Biens.CritereRechercheModelesPolitiquePrix critereRecherche, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.PolitiquePrixPrestationModele> EndFindPolitiquePrixPrestationModeleByCritereRecherche(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllNature", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllNatureResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Nature> FindAllNature(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllNature", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllNatureResponse")]
        System.IAsyncResult BeginFindAllNature(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Nature> EndFindAllNature(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetGarantieConstructeur", ReplyAction="http://tempuri.org/IServiceTelefi/GetGarantieConstructeurResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        int GetGarantieConstructeur(string codeMarque, string codeMarche);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetGarantieConstructeur", ReplyAction="http://tempuri.org/IServiceTelefi/GetGarantieConstructeurResponse")]
        System.IAsyncResult BeginGetGarantieConstructeur(string codeMarque, string codeMarche, System.AsyncCallback callback, object asyncState);
        
        int EndGetGarantieConstructeur(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetModele", ReplyAction="http://tempuri.org/IServiceTelefi/GetModeleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Biens.Modele GetModele(int codeModele);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetModele", ReplyAction="http://tempuri.org/IServiceTelefi/GetModeleResponse")]
        System.IAsyncResult BeginGetModele(int codeModele, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Biens.Modele EndGetModele(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetModeleEnrichi", ReplyAction="http://tempuri.org/IServiceTelefi/GetModeleEnrichiResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Biens.Modele GetModeleEnrichi(int codeModele);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetModeleEnrichi", ReplyAction="http://tempuri.org/IServiceTelefi/GetModeleEnrichiResponse")]
        System.IAsyncResult BeginGetModeleEnrichi(int codeModele, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Biens.Modele EndGetModeleEnrichi(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllEnergie", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllEnergieResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Energie> FindAllEnergie(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllEnergie", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllEnergieResponse")]
        System.IAsyncResult BeginFindAllEnergie(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Energie> EndFindAllEnergie(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllTypeUsageBien", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeUsageBienResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.TypeUsageBien> FindAllTypeUsageBien(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllTypeUsageBien", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeUsageBienResponse")]
        System.IAsyncResult BeginFindAllTypeUsageBien(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.TypeUsageBien> EndFindAllTypeUsageBien(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllEtatBien", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllEtatBienResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.EtatBien> FindAllEtatBien(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllEtatBien", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllEtatBienResponse")]
        System.IAsyncResult BeginFindAllEtatBien(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.EtatBien> EndFindAllEtatBien(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindNatureByMarche", ReplyAction="http://tempuri.org/IServiceTelefi/FindNatureByMarcheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Nature> FindNatureByMarche(string langIso, string codeMarche);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindNatureByMarche", ReplyAction="http://tempuri.org/IServiceTelefi/FindNatureByMarcheResponse")]
        System.IAsyncResult BeginFindNatureByMarche(string langIso, string codeMarche, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Nature> EndFindNatureByMarche(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllEcoTaxe", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllEcoTaxeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.EcoTaxe> FindAllEcoTaxe(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllEcoTaxe", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllEcoTaxeResponse")]
        System.IAsyncResult BeginFindAllEcoTaxe(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.EcoTaxe> EndFindAllEcoTaxe(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindEcotaxeByCritereRecherche", ReplyAction="http://tempuri.org/IServiceTelefi/FindEcotaxeByCritereRechercheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.EcoTaxe> FindEcotaxeByCritereRecherche(string login, Pribenia.Telefi.Bo.Biens.EcotaxeRechercheCritere critereRecherche);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindEcotaxeByCritereRecherche", ReplyAction="http://tempuri.org/IServiceTelefi/FindEcotaxeByCritereRechercheResponse")]
        System.IAsyncResult BeginFindEcotaxeByCritereRecherche(string login, Pribenia.Telefi.Bo.Biens.EcotaxeRechercheCritere critereRecherche, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.EcoTaxe> EndFindEcotaxeByCritereRecherche(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindPrimeCasse", ReplyAction="http://tempuri.org/IServiceTelefi/FindPrimeCasseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Biens.EcoTaxe FindPrimeCasse(string langIso, System.DateTime dateTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindPrimeCasse", ReplyAction="http://tempuri.org/IServiceTelefi/FindPrimeCasseResponse")]
        System.IAsyncResult BeginFindPrimeCasse(string langIso, System.DateTime dateTarification, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Biens.EcoTaxe EndFindPrimeCasse(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllTypeFinancement", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeFinancementResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeFinancement> FindAllTypeFinancement(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllTypeFinancement", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeFinancementResponse")]
        System.IAsyncResult BeginFindAllTypeFinancement(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeFinancement> EndFindAllTypeFinancement(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllTaxe", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTaxeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Taxe> FindAllTaxe(string codeTerritorialite);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllTaxe", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTaxeResponse")]
        System.IAsyncResult BeginFindAllTaxe(string codeTerritorialite, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Taxe> EndFindAllTaxe(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllProduitCommercial", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllProduitCommercialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitCommercial> FindAllProduitCommercial(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllProduitCommercial", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllProduitCommercialResponse")]
        System.IAsyncResult BeginFindAllProduitCommercial(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitCommercial> EndFindAllProduitCommercial(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllProduitFinancier", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllProduitFinancierResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitFinancier> FindAllProduitFinancier(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllProduitFinancier", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllProduitFinancierResponse")]
        System.IAsyncResult BeginFindAllProduitFinancier(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitFinancier> EndFindAllProduitFinancier(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllProduitFinancement", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllProduitFinancementResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitFinancement> FindAllProduitFinancement(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllProduitFinancement", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllProduitFinancementResponse")]
        System.IAsyncResult BeginFindAllProduitFinancement(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitFinancement> EndFindAllProduitFinancement(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllTypeTarification", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeTarificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeTarification> FindAllTypeTarification(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllTypeTarification", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeTarificationResponse")]
        System.IAsyncResult BeginFindAllTypeTarification(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeTarification> EndFindAllTypeTarification(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllOrigineApport", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllOrigineApportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.OrigineApport> FindAllOrigineApport(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllOrigineApport", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllOrigineApportResponse")]
        System.IAsyncResult BeginFindAllOrigineApport(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.OrigineApport> EndFindAllOrigineApport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllTypeStructure", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeStructureResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeStructure> FindAllTypeStructure(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllTypeStructure", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeStructureResponse")]
        System.IAsyncResult BeginFindAllTypeStructure(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeStructure> EndFindAllTypeStructure(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgence", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnCoursAgence(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgence", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgenceResponse")]
        System.IAsyncResult BeginFindTarificationEnCoursAgence(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnCoursAgence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgenceSiren", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgenceSirenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnCoursAgenceSiren(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgenceSiren", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgenceSirenResponse")]
        System.IAsyncResult BeginFindTarificationEnCoursAgenceSiren(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnCoursAgenceSiren(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursExterneMultiSite", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursExterneMultiSiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnCoursExterneMultiSite(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursExterneMultiSite", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursExterneMultiSiteResponse")]
        System.IAsyncResult BeginFindTarificationEnCoursExterneMultiSite(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnCoursExterneMultiSite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeExterneMultiSite", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeExterneMultiSiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationTransfereeExterneMultiSite(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeExterneMultiSite", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeExterneMultiSiteResponse")]
        System.IAsyncResult BeginFindTarificationTransfereeExterneMultiSite(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Collections.Generic.List<string> lstCodeService, System.Nullable<bool> affaireIntegreeParWeb, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationTransfereeExterneMultiSite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationAgence", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationAgenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationAgence(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationAgence", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationAgenceResponse")]
        System.IAsyncResult BeginFindTarificationAgence(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationAgence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationAgenceSiren", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationAgenceSirenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationAgenceSiren(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationAgenceSiren", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationAgenceSirenResponse")]
        System.IAsyncResult BeginFindTarificationAgenceSiren(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationAgenceSiren(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgence", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnEtudeAgence(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, System.Collections.Generic.List<string> provenanceCodesInclus, string orderProperty, bool orderAsc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgence", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgenceResponse")]
        System.IAsyncResult BeginFindTarificationEnEtudeAgence(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, System.Collections.Generic.List<string> provenanceCodesInclus, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnEtudeAgence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgenceSiren", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgenceSirenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnEtudeAgenceSiren(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgenceSiren", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgenceSirenResponse")]
        System.IAsyncResult BeginFindTarificationEnEtudeAgenceSiren(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnEtudeAgenceSiren(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgencePaginee", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgencePagineeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnCoursAgencePaginee(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, int page, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgencePaginee", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgencePagineeResponse")]
        System.IAsyncResult BeginFindTarificationEnCoursAgencePaginee(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnCoursAgencePaginee(out long count, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgencePagineeSiren", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgencePagineeSirenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnCoursAgencePagineeSiren(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, int page, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgencePagineeSiren", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgencePagineeSirenResponse")]
        System.IAsyncResult BeginFindTarificationEnCoursAgencePagineeSiren(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, string gestionnaireCode, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnCoursAgencePagineeSiren(out long count, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgencePaginee", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgencePagineeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnEtudeAgencePaginee(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, System.Collections.Generic.List<string> provenanceCodesInclus, string orderProperty, bool orderAsc, int page, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgencePaginee", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgencePagineeResponse")]
        System.IAsyncResult BeginFindTarificationEnEtudeAgencePaginee(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, System.Collections.Generic.List<string> provenanceCodesInclus, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnEtudeAgencePaginee(out long count, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgencePagineeSiren", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgencePagineeSirenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnEtudeAgencePagineeSiren(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc, int page, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgencePagineeSiren", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgencePagineeSirenResponse")]
        System.IAsyncResult BeginFindTarificationEnEtudeAgencePagineeSiren(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnEtudeAgencePagineeSiren(out long count, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursConcession", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursConcessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnCoursConcession(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursConcession", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursConcessionResponse")]
        System.IAsyncResult BeginFindTarificationEnCoursConcession(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnCoursConcession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursConcessionPaginee", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursConcessionPagineeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnCoursConcessionPaginee(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, int page, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursConcessionPaginee", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursConcessionPagineeResponse")]
        System.IAsyncResult BeginFindTarificationEnCoursConcessionPaginee(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnCoursConcessionPaginee(out long count, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeConcession", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeConcessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationTransfereeConcession(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeConcession", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeConcessionResponse")]
        System.IAsyncResult BeginFindTarificationTransfereeConcession(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationTransfereeConcession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeConcessionPaginee", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeConcessionPagineeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationTransfereeConcessionPaginee(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, int page, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeConcessionPaginee", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeConcessionPagineeResponse")]
        System.IAsyncResult BeginFindTarificationTransfereeConcessionPaginee(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Nullable<bool> affaireIntegreeParWeb, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationTransfereeConcessionPaginee(out long count, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeAgence", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeAgenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationTransfereeAgence(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string statut, string codeConcession, System.Nullable<System.DateTime> dateDebutModification, System.Nullable<System.DateTime> dateFinModification, string noAffaire, string orderProperty, bool orderAsc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeAgence", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeAgenceResponse")]
        System.IAsyncResult BeginFindTarificationTransfereeAgence(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string statut, string codeConcession, System.Nullable<System.DateTime> dateDebutModification, System.Nullable<System.DateTime> dateFinModification, string noAffaire, string orderProperty, bool orderAsc, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationTransfereeAgence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeAgencePaginee", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeAgencePagineeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationTransfereeAgencePaginee(out long count, Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string statut, string codeConcession, System.Nullable<System.DateTime> dateDebutModification, System.Nullable<System.DateTime> dateFinModification, string noAffaire, string orderProperty, bool orderAsc, int page, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeAgencePaginee", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationTransfereeAgencePagineeResponse")]
        System.IAsyncResult BeginFindTarificationTransfereeAgencePaginee(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> listCodeService, string statut, string codeConcession, System.Nullable<System.DateTime> dateDebutModification, System.Nullable<System.DateTime> dateFinModification, string noAffaire, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationTransfereeAgencePaginee(out long count, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgenceByProjet", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgenceByProjetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnCoursAgenceByProjet(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgenceByProjet", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnCoursAgenceByProjetResponse")]
        System.IAsyncResult BeginFindTarificationEnCoursAgenceByProjet(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnCoursAgenceByProjet(out long count, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgenceByProjet", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgenceByProjetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationEnEtudeAgenceByProjet(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgenceByProjet", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationEnEtudeAgenceByProjetResponse")]
        System.IAsyncResult BeginFindTarificationEnEtudeAgenceByProjet(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationEnEtudeAgenceByProjet(out long count, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationByTarificationPFP", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationByTarificationPFPResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationByTarificationPFP(out long count, Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationByTarificationPFP", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationByTarificationPFPResponse")]
        System.IAsyncResult BeginFindTarificationByTarificationPFP(Pribenia.Telefi.Bo.Credentials credentials, string statut, string contractant, string siren, string codeConcession, System.Nullable<System.DateTime> dateDebutTarification, System.Nullable<System.DateTime> dateFinTarification, string idTarification, System.Collections.Generic.List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationByTarificationPFP(out long count, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationByListIdTarification", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationByListIdTarificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationByListIdTarification(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> numAffaireList);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationByListIdTarification", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationByListIdTarificationResponse")]
        System.IAsyncResult BeginFindTarificationByListIdTarification(Pribenia.Telefi.Bo.Credentials credentials, System.Collections.Generic.List<string> numAffaireList, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationByListIdTarification(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindTarificationParAnterioriteTiersGestionnaire", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationParAnterioriteTiersGestionnaireResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> FindTarificationParAnterioriteTiersGestionnaire(Pribenia.Telefi.Bo.Credentials credentials, string contractant);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindTarificationParAnterioriteTiersGestionnaire", ReplyAction="http://tempuri.org/IServiceTelefi/FindTarificationParAnterioriteTiersGestionnaireResponse")]
        System.IAsyncResult BeginFindTarificationParAnterioriteTiersGestionnaire(Pribenia.Telefi.Bo.Credentials credentials, string contractant, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TarifList> EndFindTarificationParAnterioriteTiersGestionnaire(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindUsers", ReplyAction="http://tempuri.org/IServiceTelefi/FindUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Habilitation.UtilisateurRechercheResultat FindUsers(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Habilitation.UtilisateurRechercheCritere rechercheCriteres);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindUsers", ReplyAction="http://tempuri.org/IServiceTelefi/FindUsersResponse")]
        System.IAsyncResult BeginFindUsers(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Habilitation.UtilisateurRechercheCritere rechercheCriteres, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Habilitation.UtilisateurRechercheResultat EndFindUsers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetTarification", ReplyAction="http://tempuri.org/IServiceTelefi/GetTarificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.Tarif GetTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetTarification", ReplyAction="http://tempuri.org/IServiceTelefi/GetTarificationResponse")]
        System.IAsyncResult BeginGetTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.Tarif EndGetTarification(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetAffaire", ReplyAction="http://tempuri.org/IServiceTelefi/GetAffaireResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.Tarif GetAffaire(Pribenia.Telefi.Bo.Credentials credentials, string noAffaire);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetAffaire", ReplyAction="http://tempuri.org/IServiceTelefi/GetAffaireResponse")]
        System.IAsyncResult BeginGetAffaire(Pribenia.Telefi.Bo.Credentials credentials, string noAffaire, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.Tarif EndGetAffaire(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetTarifBOWrapper", ReplyAction="http://tempuri.org/IServiceTelefi/GetTarifBOWrapperResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.TarifBOWrapper GetTarifBOWrapper(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetTarifBOWrapper", ReplyAction="http://tempuri.org/IServiceTelefi/GetTarifBOWrapperResponse")]
        System.IAsyncResult BeginGetTarifBOWrapper(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.TarifIdentifiant tarifIdentifiant, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.TarifBOWrapper EndGetTarifBOWrapper(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/PasserSansSuiteTarification", ReplyAction="http://tempuri.org/IServiceTelefi/PasserSansSuiteTarificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.Tarif PasserSansSuiteTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/PasserSansSuiteTarification", ReplyAction="http://tempuri.org/IServiceTelefi/PasserSansSuiteTarificationResponse")]
        System.IAsyncResult BeginPasserSansSuiteTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.Tarif EndPasserSansSuiteTarification(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/DemanderPasserSansSuiteTarification", ReplyAction="http://tempuri.org/IServiceTelefi/DemanderPasserSansSuiteTarificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.Tarif DemanderPasserSansSuiteTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/DemanderPasserSansSuiteTarification", ReplyAction="http://tempuri.org/IServiceTelefi/DemanderPasserSansSuiteTarificationResponse")]
        System.IAsyncResult BeginDemanderPasserSansSuiteTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.Tarif EndDemanderPasserSansSuiteTarification(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ReactiverTarification", ReplyAction="http://tempuri.org/IServiceTelefi/ReactiverTarificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.Tarif ReactiverTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ReactiverTarification", ReplyAction="http://tempuri.org/IServiceTelefi/ReactiverTarificationResponse")]
        System.IAsyncResult BeginReactiverTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.Tarif EndReactiverTarification(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetActionsPossibles", ReplyAction="http://tempuri.org/IServiceTelefi/GetActionsPossiblesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.ActionsPossibles GetActionsPossibles(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetActionsPossibles", ReplyAction="http://tempuri.org/IServiceTelefi/GetActionsPossiblesResponse")]
        System.IAsyncResult BeginGetActionsPossibles(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.ActionsPossibles EndGetActionsPossibles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/DuplicateTarification", ReplyAction="http://tempuri.org/IServiceTelefi/DuplicateTarificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.Tarif DuplicateTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/DuplicateTarification", ReplyAction="http://tempuri.org/IServiceTelefi/DuplicateTarificationResponse")]
        System.IAsyncResult BeginDuplicateTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.Tarif EndDuplicateTarification(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/SaveTarification", ReplyAction="http://tempuri.org/IServiceTelefi/SaveTarificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.Tarif SaveTarification(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarif);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/SaveTarification", ReplyAction="http://tempuri.org/IServiceTelefi/SaveTarificationResponse")]
        System.IAsyncResult BeginSaveTarification(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Tarification.Tarif tarif, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.Tarif EndSaveTarification(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/SaveAndCompleteTarificationWithNumAffaire", ReplyAction="http://tempuri.org/IServiceTelefi/SaveAndCompleteTarificationWithNumAffaireResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        void SaveAndCompleteTarificationWithNumAffaire(string login, long idTarification, string numAffaire);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/SaveAndCompleteTarificationWithNumAffaire", ReplyAction="http://tempuri.org/IServiceTelefi/SaveAndCompleteTarificationWithNumAffaireResponse")]
        System.IAsyncResult BeginSaveAndCompleteTarificationWithNumAffaire(string login, long idTarification, string numAffaire, System.AsyncCallback callback, object asyncState);
        
        void EndSaveAndCompleteTarificationWithNumAffaire(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/DeleteTarification", ReplyAction="http://tempuri.org/IServiceTelefi/DeleteTarificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void DeleteTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/DeleteTarification", ReplyAction="http://tempuri.org/IServiceTelefi/DeleteTarificationResponse")]
        System.IAsyncResult BeginDeleteTarification(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteTarification(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ListeEncoursTiers", ReplyAction="http://tempuri.org/IServiceTelefi/ListeEncoursTiersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.EncoursTiers> ListeEncoursTiers(Pribenia.Telefi.Bo.Tiers.DemandeEncoursTiers demande);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ListeEncoursTiers", ReplyAction="http://tempuri.org/IServiceTelefi/ListeEncoursTiersResponse")]
        System.IAsyncResult BeginListeEncoursTiers(Pribenia.Telefi.Bo.Tiers.DemandeEncoursTiers demande, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.EncoursTiers> EndListeEncoursTiers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/ControlerAvantTransfertAgence", ReplyAction="http://tempuri.org/IServiceTelefi/ControlerAvantTransfertAgenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        void ControlerAvantTransfertAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/ControlerAvantTransfertAgence", ReplyAction="http://tempuri.org/IServiceTelefi/ControlerAvantTransfertAgenceResponse")]
        System.IAsyncResult BeginControlerAvantTransfertAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        void EndControlerAvantTransfertAgence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/TransfertToAgence", ReplyAction="http://tempuri.org/IServiceTelefi/TransfertToAgenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Tarification.RetourPreconisation TransfertToAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/TransfertToAgence", ReplyAction="http://tempuri.org/IServiceTelefi/TransfertToAgenceResponse")]
        System.IAsyncResult BeginTransfertToAgence(Pribenia.Telefi.Bo.Credentials credentials, long idTarification, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tarification.RetourPreconisation EndTransfertToAgence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetDatesMajReferentiels", ReplyAction="http://tempuri.org/IServiceTelefi/GetDatesMajReferentielsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Application.MajReferentiel GetDatesMajReferentiels();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetDatesMajReferentiels", ReplyAction="http://tempuri.org/IServiceTelefi/GetDatesMajReferentielsResponse")]
        System.IAsyncResult BeginGetDatesMajReferentiels(System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Application.MajReferentiel EndGetDatesMajReferentiels(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllParametre", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllParametreResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Application.Parametre> FindAllParametre(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllParametre", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllParametreResponse")]
        System.IAsyncResult BeginFindAllParametre(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Application.Parametre> EndFindAllParametre(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllSegment", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllSegmentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Segment> FindAllSegment(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllSegment", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllSegmentResponse")]
        System.IAsyncResult BeginFindAllSegment(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Segment> EndFindAllSegment(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllSeuilTauxVR", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllSeuilTauxVRResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.SeuilTauxVR> FindAllSeuilTauxVR(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllSeuilTauxVR", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllSeuilTauxVRResponse")]
        System.IAsyncResult BeginFindAllSeuilTauxVR(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.SeuilTauxVR> EndFindAllSeuilTauxVR(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetEnvironnementServeur", ReplyAction="http://tempuri.org/IServiceTelefi/GetEnvironnementServeurResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        string GetEnvironnementServeur();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetEnvironnementServeur", ReplyAction="http://tempuri.org/IServiceTelefi/GetEnvironnementServeurResponse")]
        System.IAsyncResult BeginGetEnvironnementServeur(System.AsyncCallback callback, object asyncState);
        
        string EndGetEnvironnementServeur(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllErreur", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllErreurResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Application.Erreur> FindAllErreur(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllErreur", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllErreurResponse")]
        System.IAsyncResult BeginFindAllErreur(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Application.Erreur> EndFindAllErreur(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllLangue", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllLangueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<string> FindAllLangue();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllLangue", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllLangueResponse")]
        System.IAsyncResult BeginFindAllLangue(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<string> EndFindAllLangue(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllCodeLangue", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllCodeLangueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.CodeLibelle> FindAllCodeLangue(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllCodeLangue", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllCodeLangueResponse")]
        System.IAsyncResult BeginFindAllCodeLangue(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.CodeLibelle> EndFindAllCodeLangue(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllCivilite", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllCiviliteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Civilite> FindAllCivilite(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllCivilite", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllCiviliteResponse")]
        System.IAsyncResult BeginFindAllCivilite(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Civilite> EndFindAllCivilite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllAgence", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllAgenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Agence> FindAllAgence();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllAgence", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllAgenceResponse")]
        System.IAsyncResult BeginFindAllAgence(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Agence> EndFindAllAgence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllReseaux", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllReseauxResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Reseau> FindAllReseaux();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllReseaux", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllReseauxResponse")]
        System.IAsyncResult BeginFindAllReseaux(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Reseau> EndFindAllReseaux(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllSecteur", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllSecteurResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Secteur> FindAllSecteur(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllSecteur", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllSecteurResponse")]
        System.IAsyncResult BeginFindAllSecteur(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Secteur> EndFindAllSecteur(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllService", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllServiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.CodeLibelle> FindAllService(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllService", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllServiceResponse")]
        System.IAsyncResult BeginFindAllService(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.CodeLibelle> EndFindAllService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllProfession", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllProfessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Profession> FindAllProfession(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllProfession", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllProfessionResponse")]
        System.IAsyncResult BeginFindAllProfession(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Profession> EndFindAllProfession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllTypeRevenu", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeRevenuResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeRevenu> FindAllTypeRevenu(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllTypeRevenu", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeRevenuResponse")]
        System.IAsyncResult BeginFindAllTypeRevenu(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeRevenu> EndFindAllTypeRevenu(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllTypeCharge", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeChargeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeCharge> FindAllTypeCharge(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllTypeCharge", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeChargeResponse")]
        System.IAsyncResult BeginFindAllTypeCharge(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeCharge> EndFindAllTypeCharge(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllTrancheAge", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTrancheAgeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TrancheAgeMarche> FindAllTrancheAge(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllTrancheAge", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTrancheAgeResponse")]
        System.IAsyncResult BeginFindAllTrancheAge(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TrancheAgeMarche> EndFindAllTrancheAge(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllContratTravail", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllContratTravailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.ContratTravail> FindAllContratTravail(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllContratTravail", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllContratTravailResponse")]
        System.IAsyncResult BeginFindAllContratTravail(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.ContratTravail> EndFindAllContratTravail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllSituationFamiliale", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllSituationFamilialeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.SituationFamiliale> FindAllSituationFamiliale(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllSituationFamiliale", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllSituationFamilialeResponse")]
        System.IAsyncResult BeginFindAllSituationFamiliale(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.SituationFamiliale> EndFindAllSituationFamiliale(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllSituationImmo", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllSituationImmoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.SituationImmo> FindAllSituationImmo(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllSituationImmo", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllSituationImmoResponse")]
        System.IAsyncResult BeginFindAllSituationImmo(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.SituationImmo> EndFindAllSituationImmo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllFormeJuridique", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllFormeJuridiqueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.FormeJuridique> FindAllFormeJuridique(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllFormeJuridique", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllFormeJuridiqueResponse")]
        System.IAsyncResult BeginFindAllFormeJuridique(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.FormeJuridique> EndFindAllFormeJuridique(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllCodeBanque", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllCodeBanqueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.CodeBanque> FindAllCodeBanque();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllCodeBanque", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllCodeBanqueResponse")]
        System.IAsyncResult BeginFindAllCodeBanque(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.CodeBanque> EndFindAllCodeBanque(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindBanqueByCodeBanqueCodeGuichet", ReplyAction="http://tempuri.org/IServiceTelefi/FindBanqueByCodeBanqueCodeGuichetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Tiers.Banque FindBanqueByCodeBanqueCodeGuichet(string codeBanque, string codeGuichet);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindBanqueByCodeBanqueCodeGuichet", ReplyAction="http://tempuri.org/IServiceTelefi/FindBanqueByCodeBanqueCodeGuichetResponse")]
        System.IAsyncResult BeginFindBanqueByCodeBanqueCodeGuichet(string codeBanque, string codeGuichet, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tiers.Banque EndFindBanqueByCodeBanqueCodeGuichet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllQuantieme", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllQuantiemeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Quantieme> FindAllQuantieme(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllQuantieme", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllQuantiemeResponse")]
        System.IAsyncResult BeginFindAllQuantieme(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Quantieme> EndFindAllQuantieme(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllCodeApe", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllCodeApeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.CodeApe> FindAllCodeApe(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllCodeApe", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllCodeApeResponse")]
        System.IAsyncResult BeginFindAllCodeApe(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.CodeApe> EndFindAllCodeApe(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllTypeRelationTiers", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeRelationTiersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeRelationTiers> FindAllTypeRelationTiers(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllTypeRelationTiers", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeRelationTiersResponse")]
        System.IAsyncResult BeginFindAllTypeRelationTiers(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeRelationTiers> EndFindAllTypeRelationTiers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllTypeContractant", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeContractantResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeContractant> FindAllTypeContractant(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllTypeContractant", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeContractantResponse")]
        System.IAsyncResult BeginFindAllTypeContractant(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeContractant> EndFindAllTypeContractant(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllPays", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllPaysResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.Pays> FindAllPays(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllPays", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllPaysResponse")]
        System.IAsyncResult BeginFindAllPays(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.Pays> EndFindAllPays(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllVilleRCS", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllVilleRCSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.VilleRCS> FindAllVilleRCS(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllVilleRCS", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllVilleRCSResponse")]
        System.IAsyncResult BeginFindAllVilleRCS(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.VilleRCS> EndFindAllVilleRCS(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindVilleByVilleOrCodePostal", ReplyAction="http://tempuri.org/IServiceTelefi/FindVilleByVilleOrCodePostalResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.Ville> FindVilleByVilleOrCodePostal(string nomVilleOuCp, bool IsNaissance);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindVilleByVilleOrCodePostal", ReplyAction="http://tempuri.org/IServiceTelefi/FindVilleByVilleOrCodePostalResponse")]
        System.IAsyncResult BeginFindVilleByVilleOrCodePostal(string nomVilleOuCp, bool IsNaissance, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.Ville> EndFindVilleByVilleOrCodePostal(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllMotifQS", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllMotifQSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.MotifQS> FindAllMotifQS();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllMotifQS", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllMotifQSResponse")]
        System.IAsyncResult BeginFindAllMotifQS(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.MotifQS> EndFindAllMotifQS(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindMotifQSByCode", ReplyAction="http://tempuri.org/IServiceTelefi/FindMotifQSByCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Tiers.MotifQS FindMotifQSByCode(string code);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindMotifQSByCode", ReplyAction="http://tempuri.org/IServiceTelefi/FindMotifQSByCodeResponse")]
        System.IAsyncResult BeginFindMotifQSByCode(string code, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Tiers.MotifQS EndFindMotifQSByCode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindFicheProduitOrderBy", ReplyAction="http://tempuri.org/IServiceTelefi/FindFicheProduitOrderByResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.FicheProduit> FindFicheProduitOrderBy(out long count, string codePrestation, string codeProduitFinancier, string codeSocieteGestion, string codeMarche, string codeMarqueBien, string codeGroupe, string codeRegroupement, int page, int pageSize, string sortExpression, Pribenia.Telefi.Bo.ESortDirection sortDirection);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindFicheProduitOrderBy", ReplyAction="http://tempuri.org/IServiceTelefi/FindFicheProduitOrderByResponse")]
        System.IAsyncResult BeginFindFicheProduitOrderBy(string codePrestation, string codeProduitFinancier, string codeSocieteGestion, string codeMarche, string codeMarqueBien, string codeGroupe, string codeRegroupement, int page, int pageSize, string sortExpression, Pribenia.Telefi.Bo.ESortDirection sortDirection, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.FicheProduit> EndFindFicheProduitOrderBy(out long count, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetVilleByCodePostalAndCodeInsee", ReplyAction="http://tempuri.org/IServiceTelefi/GetVilleByCodePostalAndCodeInseeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Localisation.Ville GetVilleByCodePostalAndCodeInsee(string codePostal, string codeInsee, string ville);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetVilleByCodePostalAndCodeInsee", ReplyAction="http://tempuri.org/IServiceTelefi/GetVilleByCodePostalAndCodeInseeResponse")]
        System.IAsyncResult BeginGetVilleByCodePostalAndCodeInsee(string codePostal, string codeInsee, string ville, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Localisation.Ville EndGetVilleByCodePostalAndCodeInsee(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindPaysByCodePays", ReplyAction="http://tempuri.org/IServiceTelefi/FindPaysByCodePaysResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Localisation.Pays FindPaysByCodePays(string langIso, string codePays);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindPaysByCodePays", ReplyAction="http://tempuri.org/IServiceTelefi/FindPaysByCodePaysResponse")]
        System.IAsyncResult BeginFindPaysByCodePays(string langIso, string codePays, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Localisation.Pays EndFindPaysByCodePays(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindallBeStatut", ReplyAction="http://tempuri.org/IServiceTelefi/FindallBeStatutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectifStatut> FindallBeStatut();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindallBeStatut", ReplyAction="http://tempuri.org/IServiceTelefi/FindallBeStatutResponse")]
        System.IAsyncResult BeginFindallBeStatut(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectifStatut> EndFindallBeStatut(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindallBeSource", ReplyAction="http://tempuri.org/IServiceTelefi/FindallBeSourceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectifSource> FindallBeSource();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindallBeSource", ReplyAction="http://tempuri.org/IServiceTelefi/FindallBeSourceResponse")]
        System.IAsyncResult BeginFindallBeSource(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectifSource> EndFindallBeSource(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetPays", ReplyAction="http://tempuri.org/IServiceTelefi/GetPaysResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.Localisation.Pays GetPays(string langIso, string codeInsee);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetPays", ReplyAction="http://tempuri.org/IServiceTelefi/GetPaysResponse")]
        System.IAsyncResult BeginGetPays(string langIso, string codeInsee, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.Localisation.Pays EndGetPays(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindPanonceauByConcession", ReplyAction="http://tempuri.org/IServiceTelefi/FindPanonceauByConcessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Panonceau> FindPanonceauByConcession(string codeConcession);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindPanonceauByConcession", ReplyAction="http://tempuri.org/IServiceTelefi/FindPanonceauByConcessionResponse")]
        System.IAsyncResult BeginFindPanonceauByConcession(string codeConcession, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Panonceau> EndFindPanonceauByConcession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindPanonceauByConcessionMarche", ReplyAction="http://tempuri.org/IServiceTelefi/FindPanonceauByConcessionMarcheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Panonceau> FindPanonceauByConcessionMarche(string codeConcession, string codeMarche);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindPanonceauByConcessionMarche", ReplyAction="http://tempuri.org/IServiceTelefi/FindPanonceauByConcessionMarcheResponse")]
        System.IAsyncResult BeginFindPanonceauByConcessionMarche(string codeConcession, string codeMarche, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Panonceau> EndFindPanonceauByConcessionMarche(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetConcession", ReplyAction="http://tempuri.org/IServiceTelefi/GetConcessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.ReseauCommercial.Concession GetConcession(string CodeConcession);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetConcession", ReplyAction="http://tempuri.org/IServiceTelefi/GetConcessionResponse")]
        System.IAsyncResult BeginGetConcession(string CodeConcession, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.ReseauCommercial.Concession EndGetConcession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetConcessionLibelleByCodeConcession", ReplyAction="http://tempuri.org/IServiceTelefi/GetConcessionLibelleByCodeConcessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.ReseauCommercial.ConcessionLibelle GetConcessionLibelleByCodeConcession(string codeConcession);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetConcessionLibelleByCodeConcession", ReplyAction="http://tempuri.org/IServiceTelefi/GetConcessionLibelleByCodeConcessionResponse")]
        System.IAsyncResult BeginGetConcessionLibelleByCodeConcession(string codeConcession, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.ReseauCommercial.ConcessionLibelle EndGetConcessionLibelleByCodeConcession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetConcessionLibellesByCode", ReplyAction="http://tempuri.org/IServiceTelefi/GetConcessionLibellesByCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.ConcessionLibelle> GetConcessionLibellesByCode(System.Collections.Generic.List<string> codesConcession);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetConcessionLibellesByCode", ReplyAction="http://tempuri.org/IServiceTelefi/GetConcessionLibellesByCodeResponse")]
        System.IAsyncResult BeginGetConcessionLibellesByCode(System.Collections.Generic.List<string> codesConcession, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.ConcessionLibelle> EndGetConcessionLibellesByCode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetFournisseur", ReplyAction="http://tempuri.org/IServiceTelefi/GetFournisseurResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.ReseauCommercial.Fournisseur GetFournisseur(string CodeFournisseur);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetFournisseur", ReplyAction="http://tempuri.org/IServiceTelefi/GetFournisseurResponse")]
        System.IAsyncResult BeginGetFournisseur(string CodeFournisseur, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.ReseauCommercial.Fournisseur EndGetFournisseur(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/GetRaisonSocialeByCodeTiersEkip", ReplyAction="http://tempuri.org/IServiceTelefi/GetRaisonSocialeByCodeTiersEkipResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        string GetRaisonSocialeByCodeTiersEkip(string codeTiersEkip);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/GetRaisonSocialeByCodeTiersEkip", ReplyAction="http://tempuri.org/IServiceTelefi/GetRaisonSocialeByCodeTiersEkipResponse")]
        System.IAsyncResult BeginGetRaisonSocialeByCodeTiersEkip(string codeTiersEkip, System.AsyncCallback callback, object asyncState);
        
        string EndGetRaisonSocialeByCodeTiersEkip(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindConcessionByLogin", ReplyAction="http://tempuri.org/IServiceTelefi/FindConcessionByLoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Concession> FindConcessionByLogin(out long count, string login, string codeConcession, string raisonSociale, string libelleCommune, string codePostal, string codeMarque, string codeAgence, int page, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindConcessionByLogin", ReplyAction="http://tempuri.org/IServiceTelefi/FindConcessionByLoginResponse")]
        System.IAsyncResult BeginFindConcessionByLogin(string login, string codeConcession, string raisonSociale, string libelleCommune, string codePostal, string codeMarque, string codeAgence, int page, int pageSize, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Concession> EndFindConcessionByLogin(out long count, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllDepreciationMarche", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllDepreciationMarcheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.DepreciationMarche> FindAllDepreciationMarche();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllDepreciationMarche", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllDepreciationMarcheResponse")]
        System.IAsyncResult BeginFindAllDepreciationMarche(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.DepreciationMarche> EndFindAllDepreciationMarche(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllDepreciationMarcheMarque", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllDepreciationMarcheMarqueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.DepreciationMarcheMarque> FindAllDepreciationMarcheMarque();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllDepreciationMarcheMarque", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllDepreciationMarcheMarqueResponse")]
        System.IAsyncResult BeginFindAllDepreciationMarcheMarque(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.DepreciationMarcheMarque> EndFindAllDepreciationMarcheMarque(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllGarantieConstructeur", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllGarantieConstructeurResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.GarantieConstructeur> FindAllGarantieConstructeur();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllGarantieConstructeur", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllGarantieConstructeurResponse")]
        System.IAsyncResult BeginFindAllGarantieConstructeur(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.GarantieConstructeur> EndFindAllGarantieConstructeur(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllGroupe", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllGroupeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Groupe> FindAllGroupe();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllGroupe", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllGroupeResponse")]
        System.IAsyncResult BeginFindAllGroupe(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Groupe> EndFindAllGroupe(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllCategorieAffaire", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllCategorieAffaireResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.CategorieAffaire> FindAllCategorieAffaire();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllCategorieAffaire", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllCategorieAffaireResponse")]
        System.IAsyncResult BeginFindAllCategorieAffaire(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.CategorieAffaire> EndFindAllCategorieAffaire(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindCategorieAffaire", ReplyAction="http://tempuri.org/IServiceTelefi/FindCategorieAffaireResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        Pribenia.Telefi.Bo.ReseauCommercial.CategorieAffaire FindCategorieAffaire(string marcheCode, string societeGestionCode, int produitFinancementCode, string typeUsageCode, int ageBien);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindCategorieAffaire", ReplyAction="http://tempuri.org/IServiceTelefi/FindCategorieAffaireResponse")]
        System.IAsyncResult BeginFindCategorieAffaire(string marcheCode, string societeGestionCode, int produitFinancementCode, string typeUsageCode, int ageBien, System.AsyncCallback callback, object asyncState);
        
        Pribenia.Telefi.Bo.ReseauCommercial.CategorieAffaire EndFindCategorieAffaire(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllSocietesGestion", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllSocietesGestionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.SocieteGestion> FindAllSocietesGestion();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllSocietesGestion", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllSocietesGestionResponse")]
        System.IAsyncResult BeginFindAllSocietesGestion(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.SocieteGestion> EndFindAllSocietesGestion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllPeriodicite", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllPeriodiciteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.Periodicite> FindAllPeriodicite();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllPeriodicite", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllPeriodiciteResponse")]
        System.IAsyncResult BeginFindAllPeriodicite(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.Periodicite> EndFindAllPeriodicite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllMarches", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllMarchesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Marche> FindAllMarches();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllMarches", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllMarchesResponse")]
        System.IAsyncResult BeginFindAllMarches(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Marche> EndFindAllMarches(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllCanal", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllCanalResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Canal> FindAllCanal();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllCanal", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllCanalResponse")]
        System.IAsyncResult BeginFindAllCanal(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Canal> EndFindAllCanal(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllOrigine", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllOrigineResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Origine> FindAllOrigine();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllOrigine", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllOrigineResponse")]
        System.IAsyncResult BeginFindAllOrigine(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Origine> EndFindAllOrigine(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllCampagne", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllCampagneResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Campagne> FindAllCampagne();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllCampagne", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllCampagneResponse")]
        System.IAsyncResult BeginFindAllCampagne(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Campagne> EndFindAllCampagne(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllDescriptifCampagne", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllDescriptifCampagneResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.DescriptifCampagne> FindAllDescriptifCampagne();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllDescriptifCampagne", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllDescriptifCampagneResponse")]
        System.IAsyncResult BeginFindAllDescriptifCampagne(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.DescriptifCampagne> EndFindAllDescriptifCampagne(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllTypeEngagementReprise", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeEngagementRepriseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeEngagementReprise> FindAllTypeEngagementReprise(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllTypeEngagementReprise", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllTypeEngagementRepriseResponse")]
        System.IAsyncResult BeginFindAllTypeEngagementReprise(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeEngagementReprise> EndFindAllTypeEngagementReprise(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllMarques", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllMarquesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Marque> FindAllMarques();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllMarques", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllMarquesResponse")]
        System.IAsyncResult BeginFindAllMarques(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Marque> EndFindAllMarques(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllMarqueCommerciale", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllMarqueCommercialeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.MarqueCommerciale> FindAllMarqueCommerciale(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllMarqueCommerciale", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllMarqueCommercialeResponse")]
        System.IAsyncResult BeginFindAllMarqueCommerciale(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.MarqueCommerciale> EndFindAllMarqueCommerciale(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindAllMarqueCommercialeRegle", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllMarqueCommercialeRegleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.MarqueCommercialeRegle> FindAllMarqueCommercialeRegle(string langIso);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindAllMarqueCommercialeRegle", ReplyAction="http://tempuri.org/IServiceTelefi/FindAllMarqueCommercialeRegleResponse")]
        System.IAsyncResult BeginFindAllMarqueCommercialeRegle(string langIso, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.MarqueCommercialeRegle> EndFindAllMarqueCommercialeRegle(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceTelefi/FindGammesByMarque", ReplyAction="http://tempuri.org/IServiceTelefi/FindGammesByMarqueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Gamme> FindGammesByMarque(string codeMarque);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServiceTelefi/FindGammesByMarque", ReplyAction="http://tempuri.org/IServiceTelefi/FindGammesByMarqueResponse")]
        System.IAsyncResult BeginFindGammesByMarque(string codeMarque, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Gamme> EndFindGammesByMarque(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IServiceTelefiChannel : Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi.IServiceTelefi, System.ServiceModel.IClientChannel {
    }
}
