using System;
using System.Globalization;
using System.Linq;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.ComponentsManagement;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Auto;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Tests
{
    /// <summary>
    /// The vehicle of a new file chosen from the stand-in's catalogue with the search of the montage module's vehicle
    /// screen (Bien01Auto): the brand offers its ranges, the range its models, the model chosen lands in the file.
    /// </summary>
    [Collection("Programme")]
    public class Bien01AutoProgrammeTests
    {
        private readonly HoteServeurTelefi Serveur;

        public Bien01AutoProgrammeTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        [Fact]
        public void LeVehiculeEstChoisiDansLeCatalogueParMarqueGammeEtModele()
        {
            Utilisateur vendeur;
            lock (Serveur.Entrepot.Verrou)
            {
                vendeur = Serveur.Entrepot.Utilisateurs.Single(u => string.Equals(u.Login, "jdupont", StringComparison.OrdinalIgnoreCase));
            }
            // The program works in French: the catalogue is asked for in the current culture's language.
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
            var programme = new Programme().Demarre();
            Programme.Attend(() => programme.Get<BackgroundComponentsInitializer>().IsInitialized);
            Assert.True(programme.Get<IAuthentificationService>().Authentifier(vendeur.Login, vendeur.MotDePasse).EstAuthentifier);

            var montage = (MontageDossierContext)programme.Get<IMontageDossierContext>();
            montage.DemarreNouvelleAffaire();
            var affaire = montage.GestionnaireAffaireEnCours;
            var bien = affaire.Demande.Bien;

            // The vehicle screen as the wizard gets it from the container. Opening it fails under Mono: its completion
            // refreshes the shell's logo (ShellViewModel.GestionZoneLogoDefinit -> ThemeManager.ChangeLogo, WPF's
            // ResourceDictionary, no PresentationFramework). So its catalogue search runs as its completion calls it,
            // and each choice reaches the file manager on the path that the screen's mapping gives it.
            var ecran = programme.Get<Bien01AutoViewModel>();
            affaire.NotifyPropertyChange(x => x.Bien.Nature.Code, "VP");
            affaire.NotifyPropertyChange(x => x.Bien.Marque.Code, "REN");
            ecran.RechercheGammeModele.RechercheGammesModeles(ecran, affaire.Demande);
            Assert.Equal(new[] { "CLIO", "MEGANE" }, ecran.ListGammes.Select(g => g.First));
            affaire.NotifyPropertyChange(x => x.Bien.Gamme.Code, "CLIO");
            ecran.RechercheGammeModele.RechercheGammesModeles(ecran, affaire.Demande);
            Assert.Equal(new[] { 1001 }, ecran.ListModeles.Select(m => m.First));
            affaire.NotifyPropertyChange(x => x.Bien.Modele.Code, ecran.ListModeles.Single().First);

            // The file holds the catalogue's model, its CO2 and its price.
            var catalogue = Serveur.Entrepot.Liste<Modele>("Modeles").Single(m => m.Code == 1001);
            Assert.Equal(catalogue.Libelle, bien.Modele.Libelle);
            Assert.Equal(catalogue.Co2, bien.TauxCO2);
            Assert.Equal(catalogue.PrixCatalogue, affaire.Demande.MetaDonneesConfigurationBien.MontantPrixPublicTTC);
        }
    }
}
