namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteAuthenticationTokenIssuer {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RemoteAuthenticationTokenIssuer.IAuthenticationTokenIssuer")]
    public interface IAuthenticationTokenIssuer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticationTokenIssuer/Issue", ReplyAction="http://tempuri.org/IAuthenticationTokenIssuer/IssueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Habilitation.Authentification.AuthenticationTokenData Issue(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Habilitation.Authentification.AuthentificationTokenEmetteur emetteur, Pribenia.Telefi.Bo.Habilitation.Authentification.AuthentificationTokenUsage usage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticationTokenIssuer/IssueAvecTarification", ReplyAction="http://tempuri.org/IAuthenticationTokenIssuer/IssueAvecTarificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Habilitation.Authentification.AuthenticationTokenData IssueAvecTarification(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Habilitation.Authentification.AuthentificationTokenEmetteur emetteur, Pribenia.Telefi.Bo.Habilitation.Authentification.AuthentificationTokenUsage usage, long tarificationId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticationTokenIssuer/ReIssue", ReplyAction="http://tempuri.org/IAuthenticationTokenIssuer/ReIssueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Habilitation.Authentification.AuthenticationTokenData ReIssue(Pribenia.Telefi.Bo.Credentials credentials, string token, Pribenia.Telefi.Bo.Habilitation.Authentification.AuthentificationTokenEmetteur emetteur, Pribenia.Telefi.Bo.Habilitation.Authentification.AuthentificationTokenUsage usage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticationTokenIssuer/ReIssueAvecTarification", ReplyAction="http://tempuri.org/IAuthenticationTokenIssuer/ReIssueAvecTarificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultTechnique), Action="http://www.lender.example/faultTechnique", Name="FaultTechnique", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pribenia.Telefi.Common.Exceptions.FaultMetier), Action="http://www.lender.example/faultMetier", Name="FaultMetier", Namespace="http://schemas.datacontract.org/2004/07/Pribenia.Telefi.Common.Exceptions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.WindowsCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.UserNameCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Pribenia.Telefi.Bo.DauUserNameCredentials))]
        Pribenia.Telefi.Bo.Habilitation.Authentification.AuthenticationTokenData ReIssueAvecTarification(Pribenia.Telefi.Bo.Credentials credentials, string token, Pribenia.Telefi.Bo.Habilitation.Authentification.AuthentificationTokenEmetteur emetteur, Pribenia.Telefi.Bo.Habilitation.Authentification.AuthentificationTokenUsage usage, long tarificationId);
    }
}
