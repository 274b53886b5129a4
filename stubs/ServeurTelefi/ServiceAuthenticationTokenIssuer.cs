// Stand-in for the Telefi authentication-token issuer: tokens tied to the user (and file) that asked for them.
namespace ServeurTelefi
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.Habilitation.Authentification;
    using Pribenia.Telefi.Client.Module.ServicesMetier.RemoteAuthenticationTokenIssuer;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, MaxItemsInObjectGraph = int.MaxValue)]
    public class ServiceAuthenticationTokenIssuer : IAuthenticationTokenIssuer
    {
        private static readonly TimeSpan DureeValidite = TimeSpan.FromHours(1);

        private readonly EntrepotServeur _entrepot;
        private readonly ServiceTelefi _identification;
        private readonly Dictionary<string, AuthenticationTokenData> _jetons = new Dictionary<string, AuthenticationTokenData>();
        private readonly Dictionary<string, Tuple<string, long?>> _porteurs = new Dictionary<string, Tuple<string, long?>>();

        public ServiceAuthenticationTokenIssuer(EntrepotServeur entrepot)
        {
            _entrepot = entrepot;
            _identification = new ServiceTelefi(entrepot);
        }

        public AuthenticationTokenData Issue(Credentials credentials, AuthentificationTokenEmetteur emetteur, AuthentificationTokenUsage usage)
        {
            return Emettre(credentials, emetteur, usage, null);
        }

        public AuthenticationTokenData IssueAvecTarification(Credentials credentials, AuthentificationTokenEmetteur emetteur, AuthentificationTokenUsage usage, long tarificationId)
        {
            return Emettre(credentials, emetteur, usage, tarificationId);
        }

        public AuthenticationTokenData ReIssue(Credentials credentials, string token, AuthentificationTokenEmetteur emetteur, AuthentificationTokenUsage usage)
        {
            Revoquer(credentials, token);
            return Emettre(credentials, emetteur, usage, null);
        }

        public AuthenticationTokenData ReIssueAvecTarification(Credentials credentials, string token, AuthentificationTokenEmetteur emetteur, AuthentificationTokenUsage usage, long tarificationId)
        {
            Revoquer(credentials, token);
            return Emettre(credentials, emetteur, usage, tarificationId);
        }

        /// <summary>The user (login) and file a token was issued for, or null.</summary>
        public Tuple<string, long?> Porteur(string token)
        {
            lock (_jetons)
            {
                Tuple<string, long?> porteur;
                return token != null && _porteurs.TryGetValue(token, out porteur) ? porteur : null;
            }
        }

        private AuthenticationTokenData Emettre(Credentials credentials, AuthentificationTokenEmetteur emetteur, AuthentificationTokenUsage usage, long? tarificationId)
        {
            var utilisateur = _identification.Identifier(credentials).First();
            if (tarificationId.HasValue && _entrepot.Dossier(tarificationId.Value) == null)
            {
                throw _identification.ErreurMetier(ServiceTelefi.CodeDossierInconnu, "Dossier inconnu : " + tarificationId.Value);
            }

            var maintenant = DateTime.Now;
            var jeton = new AuthenticationTokenData
            {
                Id = (int)_entrepot.NouvelIdTechnique(),
                DateCreation = maintenant,
                Emetteur = emetteur,
                Emission = maintenant,
                Expiration = maintenant.Add(DureeValidite),
                Login = utilisateur.Login,
                LoginCreation = utilisateur.Login,
                TarificationId = tarificationId,
                Token = usage + "-" + Guid.NewGuid().ToString("N")
            };
            var valeur = jeton.Token;
            lock (_jetons)
            {
                _jetons[valeur] = jeton;
                _porteurs[valeur] = Tuple.Create(utilisateur.Login, tarificationId);
            }
            return jeton;
        }

        private void Revoquer(Credentials credentials, string token)
        {
            var utilisateur = _identification.Identifier(credentials).First();
            lock (_jetons)
            {
                Tuple<string, long?> porteur;
                if (token == null || !_porteurs.TryGetValue(token, out porteur) || !string.Equals(porteur.Item1, utilisateur.Login, StringComparison.OrdinalIgnoreCase))
                {
                    throw _identification.ErreurMetier(ServiceTelefi.CodeDonneeInconnue, "Jeton inconnu pour cet utilisateur.");
                }
                _jetons.Remove(token);
                _porteurs.Remove(token);
            }
        }
    }
}
