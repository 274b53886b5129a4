using System.Linq;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.ComponentsManagement;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.Documents.Tests
{
    public static class Connexion
    {
        /// <summary>
        /// The program started, its reference data loaded, a user of the stand-in server logged in
        /// through the program's authentication service.
        /// </summary>
        public static Programme Connecte(HoteServeurTelefi serveur, string login)
        {
            Utilisateur utilisateur;
            // Reading the server's user list is done under its lock, since the hosted server
            // shares that store.
            lock (serveur.Entrepot.Verrou)
            {
                utilisateur = serveur.Entrepot.Utilisateurs.Single(u => string.Equals(u.Login, login, System.StringComparison.OrdinalIgnoreCase));
            }
            var programme = new Programme().Demarre();
            var initialiseur = programme.Get<BackgroundComponentsInitializer>();
            // Blocks until the background reference data loading reports itself initialised,
            // before anything depends on it.
            Programme.Attend(() => initialiseur.IsInitialized);
            var resultat = programme.Get<IAuthentificationService>().Authentifier(utilisateur.Login, utilisateur.MotDePasse);
            // Uses the server's message as the failure text when authentication is refused.
            Assert.True(resultat.EstAuthentifier, resultat.Message);
            return programme;
        }
    }
}
