namespace Pribenia.Telefi.Client.Module.ServicesMetier.RemoteAuthenticationTokenIssuer {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AuthenticationTokenIssuerClient : System.ServiceModel.ClientBase<IAuthenticationTokenIssuer>, IAuthenticationTokenIssuer {
        
        public AuthenticationTokenIssuerClient() {
        }
        
        public AuthenticationTokenIssuerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AuthenticationTokenIssuerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AuthenticationTokenIssuerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AuthenticationTokenIssuerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Pribenia.Telefi.Bo.Habilitation.Authentification.AuthenticationTokenData Issue(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Habilitation.Authentification.AuthentificationTokenEmetteur emetteur, Pribenia.Telefi.Bo.Habilitation.Authentification.AuthentificationTokenUsage usage) {
            return base.Channel.Issue(credentials, emetteur, usage);
        }
        
        public Pribenia.Telefi.Bo.Habilitation.Authentification.AuthenticationTokenData IssueAvecTarification(Pribenia.Telefi.Bo.Credentials credentials, Pribenia.Telefi.Bo.Habilitation.Authentification.AuthentificationTokenEmetteur emetteur, Pribenia.Telefi.Bo.Habilitation.Authentification.AuthentificationTokenUsage usage, long tarificationId) {
            return base.Channel.IssueAvecTarification(credentials, emetteur, usage, tarificationId);
        }
        
        public Pribenia.Telefi.Bo.Habilitation.Authentification.AuthenticationTokenData ReIssue(Pribenia.Telefi.Bo.Credentials credentials, string token, Pribenia.Telefi.Bo.Habilitation.Authentification.AuthentificationTokenEmetteur emetteur, Pribenia.Telefi.Bo.Habilitation.Authentification.AuthentificationTokenUsage usage) {
            return base.Channel.ReIssue(credentials, token, emetteur, usage);
        }
        
        public Pribenia.Telefi.Bo.Habilitation.Authentification.AuthenticationTokenData ReIssueAvecTarification(Pribenia.Telefi.Bo.Credentials credentials, string token, Pribenia.Telefi.Bo.Habilitation.Authentification.AuthentificationTokenEmetteur emetteur, Pribenia.Telefi.Bo.Habilitation.Authentification.AuthentificationTokenUsage usage, long tarificationId) {
            return base.Channel.ReIssueAvecTarification(credentials, token, emetteur, usage, tarificationId);
        }
    }
}
