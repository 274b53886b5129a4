/*
 * Authenticates users through a business service and records the connected user in a global
 * context. Each public operation wraps one service call in Execute, which turns business,
 * technical and other exceptions into an AuthentificationResult rather than throwing, and returns
 * the call's value or the type's default. Login attempts pass through the protected Authentifier
 * overload, which flags a multi-account case when more than one user comes back and otherwise sets
 * the single user on the result. When a result is authenticated, DefinitUtilisateurConnecte fills
 * the context, and an instance flag selects external or internal authentication mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Pribenia.Telefi.Bo.AideALaVente;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

using Common.Logging;
namespace Pribenia.Telefi.Client.Module.Core.Services
{
    [InversionOfControlComponentAttribute(ComponentLifeCycle.Singleton, ComponentServiceType.Interface)]
    public class AuthentificationService : IAuthentificationService
    {
        protected static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IReferentielRepository ReferentielRepository;

        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        private readonly ITelefiGlobalContext TelefiGlobalContext;

        /// <summary>
        /// Only the two PasseEn methods change this flag after construction, and
        /// EstEnAuthentificationInterne is its negation, so the service is always in exactly one of
        /// the two modes.
        /// </summary>
        private bool _estEnAuthentificationExterne = true;

        public AuthentificationService(ITelefiGlobalContext telefiGlobalContext, IServiceMetierTelefi serviceMetierTelefi,
                                       IReferentielRepository referentielRepository)
        {
            // Each dependency is checked before any field is assigned, so a null argument throws
            // ArgumentNullException naming that parameter and no instance is built.
            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            ReferentielRepository = referentielRepository;
            TelefiGlobalContext = telefiGlobalContext;
            ServiceMetierTelefi = serviceMetierTelefi;

            _estEnAuthentificationExterne = true;
        }

        public bool EstEnAuthentificationExterne
        {
            get { return _estEnAuthentificationExterne; }
        }

        public bool EstEnAuthentificationInterne
        {
            get { return !EstEnAuthentificationExterne; }
        }

        public IAuthentificationResult Authentifier()
        {
            Logger.Debug("Tentative de connection avec les informations du compte windows");
            // No credentials are passed, and whatever users the service returns go through the
            // same single-or-multiple handling as the other login overloads.
            return Authentifier(s => s.AuthentificationGetUtilisateur());
        }

        public IAuthentificationResult Authentifier(string login, string password)
        {
            // The lambda form builds the message only when debug logging is enabled, and the
            // password is masked by GetPasswordForTrace.
            Logger.Debug(m => m("Tentative de connection avec les informations suivantes: Login='{0}' / Password='{1}'", login,
                                GetPasswordForTrace(password)));
            // An empty or null password makes no login attempt; it returns the security-question
            // result, marked for a forgotten password, and the question text is discarded.
            if (string.IsNullOrEmpty(password))
            {
                string question;
                return GetQuestion(login, out question);
            }

            var result = Authentifier(
                s =>
                {
                    // Only the login is trimmed. A null login throws inside this lambda, which
                    // runs inside Execute, so it becomes an unhandled-error result rather than
                    // escaping.
                    var loginNettoye = login.Trim();
                    return s.AuthentificationGetUtilisateur(loginNettoye, password).ToList();
                });

            // Overwrites any LoginSaisie set by the protected Authentifier with the login as
            // typed, including surrounding spaces.
            if (result.EstLoginCorrect)
            {
                result.LoginSaisie = login;
            }
            return result;
        }

        /// <summary>
        /// One credential pair can return several accounts, and loginT3 picks among them. Unlike
        /// the two-argument overload, the login is not trimmed here.
        /// </summary>
        public IAuthentificationResult Authentifier(string login, string password, string loginT3)
        {
            Logger.Debug(m => m("Tentative de connection avec les informations suivantes: Login='{0}' / Password='{1}'", login,
                                GetPasswordForTrace(password)));
            if (string.IsNullOrEmpty(password))
            {
                string question;
                return GetQuestion(login, out question);
            }

            var result = Authentifier(
                s =>
                {
                    var users = s.AuthentificationGetUtilisateur(login, password).ToList();

                    // Every returned user is given the entered login and password before
                    // filtering, so the selected account carries them in LoginDau and
                    // MotDePasseDau.
                    users.ForEach(action: x =>
                    {
                        x.LoginDau = login;
                        x.MotDePasseDau = password;
                    });

                    // Matching is exact, case-sensitive string equality. With no match, the empty
                    // list leads to a null user on the result; with two or more matches, the
                    // multi-account flag is raised again.
                    return users.Where(x => x.Login == loginT3).ToList();
                });

            if (result.EstLoginCorrect)
            {
                result.LoginSaisie = login;
            }

            return result;
        }

        public IAuthentificationResult ChangeMotDePasse(string login, string ancienMotDepasse, string nouveauMotDepasse)
        {
            Logger.Debug(
                m => m("Tentative de changement de mot de passe avec les informations suivantes: Login='{0}' / ancienMotDepasse='{1}' / nouveauMotDePasse='{2}'",
                       login, GetPasswordForTrace(ancienMotDepasse), GetPasswordForTrace(nouveauMotDepasse)));

            // Execute assigns result before running the call, so it is never null here; if the
            // service throws, utilisateur is null and SetUtilisateur receives null.
            AuthentificationResult result;
            var utilisateur =
                Execute(
                    func: s =>
                    { return s.AuthentificationChangeMotDePasse(login: login, ancienMotDePasse: ancienMotDepasse, nouveauMotDePasse: nouveauMotDepasse); },
                    result: out result);

            result.SetUtilisateur(utilisateur);
            if (result.EstAuthentifier)
            {
                DefinitUtilisateurConnecte(utilisateur);
            }
            return result;
        }

        public IAuthentificationResult ChangeMotDePasseQuestionResponse(string login, string ancienMotDePasse, string nouveauMotDePasse,
                                                                        string nouvelleQuestion, string nouvelleReponse)
        {
            Logger.Debug(m => m("Tentative de changement de mot de passe avec les informations suivantes: Login='{0}' / ancienMotDePasse='{1}' / nouveauMotDepasse='{2}' / nouvelleQuestion='{3}'/ nouvelleReponse='{4}'",
                       login,
                       GetPasswordForTrace(ancienMotDePasse),
                       GetPasswordForTrace(nouveauMotDePasse),
                       nouvelleQuestion,
                       GetPasswordForTrace(nouvelleReponse)));

            AuthentificationResult result;
            var utilisateur =
                Execute(
                    func: s =>
                    {
                        return s.AuthentificationChangeMotDePasseQuestionAndReponse(login: login, ancienMotDePasse: ancienMotDePasse, nouveauMotDePasse: nouveauMotDePasse,
                                                                                    nouvelleQuestion: nouvelleQuestion, nouvelleReponse: nouvelleReponse);
                    },
                    result: out result);

            result.SetUtilisateur(utilisateur);
            if (result.EstAuthentifier)
            {
                DefinitUtilisateurConnecte(utilisateur);
            }
            return result;
        }

        /// <summary>
        /// Works on an existing Utilisateur object instead of a login and password. On success, the
        /// object returned by the service, not the argument, becomes the connected user.
        /// </summary>
        public IAuthentificationResult ChangeQuestionResponse(Utilisateur utilisateur, string nouvelleQuestion,
                                                              string nouvelleReponse)
        {
            AuthentificationResult result;
            var utilisateurBo =
                Execute(
                    func: s =>
                    { return s.AuthentificationChangeQuestionAndReponse(utilisateur: utilisateur, nouvelleQuestion: nouvelleQuestion, nouvelleReponse: nouvelleReponse); },
                    result: out result);
            result.SetUtilisateur(utilisateurBo);
            if (result.EstAuthentifier)
            {
                DefinitUtilisateurConnecte(utilisateurBo);
            }
            return result;
        }

        public IList<MessageFront> GetMessagesAvantLogin()
        {
            // Called directly rather than through Execute, so exceptions from the service reach
            // the caller.
            return ServiceMetierTelefi.AuthentificationGetMessagesAvantLogin();
        }

        public IAuthentificationResult GetQuestion(string login, out string question)
        {
            Logger.Debug(m => m("Get question: Login='{0}'", login));

            AuthentificationResult result;
            // On failure Execute returns null, so question is null. SetPourOublieMotDePasse is
            // still applied to the result.
            question = Execute(s => s.AuthentificationGetQuestion(login: login), out result);
            result.SetPourOublieMotDePasse(login);
            return result;
        }

        public void PasseEnAuthentificationExterne()
        {
            // Repeated calls do nothing, so the info log is written only on an actual change of
            // mode.
            if (EstEnAuthentificationExterne)
            {
                return;
            }
            _estEnAuthentificationExterne = true;
            Logger.Info("Passe an authentification externe");
        }

        public void PasseEnAuthentificationInterne()
        {
            if (EstEnAuthentificationInterne)
            {
                return;
            }
            _estEnAuthentificationExterne = false;
            Logger.Info("Passe an authentification interne");
        }

        /// <summary>
        /// Automatic authentication is allowed only in internal mode, that is, after
        /// PasseEnAuthentificationInterne.
        /// </summary>
        public bool PeutAuthentifierAutomatiquement()
        {
            return EstEnAuthentificationInterne;
        }

        public IAuthentificationResult ResetMotDePasse(string login, string reponse)
        {
            Logger.Debug(m => m("Tentative de connection avec les informations suivantes: Login='{0}' / Reponse='{1}'", login, GetPasswordForTrace(reponse)));

            AuthentificationResult result;
            var utilisateur =
                Execute(func: s => { return s.AuthentificationResetMotDePasse(login: login, reponse: reponse); }, result: out result);

            result.SetUtilisateur(utilisateur);
            if (result.EstAuthentifier)
            {
                // A successful reset is flagged as a forgotten-password flow, and LoginSaisie
                // comes from the returned user's Login rather than the typed one. The context is
                // not updated here.
                result.EstEnOublieMotDePasse = true;
                result.LoginSaisie = utilisateur.Login;
            }
            return result;
        }

        protected AuthentificationResult Authentifier(Func<IServiceMetierTelefi, IEnumerable<Utilisateur>> func)
        {
            AuthentificationResult result;
            var users = Execute(func, out result);
            // Example: three users returned sets the multi-account flag and copies all three into
            // MultiUtilisateursDauT3; SetUtilisateur is not called and the context is left
            // untouched. Zero users or null takes the else branch.
            if (users != null && users.Count() > 1)
            {
                result.EstDauMultiCompteT3EnCourDeLogin = true;
                result.MultiUtilisateursDauT3 = users.ToList();
            }
            else
            {
                result.EstDauMultiCompteT3EnCourDeLogin = false;
                // A null sequence from a failed Execute is replaced by an empty one, so
                // FirstOrDefault yields null instead of throwing.
                var utilisateur = (users ?? Enumerable.Empty<Utilisateur>()).FirstOrDefault();
                result.SetUtilisateur(utilisateur);
                if (result.NonAuthentifierEtLoginIncorrect && utilisateur != null)
                {
                    result.LoginSaisie = utilisateur.Login;
                }
                if (result.EstAuthentifier)
                {
                    Logger.Debug("Connection autorisée");
                    // Runs outside Execute's try, so an exception while filling the context
                    // propagates to the caller.
                    DefinitUtilisateurConnecte(utilisateur);
                }
                else
                {
                    Logger.Debug("Connection refusée");
                }
            }
            return result;
        }

        private void DefinitUtilisateurConnecte(Utilisateur utilisateur)
        {
            // Order matters: personalisation is requested for
            // TelefiGlobalContext.UtilisateurEnCours, which is read back from the context, so the
            // user must be stored first.
            TelefiGlobalContext.DefinitUtilisateurConnecte(utilisateur);
            var environnementServeur = ServiceMetierTelefi.ApplicationGetEnvironnementServeur();
            TelefiGlobalContext.DefinitEnvironnementServeur(environnementServeur);

            var personnalisation = ServiceMetierTelefi.AuthentificationGetPersonnalisation(TelefiGlobalContext.UtilisateurEnCours);
            TelefiGlobalContext.DefinitUtilisateurPersonnalisation(personnalisation);
        }

        private T Execute<T>(Func<IServiceMetierTelefi, T> func, out AuthentificationResult result)
        {
            // A new result is built on every call and assigned before the try, so the out
            // parameter is set on every path.
            result = new AuthentificationResult(ReferentielRepository);
            try
            {
                return func(ServiceMetierTelefi);
            }
            catch (BusinessException ex)
            {
                // The specific catches must stay ahead of the general Exception catch. Business
                // errors log at Debug, while technical and unexpected ones log at Warn, and each
                // is recorded on the result with its own setter.
                Logger.Debug(message: "Une erreur métier est survenue.", exception: ex);
                result.SetErreurMetier(ex);
            }
            catch (TechnicalException ex)
            {
                Logger.Warn(message: "Une erreur technique est survenue.", exception: ex);
                result.SetErreurTechnique(ex);
            }
            catch (Exception ex)
            {
                Logger.Warn(message: "Une erreur inattendue est survenue.", exception: ex);
                result.SetErreurNonGeree(ex);
            }
            // Reached only after a caught exception, and gives null for reference results such as
            // a user, a list or the question string.
            return default(T);
        }

        private string GetPasswordForTrace(string password)
        {
            if (!string.IsNullOrEmpty(password))
            {
                // Each character becomes an asterisk, so only the length shows: "secret" gives
                // "******". Null or empty gives an empty string.
                return new string(c: '*', count: password.Length);
            }
            return string.Empty;
        }
    }
}
