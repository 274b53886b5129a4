/*
 * Obtains authentication tokens from a remote service on behalf of a user, wrapping each call in
 * the base class's DoFunc with a client proxy that this class supplies. Every Issue and ReIssue
 * overload checks the user, turns it into credentials through CredentialsBuilder and forwards them
 * with the issuer and usage. The overloads that take a tariff identifier call the tariff-aware
 * remote operations and pass only its Id. The endpoint configuration name is mutable shared state.
 * It starts on the external endpoint, UtiliseEndpointInterne and UtiliseEndpointExterne switch it,
 * and GetNewClientProxy reads it each time it builds a proxy.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    using System;
    using Bo;
    using Bo.Habilitation;
    using Bo.Habilitation.Authentification;
    using Bo.Tarification;
    using Infrastructure.Communication;
    using Infrastructure.InversionOfControl;
    using Interfaces.Modules.ServicesMetier.Services;
    using RemoteAuthenticationTokenIssuer;

    /// <summary>
    /// As a singleton, the endpoint choice made by one caller also applies to every other caller of
    /// this instance.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, typeof(IServiceAuthenticationTokenIssuer))]
    public class ServiceAuthenticationTokenIssuer :
        RemoteServiceCallerBase<AuthenticationTokenIssuerClient>,
        IServiceAuthenticationTokenIssuer
    {
        /// <summary>
        /// This builder turns a user into the credentials sent with every remote request.
        /// </summary>
        private readonly CredentialsBuilder CredentialsBuilder = null;

        /// <summary>
        /// These local settings provide both endpoint configuration names, internal and external.
        /// </summary>
        private readonly ParametreurLocal ParametreurLocal = null;

        public ServiceAuthenticationTokenIssuer(ParametreurLocal parametreurLocal, CredentialsBuilder credentialsBuilder)
        {
            if (parametreurLocal == null)
            {
                throw new ArgumentNullException("parametreurLocal");
            }

            if (credentialsBuilder == null)
            {
                throw new ArgumentNullException("credentialsBuilder");
            }

            this.ParametreurLocal = parametreurLocal;
            this.CredentialsBuilder = credentialsBuilder;
            // The default is the external endpoint, the same value that UtiliseEndpointExterne
            // restores.
            this.RemoteAuthenticationTokenIssuerWcfEndpointConfigurationName = this.ParametreurLocal.RemoteAuthenticationTokenIssuerEndPointExterne.Value;
        }

        /// <summary>
        /// This is a configuration name, not an address, and the generated client resolves it from
        /// the application configuration.
        /// </summary>
        private string RemoteAuthenticationTokenIssuerWcfEndpointConfigurationName { get; set; }

        /// <summary>
        /// Issue a new authentification token
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Contrat par validation")]
        public AuthenticationTokenData Issue(Utilisateur utilisateur, AuthentificationTokenEmetteur emetteur, AuthentificationTokenUsage usage)
        {
            if (utilisateur == null)
            {
                throw new ArgumentNullException("utilisateur");
            }

            // Credentials are built before the remote call and then captured by the lambda, so a
            // failure here happens before any proxy is used.
            Credentials credentials = this.CredentialsBuilder.CreateCredentials(utilisateur);

            return this.DoFunc(
                (AuthenticationTokenIssuerClient cl) => cl.Issue(credentials, emetteur, usage));
        }

        /// <summary>
        /// Issue a new authentification token
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Contrat par validation")]
        public AuthenticationTokenData Issue(Utilisateur utilisateur, AuthentificationTokenEmetteur emetteur, AuthentificationTokenUsage usage, TarifIdentifiant tarifIdentifiant)
        {
            if (utilisateur == null)
            {
                throw new ArgumentNullException("utilisateur");
            }

            Credentials credentials = this.CredentialsBuilder.CreateCredentials(utilisateur);

            return this.DoFunc(
                (AuthenticationTokenIssuerClient cl) => cl.IssueAvecTarification(credentials, emetteur, usage, tarifIdentifiant.Id));
        }

        /// <summary>
        /// ReIssue a new authentification token
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Contrat par validation")]
        public AuthenticationTokenData ReIssue(Utilisateur utilisateur, string token, AuthentificationTokenEmetteur emetteur, AuthentificationTokenUsage usage)
        {
            // The token to renew is passed through unchanged, with no check of its own.
            if (utilisateur == null)
            {
                throw new ArgumentNullException("utilisateur");
            }

            Credentials credentials = this.CredentialsBuilder.CreateCredentials(utilisateur);

            return this.DoFunc(
                (AuthenticationTokenIssuerClient cl) => cl.ReIssue(credentials, token, emetteur, usage));
        }

        /// <summary>
        /// ReIssue a new authentification token
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Contrat par validation")]
        public AuthenticationTokenData ReIssue(Utilisateur utilisateur, string token, AuthentificationTokenEmetteur emetteur, AuthentificationTokenUsage usage, TarifIdentifiant tarifIdentifiant)
        {
            if (utilisateur == null)
            {
                throw new ArgumentNullException("utilisateur");
            }

            Credentials credentials = this.CredentialsBuilder.CreateCredentials(utilisateur);

            return this.DoFunc(
                (AuthenticationTokenIssuerClient cl) => cl.ReIssueAvecTarification(credentials, token, emetteur, usage, tarifIdentifiant.Id));
        }

        /// <summary>
        /// Permet d'utiliser l'endpoint externe du service d'émission de token d'authentification
        /// </summary>
        public void UtiliseEndpointExterne()
        {
            // This only changes the stored name, which GetNewClientProxy reads when it creates a
            // proxy.
            this.RemoteAuthenticationTokenIssuerWcfEndpointConfigurationName = this.ParametreurLocal.RemoteAuthenticationTokenIssuerEndPointExterne.Value;
        }

        /// <summary>
        /// Permet d'utiliser l'endpoint interne du service d'émission de token d'authentification
        /// </summary>
        public void UtiliseEndpointInterne()
        {
            // Calls made after this switch go through proxies built for the internal endpoint
            // configuration.
            this.RemoteAuthenticationTokenIssuerWcfEndpointConfigurationName = this.ParametreurLocal.RemoteAuthenticationTokenIssuerEndPointInterne.Value;
        }

        /// <summary>
        /// DoFunc in the base class uses this factory to obtain a proxy built from the current
        /// endpoint name.
        /// </summary>
        protected override AuthenticationTokenIssuerClient GetNewClientProxy()
        {
            return new AuthenticationTokenIssuerClient(this.RemoteAuthenticationTokenIssuerWcfEndpointConfigurationName);
        }
    }
}
