using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.PresentationFramework.Actions;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Authentification;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Xunit;

namespace Pribenia.Telefi.Client.Tests
{
    [Collection("Programme")]
    public class AccueilTests
    {
        private readonly ServeurFixture Serveur;

        public AccueilTests(ServeurFixture serveur)
        {
            Serveur = serveur;
        }

        [Fact]
        public async Task EnModeConcessionUneNouvelleAffaireEstConfieeAuContexteDeMontage()
        {
            Utilisateur utilisateur;
            lock (Serveur.Hote.Entrepot.Verrou)
            {
                utilisateur = Serveur.Hote.Entrepot.Utilisateurs.Single(u => string.Equals(u.Login, "jdupont", StringComparison.OrdinalIgnoreCase));
            }

            var programme = new Programme().Demarre();
            var login = programme.AttendEcranApresAttente<SaisieLoginMotDePasseViewModel>();
            login.Model.Login = utilisateur.Login;
            login.Model.Password = utilisateur.MotDePasse;
            Assert.True(await new ActionExecutor(login).Execute("Authentifier"));
            var hote = programme.AttendEcran<AccueilHostViewModel>();

            // The home view asks for its part when it loads.
            hote.OuvreAccueilPart();
            var accueil = Assert.IsType<AccueilViewModel>(hote.CurrentPresenter);
            Assert.True(programme.Get<IReferentielRepository>().MontageDossierModes.EstModeConcession(accueil.Model.MontageDossierModeEnCours));
            // The seller has no access to the news (FOPV_ACCESACTUALITE): the home shows none.
            Assert.False(accueil.AfficheInformationNouveaute);

            var montage = (MontageDossierContext)programme.Get<IMontageDossierContext>();
            var enCours = new List<bool>();
            montage.MontageDossierEnCoursChanged += (sender, e) => enCours.Add(e.Value);
            Assert.False(montage.AGestionnaireAffaireEnCours);

            accueil.DemarreNouvelleAffaire("MontageDossier", "Bien");
            Assert.True(montage.AGestionnaireAffaireEnCours);
            Assert.Equal(new[] { true }, enCours);
            Assert.Equal("MontageDossier", programme.Shell.ViewModelPathCurrent.ModuleName);
            Assert.False(programme.Shell.EcranAttenteEstVisible);
        }

        [Fact]
        public async Task LesActualitesSAffichentALAccueilDuVendeurQuiYAAcces()
        {
            // The confirmed seller holds the news access (FOPV_ACCESACTUALITE) and the news are on (ACTUALITE_ACTIV OUI).
            var programme = new Programme().Demarre();
            var login = programme.AttendEcranApresAttente<SaisieLoginMotDePasseViewModel>();
            login.Model.Login = "hrenard";
            login.Model.Password = "Renard123";
            Assert.True(await new ActionExecutor(login).Execute("Authentifier"));
            var hote = programme.AttendEcran<AccueilHostViewModel>();
            hote.OuvreAccueilPart();
            Assert.True(Assert.IsType<AccueilViewModel>(hote.CurrentPresenter).AfficheInformationNouveaute);
        }

        [Fact]
        public async Task PourLeCompteDe_UnCodeDeConcessionInconnuNeDonneAucuneConcession()
        {
            // The right to build files for another dealership (FOPV_COMPTEDE), given to the seller for this test.
            Utilisateur utilisateur;
            var droit = new DroitProfil { IdProfil = 10, Actif = true, Droit = new Droit { Code = "FOPV_COMPTEDE" } };
            lock (Serveur.Hote.Entrepot.Verrou)
            {
                utilisateur = Serveur.Hote.Entrepot.Utilisateurs.Single(u => string.Equals(u.Login, "jdupont", StringComparison.OrdinalIgnoreCase));
                utilisateur.Profil.ListDroits.Add(droit);
            }
            try
            {
                var programme = new Programme().Demarre();
                var login = programme.AttendEcranApresAttente<SaisieLoginMotDePasseViewModel>();
                login.Model.Login = utilisateur.Login;
                login.Model.Password = utilisateur.MotDePasse;
                Assert.True(await new ActionExecutor(login).Execute("Authentifier"));
                var hote = programme.AttendEcran<AccueilHostViewModel>();
                hote.OuvreAccueilPart();
                var accueil = Assert.IsType<AccueilViewModel>(hote.CurrentPresenter);
                var pourLeCompteDe = accueil.Model.MontageDossierEnModePourLeCompteDe;
                Assert.True(pourLeCompteDe.EstModeActif);

                accueil.MontageDossierEnModePourLeCompteDeRechercherConcession("C9999");
                Assert.Equal("C9999", pourLeCompteDe.ConcessionCode);
                Assert.Null(pourLeCompteDe.Concession);
                Assert.False(pourLeCompteDe.PeutValiderMode);
                Assert.Empty(programme.Shell.Model.Erreurs);
            }
            finally
            {
                lock (Serveur.Hote.Entrepot.Verrou)
                {
                    utilisateur.Profil.ListDroits.Remove(droit);
                }
            }
        }
    }
}
