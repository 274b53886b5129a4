/*
 * Checks each path through the login screens against the users held by the server: password login,
 * Windows-account login, reset of a forgotten password through the secret question, forced entry
 * of a missing question, a blocked account and the offline prompt. Each test reads the expected
 * credentials from the server's store under its lock, runs each screen's actions by name through
 * ActionExecutor, then waits for the screen the shell should show next. A screen that stays
 * current after an action signals a refused entry. Where the server should have saved something,
 * its store is read again afterwards.
 */
using System.Linq;
using System.Threading.Tasks;
using Caliburn.PresentationFramework.Actions;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Authentification;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Tests
{
    /// <summary>
    /// The login screens as the program opens them (wait window, then login), driven through their actions as the
    /// views call them, against the stand-in server and its users.
    /// </summary>
    [Collection("Programme")]
    public class AuthentificationTests
    {
        /// <summary>
        /// Only the fixture's host is kept, because the tests need its store and the CompteWindows
        /// scope.
        /// </summary>
        private readonly HoteServeurTelefi Serveur;

        public AuthentificationTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        /// <summary>
        /// Returns the server's current record for a login, read under the store's lock; called
        /// again after an action, it shows what the server saved. Single throws if the login is
        /// absent or occurs twice, ignoring case.
        /// </summary>
        private Utilisateur UtilisateurDuServeur(string login)
        {
            lock (Serveur.Entrepot.Verrou)
            {
                return Serveur.Entrepot.Utilisateurs.Single(u => string.Equals(u.Login, login, System.StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Runs a named action as a view binding would, so the action's guard applies: the task
        /// gives false when the action refuses to run, as with an empty login or a missing answer
        /// below.
        /// </summary>
        private static Task<bool> Action(object viewModel, string action, params object[] parametres)
        {
            return new ActionExecutor(viewModel).Execute(action, parametres);
        }

        [Fact]
        public async Task UnUtilisateurDuServeurArriveALAccueil_UnMauvaisMotDePasseEstRefuseAvecLeMessageDuServeur_UnLoginVideNAppelleRien()
        {
            var utilisateur = UtilisateurDuServeur("jdupont");
            var programme = new Programme().Demarre();
            var login = programme.AttendEcranApresAttente<SaisieLoginMotDePasseViewModel>();

            // Empty login: the screen refuses before any call.
            Assert.False(await Action(login, "Authentifier"));
            // No authentication result means that no call reached the server.
            Assert.Null(login.LastAuthentificationResult);

            login.Model.Login = utilisateur.Login;
            login.Model.Password = utilisateur.MotDePasse + "x";
            // A wrong password (the stored one plus one character) is answered by the server: the
            // action runs, the login screen stays current, and the server's message is shown with
            // the password field flagged.
            Assert.True(await Action(login, "Authentifier"));
            Assert.Same(login, programme.Shell.CurrentPresenter);
            Assert.True(login.Model.MotDePasseEnErreur);
            Assert.Equal("Mot de passe incorrect.", login.Model.MessageErreur);
            Assert.False(programme.Get<ITelefiGlobalContext>().AUtilisateurEnCours);

            login.Model.Password = utilisateur.MotDePasse;
            Assert.True(await Action(login, "Authentifier"));
            programme.AttendEcran<AccueilHostViewModel>();
            // A success sets both the global context's user and the login shown in the shell.
            Assert.Equal(utilisateur.Login, programme.Get<ITelefiGlobalContext>().UtilisateurEnCours.Login);
            Assert.Equal(utilisateur.Login, programme.Shell.Model.LoginConnecte);
        }
        [Fact]
        public void EnInterneLeCompteWindowsInconnuMeneAuMessagePourLeServiceInformatique_ConnuDuServeurIlArriveALAccueil()
        {
            // With -a Interne the program signs in with the Windows account; outside a
            // CompteWindows scope the server does not know that account, so the IT-service screen
            // comes up without the option to give up.
            var programme = new Programme("-a", "Interne").Demarre();
            var message = programme.AttendEcranApresAttente<MessageServiceInformatiqueViewModel>();
            Assert.Equal("Identifiant inconnu.", message.Model.MessageErreur);
            Assert.False(message.PeutAbandonner);
            Assert.False(programme.Get<ITelefiGlobalContext>().AUtilisateurEnCours);

            // The agency analyst of the server, copied under the current Windows account's login.
            using (var compte = new CompteWindows(Serveur, @"DOMAINE\pmartin"))
            {
                // Started again inside the scope with the same options, the program goes straight
                // to the home in agency mode.
                programme = new Programme("-a", "Interne").Demarre();
                programme.AttendEcranApresAttente<AccueilHostViewModel>();
                Assert.Equal(compte.Utilisateur.Login, programme.Get<ITelefiGlobalContext>().UtilisateurEnCours.Login);
                Assert.True(programme.Get<ITelefiGlobalContext>().EstEnModeAgence);
            }
        }

        [Fact]
        public async Task UnMotDePasseOublieSeReinitialiseParLaQuestionSecretePuisSeChange()
        {
            var utilisateur = UtilisateurDuServeur("jdupont");
            var programme = new Programme().Demarre();
            var login = programme.AttendEcranApresAttente<SaisieLoginMotDePasseViewModel>();

            login.Model.Login = utilisateur.Login;
            // The forgotten-password action needs only the login; it leads to the question screen,
            // which shows the question stored for the user.
            Assert.True(await Action(login, "OuvrirOublieMotDePasse"));
            var question = programme.AttendEcran<SaisieQuestionReponseViewModel>();
            Assert.Equal(utilisateur.Question, question.Model.QuestionMDP);

            question.Model.ReponseMDP = utilisateur.Reponse + "x";
            // A wrong answer keeps the question screen current and marks the answer as invalid.
            Assert.True(await Action(question, "ValiderReponse"));
            Assert.Same(question, programme.Shell.CurrentPresenter);
            Assert.False(question.Model.ReponseValide);

            question.Model.ReponseMDP = utilisateur.Reponse;
            Assert.True(await Action(question, "ValiderReponse"));
            var nouveau = programme.AttendEcran<SaisieNouveauMotDePasseViewModel>();
            // The server reset the password to the login, which the screen gives as the old one.
            Assert.Equal(utilisateur.Login, nouveau.Model.AncienMotDePasse);

            // Too short for the server: refused on the screen.
            nouveau.Model.NouveauMotDePasse = nouveau.Model.ConfirmationMotDePasse = "Court1";
            Assert.True(await Action(nouveau, "ValiderModification"));
            Assert.Same(nouveau, programme.Shell.CurrentPresenter);
            Assert.True(nouveau.Model.NouveauMotDePasseEnErreur);

            // The ticks make the new password vary between runs, for example Nouveau12345 when
            // they end in 12345; after the change the server's record is read again to check that
            // it was saved.
            var motDePasse = "Nouveau" + System.DateTime.Now.Ticks % 100000;
            nouveau.Model.NouveauMotDePasse = nouveau.Model.ConfirmationMotDePasse = motDePasse;
            Assert.True(await Action(nouveau, "ValiderModification"));
            programme.AttendEcran<AccueilHostViewModel>();
            Assert.Equal(motDePasse, UtilisateurDuServeur(utilisateur.Login).MotDePasse);
            Assert.Equal(utilisateur.Login, programme.Get<ITelefiGlobalContext>().UtilisateurEnCours.Login);
        }

        [Fact]
        public async Task UnUtilisateurSansQuestionSecreteLaSaisitApresLaConnexion_LeServeurLaGardeEtLaConnexionSuivanteNeLaDemandePlus()
        {
            // This user has no secret question on the server, so a correct login leads to the
            // forced question screen instead of the home.
            var utilisateur = UtilisateurDuServeur("lmoreau");
            // The password is kept before the run so the second program can log in with it.
            var motDePasse = utilisateur.MotDePasse;
            var programme = new Programme().Demarre();
            var login = programme.AttendEcranApresAttente<SaisieLoginMotDePasseViewModel>();
            login.Model.Login = utilisateur.Login;
            login.Model.Password = motDePasse;
            Assert.True(await Action(login, "Authentifier"));

            var force = programme.AttendEcran<ForceSaisieQuestionReponseViewModel>();
            force.Model.QuestionMDP = "Marque de la première voiture ?";
            // No answer yet: the action is refused.
            Assert.False(await Action(force, "ValiderReponse"));
            force.Model.ReponseMDP = "Clio";
            Assert.True(await Action(force, "ValiderReponse"));
            programme.AttendEcran<AccueilHostViewModel>();
            Assert.Equal("Marque de la première voiture ?", UtilisateurDuServeur(utilisateur.Login).Question);
            Assert.Equal("Clio", UtilisateurDuServeur(utilisateur.Login).Reponse);
            Assert.Equal(utilisateur.Login, programme.Get<ITelefiGlobalContext>().UtilisateurEnCours.Login);

            // A second program with the same credentials goes straight to the home, which shows
            // that the server kept the question and answer.
            var suivant = new Programme().Demarre();
            login = suivant.AttendEcranApresAttente<SaisieLoginMotDePasseViewModel>();
            login.Model.Login = utilisateur.Login;
            login.Model.Password = motDePasse;
            Assert.True(await Action(login, "Authentifier"));
            suivant.AttendEcran<AccueilHostViewModel>();
        }

        [Fact]
        public async Task UnCompteBloqueMeneAuMessagePourLeServiceInformatiqueQueDonneLeServeur_AbandonnerRevientALaConnexion()
        {
            var utilisateur = UtilisateurDuServeur("rpetit");
            var programme = new Programme().Demarre();
            var login = programme.AttendEcranApresAttente<SaisieLoginMotDePasseViewModel>();
            login.Model.Login = utilisateur.Login;
            login.Model.Password = utilisateur.MotDePasse;
            Assert.True(await Action(login, "Authentifier"));

            // The server refuses the blocked account with its own message, shown on the IT-service
            // screen; no user is set in the context.
            var message = programme.AttendEcran<MessageServiceInformatiqueViewModel>();
            Assert.Equal("Votre compte est bloqué.", message.Model.MessageErreur);
            Assert.False(programme.Get<ITelefiGlobalContext>().AUtilisateurEnCours);

            // Giving up on this screen brings the login screen back for another try.
            message.Abandonner();
            programme.AttendEcran<SaisieLoginMotDePasseViewModel>();
        }

        [Fact]
        public async Task HorsLigneLaConnexionDemandeSiLOnContinueEnModeDeconnecte()
        {
            var utilisateur = UtilisateurDuServeur("jdupont");

            // Online first: the user and the reference data are kept in the local store.
            var enLigne = new Programme().Demarre();
            var loginEnLigne = enLigne.AttendEcranApresAttente<SaisieLoginMotDePasseViewModel>();
            loginEnLigne.Model.Login = utilisateur.Login;
            loginEnLigne.Model.Password = utilisateur.MotDePasse;
            Assert.True(await Action(loginEnLigne, "Authentifier"));
            enLigne.AttendEcran<AccueilHostViewModel>();

            // -d starts the program disconnected by default, so a correct login asks whether to
            // continue disconnected instead of reaching the home.
            var programme = new Programme("-d").Demarre();
            var login = programme.AttendEcranApresAttente<SaisieLoginMotDePasseViewModel>();
            login.Model.Login = utilisateur.Login;
            login.Model.Password = utilisateur.MotDePasse;
            Assert.True(await Action(login, "Authentifier"));

            // No: back to the login screen.
            var question = programme.AttendEcran<ModeDeconnecterQuestionViewModel>();
            // Answering no returns to the login screen, and a new login asks the same question
            // again.
            question.NonModeDeconnecter();
            login = programme.AttendEcran<SaisieLoginMotDePasseViewModel>();

            login.Model.Login = utilisateur.Login;
            login.Model.Password = utilisateur.MotDePasse;
            Assert.True(await Action(login, "Authentifier"));
            question = programme.AttendEcran<ModeDeconnecterQuestionViewModel>();
            // Answering yes reaches the home with both the global context and the shell in
            // disconnected mode, and with the user from the earlier online login.
            question.OuiModeDeconnecter();
            programme.AttendEcran<AccueilHostViewModel>();
            Assert.True(programme.Get<ITelefiGlobalContext>().EstEnModeDeconnecteAuServiceMetierTelefi);
            Assert.True(programme.Shell.Model.EstEnModeDeconnecte);
            Assert.Equal(utilisateur.Login, programme.Get<ITelefiGlobalContext>().UtilisateurEnCours.Login);
        }
    }
}
