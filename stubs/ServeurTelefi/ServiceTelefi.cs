// Stand-in for the Telefi business server: the IServiceTelefi service (shared helpers; operations in the ServiceTelefi.*.cs pieces).
namespace ServeurTelefi
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.Application;
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi;
    using Pribenia.Telefi.Common.Exceptions;

    /// <summary>
    /// Implements the project's IServiceTelefi. The synchronous operations carry the logic (WCF dispatches
    /// a call to the synchronous form when the contract has both forms); operations that no client code
    /// reaches answer with a FaultMetier saying so (ServiceTelefi.NonServi.cs).
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, MaxItemsInObjectGraph = int.MaxValue)]
    public partial class ServiceTelefi : IServiceTelefi
    {
        #region Codes d'erreur (référentiel des erreurs, FindAllErreur)

        public const string CodeLoginInconnu = "CA";
        public const string CodeMotDePasseErrone = "OPV_0332_1";
        public const string CodeDernierEssai = "OPV_0332_2";
        public const string CodeCompteBloque = "OPV_0327";
        public const string CodeReponseErronee = "OPV_0337_1";
        public const string CodeNombreMiniCaracteres = "OPV_0354";
        public const string CodeOperationNonServie = "SERVEUR_OPERATION_NON_SERVIE";
        public const string CodeDossierInconnu = "SERVEUR_DOSSIER_INCONNU";
        public const string CodeDonneeInconnue = "SERVEUR_DONNEE_INCONNUE";
        public const string CodeCommentaireTropLong = "SERVEUR_COMMENTAIRE_TROP_LONG";

        #endregion

        private readonly EntrepotServeur _entrepot;

        public ServiceTelefi(EntrepotServeur entrepot)
        {
            _entrepot = entrepot;
        }

        #region Fautes

        /// <summary>A business fault (FaultMetier), with the label of the error referential when it has one.</summary>
        public FaultException<FaultMetier> ErreurMetier(string code, string message = null)
        {
            if (message == null)
            {
                var erreur = _entrepot.Liste<Erreur>(nameof(FindAllErreur)).FirstOrDefault(e => e.CodeErreur == code);
                message = erreur != null ? erreur.Libelle : code;
            }
            return new FaultException<FaultMetier>(new FaultMetier(message, code, null, false), new FaultReason(message),
                                                   new FaultCode(code), FaultMetier.Action);
        }

        protected FaultException<FaultMetier> OperationNonServie(string operation)
        {
            return ErreurMetier(CodeOperationNonServie,
                                string.Format("L'opération {0} n'est pas servie par le serveur Telefi de remplacement : aucun code du client ne l'appelle.", operation));
        }

        protected FaultException<FaultMetier> FormeAsynchroneNonServie(string operation)
        {
            return ErreurMetier(CodeOperationNonServie,
                                string.Format("La forme asynchrone (Begin/End) de l'opération {0} n'est pas servie : le serveur de remplacement répond à la forme synchrone.", operation));
        }

        #endregion

        #region Identification de l'appelant

        /// <summary>
        /// The user the credentials name, after checking them: external login and password, DAU login
        /// and password, or the internal Windows login (with or without its domain).
        /// </summary>
        protected Utilisateur Appelant(Credentials credentials)
        {
            var utilisateurs = Identifier(credentials);
            return utilisateurs[0];
        }

        /// <summary>Every account the credentials open (several for a DAU login with several accounts).</summary>
        internal System.Collections.Generic.List<Utilisateur> Identifier(Credentials credentials)
        {
            if (credentials == null)
            {
                throw ErreurMetier(CodeLoginInconnu);
            }

            lock (_entrepot.Verrou)
            {
                var dau = credentials as DauUserNameCredentials;
                if (dau != null)
                {
                    var comptes = _entrepot.Utilisateurs.Where(u => MemeLogin(u.LoginDau, dau.LoginDau)).ToList();
                    if (comptes.Count == 0)
                    {
                        throw ErreurMetier(CodeLoginInconnu);
                    }
                    if (comptes.Any(u => u.MotDePasseDau != dau.DauPassword))
                    {
                        throw ErreurMetier(CodeMotDePasseErrone);
                    }
                    return comptes;
                }

                var userName = credentials as UserNameCredentials;
                if (userName != null)
                {
                    var utilisateur = _entrepot.Utilisateurs.FirstOrDefault(u => u.IsExterne && MemeLogin(u.Login, userName.Login));
                    if (utilisateur != null)
                    {
                        VerifierMotDePasse(utilisateur, userName.Password);
                        return new System.Collections.Generic.List<Utilisateur> { utilisateur };
                    }

                    // A DAU login typed on the login screen opens every account it holds.
                    var comptes = _entrepot.Utilisateurs.Where(u => MemeLogin(u.LoginDau, userName.Login)).ToList();
                    if (comptes.Count == 0)
                    {
                        throw ErreurMetier(CodeLoginInconnu);
                    }
                    if (comptes.Any(u => u.MotDePasseDau != userName.Password))
                    {
                        throw ErreurMetier(CodeMotDePasseErrone);
                    }
                    return comptes;
                }

                // Windows credentials: an internal user, with or without the domain part.
                var interne = _entrepot.Utilisateurs.FirstOrDefault(u => !u.IsExterne && MemeLoginWindows(u.Login, credentials.Login));
                if (interne == null)
                {
                    throw ErreurMetier(CodeLoginInconnu);
                }
                return new System.Collections.Generic.List<Utilisateur> { interne };
            }
        }

        private void VerifierMotDePasse(Utilisateur utilisateur, string motDePasse)
        {
            if (utilisateur.NbTentativeEnEchec >= _entrepot.NombreMaxTentatives)
            {
                throw ErreurMetier(CodeCompteBloque);
            }
            if (utilisateur.MotDePasse != motDePasse)
            {
                utilisateur.NbTentativeEnEchec++;
                if (utilisateur.NbTentativeEnEchec >= _entrepot.NombreMaxTentatives)
                {
                    throw ErreurMetier(CodeCompteBloque);
                }
                throw ErreurMetier(utilisateur.NbTentativeEnEchec == _entrepot.NombreMaxTentatives - 1 ? CodeDernierEssai : CodeMotDePasseErrone);
            }
            utilisateur.NbTentativeEnEchec = 0;
        }

        protected Utilisateur UtilisateurParLogin(string login)
        {
            lock (_entrepot.Verrou)
            {
                var utilisateur = _entrepot.Utilisateurs.FirstOrDefault(u => MemeLogin(u.Login, login));
                if (utilisateur == null)
                {
                    throw ErreurMetier(CodeLoginInconnu);
                }
                return utilisateur;
            }
        }

        private static bool MemeLogin(string a, string b)
        {
            return !string.IsNullOrEmpty(a) && string.Equals(a.Trim(), (b ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        private static bool MemeLoginWindows(string a, string b)
        {
            if (MemeLogin(a, b))
            {
                return true;
            }
            Func<string, string> sansDomaine = l => l == null ? null : l.Substring(l.LastIndexOf('\\') + 1);
            return MemeLogin(sansDomaine(a), sansDomaine(b));
        }

        #endregion
    }
}
