/*
 * Builds the credential object a user signs in with, choosing between a login/password pair and a
 * Windows identity. CreateCredentials is the entry point: external users get a UserNameCredentials
 * from their stored login and password, and other users go through the private Windows overload.
 * That overload uses the user's own Login when the injected global context's PeutChosirCompte is
 * set, and otherwise the account the process runs under. A separate path builds DAU credentials
 * from the user's DAU login and password.
 */
using System;
using System.Security.Principal;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.PublicService)]
    public class CredentialsBuilder
    {
        /// <summary>
        /// Read only by the private Windows overload, to decide whether the user's stored login may
        /// replace the session account.
        /// </summary>
        readonly ITelefiGlobalContext TelefiGlobalContext;

        public CredentialsBuilder(ITelefiGlobalContext telefiGlobalContext)
        {
            TelefiGlobalContext = telefiGlobalContext;
        }

        /// <summary>
        /// A null user throws before IsExterne is read, so neither branch sees null.
        /// </summary>
        public Credentials CreateCredentials(Utilisateur utilisateur)
        {
            if (utilisateur == null)
            {
                throw new ArgumentNullException("utilisateur");
            }

            // Ex-RG-W-INT-PER-00002 - Personna externes
            if (utilisateur.IsExterne)
            {
                return CreateCredentialsUserName(utilisateur);
            }
            else
            {
                return CreateCredentialsWindows(utilisateur);
            }
        }

        public Credentials CreateCredentialsDau(Utilisateur utilisateur)
        {
            // A null user and a user whose IsUserDau is false both end in ArgumentNullException,
            // so the exception type alone does not tell the two cases apart.
            if (utilisateur == null || !utilisateur.IsUserDau)
            {
                throw new ArgumentNullException("utilisateur");
            }
            // The declared return type is the base Credentials, but the object is a
            // DauUserNameCredentials.
            return CreateDauCredentialsUserName(utilisateur.LoginDau, utilisateur.MotDePasseDau);
        }


        public UserNameCredentials CreateCredentialsUserName(Utilisateur utilisateur)
        {
            // There is no null check on this public overload, so a null user fails when Login is
            // read.
            return CreateCredentialsUserName(utilisateur.Login, utilisateur.MotDePasse);
        }

        public UserNameCredentials CreateCredentialsUserName(string login, string motDePasse)
        {
            // Values are copied as given: null or empty login and password are not rejected here.
            return new UserNameCredentials
            {
                Login = login,
                Password = motDePasse
            };
        }

        public DauUserNameCredentials CreateDauCredentialsUserName(string login, string motDePasse)
        {
            return new DauUserNameCredentials
            {
                LoginDau = login,
                DauPassword = motDePasse,
            };
        }

        // Ex-RG-W-Generalite-00019 F1 : L'utilisateur est connecté à Windows
        public WindowsCredentials CreateCredentialsWindows()
        {
            // This is the account of the current process token, in the domain-qualified form that
            // WindowsIdentity.Name returns.
            string login = WindowsIdentity.GetCurrent().Name;
            return CreateCredentialsWindows(login);
        }

        // Ex-RG-W-Generalite-00019 F2
        public WindowsCredentials CreateCredentialsWindows(string login)
        {
            return new WindowsCredentials
            {
                Login = login
            };
        }

        // Ex-RG-W-INT-PER-00002
        // Ex-RG-W-Generalite-00019 F3
        private Credentials CreateCredentialsWindows(Utilisateur utilisateur)
        {
            // When the context allows choosing an account, the user's stored Login is used;
            // otherwise the utilisateur argument is ignored and the session account is used
            // instead.
            if (TelefiGlobalContext.PeutChosirCompte)
            {
                return new WindowsCredentials
                {
                    Login = utilisateur.Login
                };
            }
            else
            {
                return CreateCredentialsWindows();
            }
        }
    }
}
