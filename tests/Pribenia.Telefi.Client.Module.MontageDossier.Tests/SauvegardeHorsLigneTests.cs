/*
 * Covers saves made while the program is disconnected from the business server. Each test keeps a
 * file in the user's local store, checks that the server receives nothing, then logs in online
 * again and waits until the server holds the file. Both tests share the fixture's server store,
 * which they read only under its Verrou lock. They snapshot the existing file ids first so that
 * the file sent later can be told apart. The local store is found by a key built from the
 * service's store key and the seller's login, and it is re-read on each check.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.PresentationFramework.Actions;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.ComponentsManagement;
using Pribenia.Telefi.Client.Infrastructure.DataAccess;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Authentification;
using Pribenia.Telefi.Client.Module.Documents.Tests;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Auto;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Module.ServicesMetier.Services;
using Pribenia.Telefi.Client.Tests;
using Pribenia.Telefi.Client.ViewModels;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Tests
{
    /// <summary>
    /// A file saved while the program is disconnected from the business server: the business service keeps it in the
    /// user's local store, and the next login (the current user changes) sends the local saves to the server.
    /// </summary>
    [Collection("Programme")]
    public class SauvegardeHorsLigneTests
    {
        /// <summary>
        /// Host shared across the "Programme" collection; its Entrepot is read only under
        /// Entrepot.Verrou, since the running program writes to it too.
        /// </summary>
        private readonly HoteServeurTelefi Serveur;

        public SauvegardeHorsLigneTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        /// <summary>
        /// Disconnects through the global context and saves through the file manager directly,
        /// without using the screens' save question.
        /// </summary>
        [Fact]
        public void UnDossierSauvegardeHorsConnexionEstGardeEnLocalPuisEnvoyeALaConnexionSuivante()
        {
            Utilisateur vendeur;
            lock (Serveur.Entrepot.Verrou)
            {
                // The login is compared without regard to case, so the stored casing of the login
                // does not matter.
                vendeur = Serveur.Entrepot.Utilisateurs.Single(u => string.Equals(u.Login, "jdupont", StringComparison.OrdinalIgnoreCase));
            }
            // Started without logging in; the test waits for background initialization before it
            // resolves any service.
            var programme = new Programme().Demarre();
            Programme.Attend(() => programme.Get<BackgroundComponentsInitializer>().IsInitialized);
            var contexte = programme.Get<ITelefiGlobalContext>();
            var persister = programme.Get<LocalPersister>();
            // The key must be built from the same "Login:'…'" text the service uses for this
            // user's store, or TryRetrieveLocally finds nothing.
            var cle = ((ServiceMetierTelefi)programme.Get<IServiceMetierTelefi>()).GetStoreKey<TarificationRepositoryLocal>(null, "Login:'" + vendeur.Login + "'");
            TarificationRepositoryLocalNew depot = null;
            // Re-reads the store on each call and replaces depot, so every check after a call sees
            // the current content.
            Func<bool> depotLu = () => persister.TryRetrieveLocally(cle, DateTime.MinValue, out depot);

            // The login replays the (empty) local store in the background, which writes it back.
            Assert.True(programme.Get<IAuthentificationService>().Authentifier(vendeur.Login, vendeur.MotDePasse).EstAuthentifier);
            // The login writes the store back in the background, so it can only be read once that
            // write has happened.
            Programme.Attend(depotLu);
            Assert.False(depot.ATarif);

            var affaire = Montage.NouvelleAffaire(programme, null, 12000d, 2000d, 36, "Hors-Ligne", "Paul");
            var demande = affaire.Demande;
            // Taken while still connected, to compare later with the payment the server receives.
            var mensualite = demande.Tarif.Paliers[0].Montant;
            Assert.True(mensualite > 0);

            // Disconnected: the save is kept in the user's local store, the server receives nothing.
            long[] dossiersAvant;
            lock (Serveur.Entrepot.Verrou)
            {
                // The ids present before the save; the file sent later is the one whose id is not
                // in this list.
                dossiersAvant = Serveur.Entrepot.Dossiers.Select(d => d.Tarif.IdTarification).ToArray();
            }
            contexte.PasseEnModeDeconnecte();
            Assert.True(affaire.PeutSauvegarderTarificationEnCours());
            // Disconnected, the save returns null and the tarification gets no id, because only
            // the server assigns one.
            Assert.Null(affaire.SauvegarderTarificationAvecRetour());
            Assert.False(demande.Tarif.Identifiants.AId);
            // The store now holds exactly one pending tarification, with no attempt to send it to
            // the server yet.
            Assert.True(depotLu());
            var enAttente = Assert.Single(depot.GetTarifs());
            Assert.Equal(0, enAttente.NombreDeTentativeDeSauvegardeSurServeur);
            lock (Serveur.Entrepot.Verrou)
            {
                Assert.Equal(dossiersAvant.Length, Serveur.Entrepot.Dossiers.Count());
            }

            // Connected again, the next login sends the local save: the server holds the file with its payment.
            contexte.PasseEnModeConnecte();
            // Reconnecting alone is not enough; this second login is what sends the local saves.
            Assert.True(programme.Get<IAuthentificationService>().Authentifier(vendeur.Login, vendeur.MotDePasse).EstAuthentifier);
            DossierServeur envoye = null;
            // Polls until a new file appears on the server and the re-read store no longer holds a
            // tarification. SingleOrDefault would throw if two new files showed up.
            Programme.Attend(() =>
            {
                lock (Serveur.Entrepot.Verrou)
                {
                    envoye = Serveur.Entrepot.Dossiers.SingleOrDefault(d => !dossiersAvant.Contains(d.Tarif.IdTarification));
                }
                return envoye != null && depotLu() && !depot.ATarif;
            });
            Assert.Equal(vendeur.Login, envoye.LoginCreation);
            // The first tier's monthly value on the server must match the payment computed
            // locally, to two decimals.
            Assert.Equal(mensualite, envoye.Tarif.EcheancierFinancier.Paliers.First().ValeurMensuelHorsPrestation.Value, 2);
        }

        /// <summary>
        /// The program's own configuration (the FileDB store): a file saved offline through the save question waits in
        /// the store; a start with -d serves the reference data from the store and the same user logs in offline and
        /// reaches home; the next online login sends the file to the server.
        /// </summary>
        [Fact]
        public async Task SauvegardeParLaQuestionHorsLigne_DemarrageMoinsDServiParLeStockage_EnvoiALaConnexionSuivante()
        {
            // Covers the save question, a restart with "-d", and an offline login, all using the
            // program's own store configuration.
            var enLigne = Connexion.Connecte(Serveur, "jdupont");
            Utilisateur vendeur;
            long[] dossiersAvant;
            lock (Serveur.Entrepot.Verrou)
            {
                vendeur = Serveur.Entrepot.Utilisateurs.Single(u => string.Equals(u.Login, "jdupont", StringComparison.OrdinalIgnoreCase));
                dossiersAvant = Serveur.Entrepot.Dossiers.Select(d => d.Tarif.IdTarification).ToArray();
            }
            // Cast to the concrete context to reach DemarreNouvelleAffaire and the manager of the
            // current file.
            var montage = (MontageDossierContext)enLigne.Get<IMontageDossierContext>();
            montage.DemarreNouvelleAffaire();
            enLigne.Shell.OpenScreen("MontageDossier", "Bien");
            var ecran = enLigne.AttendEcran<Bien01AutoViewModel>();
            var affaire = montage.GestionnaireAffaireEnCours;
            // Each entry goes through NotifyPropertyChange on the file manager; the payment read
            // after these entries depends on them.
            affaire.NotifyPropertyChange(x => x.Bien.Nature.Code, "VP");
            affaire.NotifyPropertyChange(x => x.Bien.Marque.Code, "REN");
            affaire.NotifyPropertyChange(x => x.Bien.ModeleSaisi, "Clio TCe 90 Evolution");
            affaire.NotifyPropertyChange(x => x.Bien.MontantPrixAchatTTC, 14000d);
            affaire.NotifyPropertyChange(x => x.Contractant.Nom, "Sans-Reseau");
            affaire.NotifyPropertyChange(x => x.Contractant.Prenom, "Marie");
            affaire.NotifyPropertyChange(x => x.TypeApprocheFinancement.Code, "D");
            affaire.NotifyPropertyChange(x => x.DureeSouhaitee, 48);
            affaire.NotifyPropertyChange(x => x.Tarif.MontantApportTTC, "1000");
            var mensualite = affaire.Demande.Tarif.Paliers[0].Montant;

            // Offline (the user's gesture), the save button asks the save question; Yes keeps the file in the store.
            enLigne.Get<CommandGestureManager>().Execute(CommandGestureEnum.PasseDeconnecter);
            // Pressed after the disconnect gesture, the save button only asks the question, so the
            // test waits for the dialog before it answers.
            Assert.True(await new ActionExecutor(ecran).Execute("SauvegardeTarification"));
            Programme.Attend(() => enLigne.Shell.QuestionDialog != null);
            var question = enLigne.Shell.QuestionDialog;
            // Answers with the first button's answer, the Yes that keeps the file in the store.
            Assert.True(await new ActionExecutor(question).Execute("SelectAnswer", question.Buttons.First().Answer));
            // Waits for the result message, which comes once the answer has been handled, before
            // the store is read.
            Programme.Attend(() => question.HasAnswerResultMessageToShow);
            var cle = ((ServiceMetierTelefi)enLigne.Get<IServiceMetierTelefi>()).GetStoreKey<TarificationRepositoryLocal>(null, "Login:'" + vendeur.Login + "'");
            Assert.True(enLigne.Get<LocalPersister>().TryRetrieveLocally(cle, DateTime.MinValue, out TarificationRepositoryLocalNew depot));
            Assert.True(depot.ATarif);

            // A second program started with "-d". The check on the energy label shows that
            // reference data is available before any login.
            var programme = new Programme("-d").Demarre();
            var login = programme.AttendEcranApresAttente<SaisieLoginMotDePasseViewModel>();
            Assert.Equal("Essence", programme.Get<IReferentielRepository>().Energies.Essence.Libelle);
            login.Model.Login = vendeur.Login;
            login.Model.Password = vendeur.MotDePasse;
            Assert.True(await new ActionExecutor(login).Execute("Authentifier"));
            // The offline login asks whether to work disconnected; saying yes leads to the home
            // screen.
            programme.AttendEcran<ModeDeconnecterQuestionViewModel>().OuiModeDeconnecter();
            programme.AttendEcran<AccueilHostViewModel>();

            // A fresh online login for the same seller is what sends the file waiting in the
            // store.
            Connexion.Connecte(Serveur, vendeur.Login);
            DossierServeur envoye = null;
            Programme.Attend(() =>
            {
                lock (Serveur.Entrepot.Verrou)
                {
                    // Other tests may add files to the shared server, so the new file is also
                    // matched on its payment, within half a cent.
                    envoye = Serveur.Entrepot.Dossiers.FirstOrDefault(d => !dossiersAvant.Contains(d.Tarif.IdTarification)
                                                                          && Math.Abs(d.Tarif.EcheancierFinancier.Paliers.First().ValeurMensuelHorsPrestation.Value - mensualite) < 0.005);
                }
                return envoye != null;
            });
            Assert.Equal(vendeur.Login, envoye.LoginCreation);
        }
    }
}
