/*
 * Issues authentication tokens for a user from an emitter and a usage, and reissues them from an
 * existing token string. One overload of each operation also takes a TarifIdentifiant. Two
 * parameterless void methods switch to the external or internal endpoint.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services
{
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Bo.Habilitation.Authentification;
    using Pribenia.Telefi.Bo.Tarification;

    public interface IServiceAuthenticationTokenIssuer
    {
        AuthenticationTokenData Issue(Utilisateur utilisateur, AuthentificationTokenEmetteur emetteur, AuthentificationTokenUsage usage);

        AuthenticationTokenData Issue(Utilisateur utilisateur, AuthentificationTokenEmetteur emetteur, AuthentificationTokenUsage usage, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// ReIssue takes the previously issued token string in addition to the inputs that Issue
        /// takes.
        /// </summary>
        AuthenticationTokenData ReIssue(Utilisateur utilisateur, string token, AuthentificationTokenEmetteur emetteur, AuthentificationTokenUsage usage);

        AuthenticationTokenData ReIssue(Utilisateur utilisateur, string token, AuthentificationTokenEmetteur emetteur, AuthentificationTokenUsage usage, TarifIdentifiant tarifIdentifiant);

        void UtiliseEndpointExterne();

        void UtiliseEndpointInterne();
    }
}
