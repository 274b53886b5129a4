using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.PresentationFramework.Actions;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.Documents.Tests;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Auto;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification;
using Pribenia.Telefi.Client.Tests;
using Pribenia.Telefi.Client.ViewModels;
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
            // The program works in French: the catalogue is asked for in the current culture's language.
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
            var programme = Connexion.Connecte(Serveur, "jdupont");

            // The home screen's new file: the file-building context starts it, the shell opens the vehicle screen.
            var montage = (MontageDossierContext)programme.Get<IMontageDossierContext>();
            montage.DemarreNouvelleAffaire();
            programme.Shell.OpenScreen("MontageDossier", "Bien");
            var ecran = programme.AttendEcran<Bien01AutoViewModel>();
            var affaire = montage.GestionnaireAffaireEnCours;
            var bien = affaire.Demande.Bien;

            // The seller picks the brand, the range it offers, then the model.
            ecran.Model.MarqueCode = "REN";
            Assert.Equal(new[] { "CLIO", "MEGANE" }, ecran.ListGammes.Select(g => g.First));
            ecran.Model.GammeCode = "CLIO";
            Assert.Equal(new[] { 1001 }, ecran.ListModeles.Select(m => m.First));
            ecran.Model.ModeleCode = 1001;

            // The file holds the catalogue's model, its CO2 and its price.
            var catalogue = Serveur.Entrepot.Liste<Modele>("Modeles").Single(m => m.Code == 1001);
            Assert.Equal(catalogue.Libelle, bien.Modele.Libelle);
            Assert.Equal(catalogue.Co2, bien.TauxCO2);
            Assert.Equal(catalogue.PrixCatalogue, affaire.Demande.MetaDonneesConfigurationBien.MontantPrixPublicTTC);
        }

        [Fact]
        public void HorsConnexionUneAutreGammeChoisieNEstPasTrouveeSansFaireTomberLEcran()
        {
            var (programme, ecran, montage) = NouvelleAffaireSurBien01Auto();
            ecran.Model.MarqueCode = "REN";

            // Offline (the user's gesture), the ranges are served by the server only: the first range is found among
            // those listed online, a second one can't be loaded for the new filter and is left unset.
            programme.Get<CommandGestureManager>().Execute(CommandGestureEnum.PasseDeconnecter);
            ecran.Model.GammeCode = "CLIO";
            Assert.Equal("CLIO", montage.GestionnaireAffaireEnCours.Demande.Bien.Gamme.Code);
            ecran.Model.GammeCode = "MEGANE";
            Assert.Null(montage.GestionnaireAffaireEnCours.Demande.Bien.Gamme);
        }

        [Fact]
        public void LaRechercheParImmatriculationRendLeModeleMemeSansNumeroDeSerie()
        {
            var (programme, bien01Auto, montage) = NouvelleAffaireSurBien01Auto();
            bien01Auto.AnnulerConfigurationBienArgus();
            var ecran = programme.AttendEcran<BienArgus01AutoViewModel>();

            // The registration service answers with the plate's models and no VIN.
            ecran.Model.ImmatriculationRecherche = "AB-123-CD";
            ecran.RechercheImmatriculation();
            Assert.Equal("AB-123-CD", montage.GestionnaireAffaireEnCours.Demande.Bien.Immatriculation);
        }

        [Fact]
        public void UneOccasionDeHuitAnsALAgeEnMoisEtSonModeleSaisiOteLaTva()
        {
            var (programme, ecran, montage) = NouvelleAffaireSurBien01Auto();
            var bien = montage.GestionnaireAffaireEnCours.Demande.Bien;

            // A car first registered eight years ago, then marked used: its age is counted in months, as the rules that read it do.
            ecran.Model.DateMiseEnCirculation = DateTime.Today.AddYears(-8);
            ecran.Model.EtatCode = "O";
            Assert.Equal(96, bien.AgeBien);

            // VAT, on by default for a used car, is off once its model is typed: it is too old for VAT.
            Assert.True(bien.TvaApplicable);
            ecran.Model.ModeleSaisie = "Clio III";
            Assert.False(bien.TvaApplicable);

            // The same rule holds when the date is entered again: on at two years, off at eight.
            ecran.Model.DateMiseEnCirculation = DateTime.Today.AddYears(-2);
            Assert.True(bien.TvaApplicable);
            ecran.Model.DateMiseEnCirculation = DateTime.Today.AddYears(-8);
            Assert.False(bien.TvaApplicable);
        }

        /// <summary>A new file started by the seller, on its vehicle screen Bien01Auto.</summary>
        private (Programme, Bien01AutoViewModel, MontageDossierContext) NouvelleAffaireSurBien01Auto(string login = "jdupont")
        {
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
            var programme = Connexion.Connecte(Serveur, login);
            var montage = (MontageDossierContext)programme.Get<IMontageDossierContext>();
            montage.DemarreNouvelleAffaire();
            programme.Shell.OpenScreen("MontageDossier", "Bien");
            return (programme, programme.AttendEcran<Bien01AutoViewModel>(), montage);
        }

        /// <summary>A new file whose vehicle, a new car of the catalogue, is chosen on Bien01Auto by brand, range and model.</summary>
        private (Programme, Bien01AutoViewModel, GestionnaireAffaire) ModeleChoisi(string gamme, int modele, string login = "jdupont")
        {
            var (programme, ecran, montage) = NouvelleAffaireSurBien01Auto(login);
            ecran.Model.MarqueCode = "REN";
            ecran.Model.GammeCode = gamme;
            ecran.Model.ModeleCode = modele;
            return (programme, ecran, montage.GestionnaireAffaireEnCours);
        }

        [Fact]
        public void LeModeleChoisiApporteLEcotaxeDeSonCo2EtLEtapeDuVehiculePasse()
        {
            var (programme, ecran, affaire) = ModeleChoisi("CLIO", 1001);

            // The stand-in's eco-tax band of the model's CO2 lands in the file and on the screen.
            var co2 = Serveur.Entrepot.Liste<Modele>("Modeles").Single(m => m.Code == 1001).Co2;
            var bande = Serveur.Entrepot.Liste<EcoTaxe>("FindAllEcoTaxe").Single(e => e.TauxCO2Min <= co2 && co2 <= e.TauxCO2Max);
            Assert.Equal(bande.Montant, affaire.Demande.Bien.MontantEcotaxe);
            Assert.Equal(bande.Montant, ecran.Model.MontantEcotaxe);
            Assert.Equal(bande.CodeTypePribenia, Assert.Single(ecran.ListEcoTaxe).First);

            // With the negotiated price, the untaxed fees and the warranty, Next leaves the vehicle step.
            ecran.Model.MontantPrixAchatTTC = 18900d;
            ecran.Model.FraisNonTaxes = 0d;
            ecran.Model.GarantieConstructeur = 24;
            programme.Shell.OpenNextScreen();
            programme.AttendEcran<Tarification01ViewModel>();
        }

        [Fact]
        public async Task LeVehiculeDuCatalogueSeConfigureEtUnAccessoireAjouteChangeLePrix()
        {
            // The confirmed seller holds vehicle configuration (FOPV_CFGVEHOPTACC): the screen offers it.
            var (programme, ecran, affaire) = ModeleChoisi("CLIO", 1001, "hrenard");
            var bien = affaire.Demande.Bien;
            Assert.True(ecran.BoutonContextuelConfigurerBienEstVisible);

            // Configuring the catalogue's vehicle opens its options and accessories screen.
            Assert.True(await new ActionExecutor(ecran).Execute("ConfigurerBien"));
            var configuration = programme.AttendEcran<Bien02AutoViewModel>();
            var prix = bien.MontantPrixAchatTTC.Value;

            // With the right, accessories may pass the ceiling of the price (MAX_OPTEQ, 10 %) without TEL_053.
            configuration.Model.AccessoireLibelle = "Jantes et attelage";
            configuration.Model.AccessoireMontant = 4000d;
            Assert.True(await new ActionExecutor(configuration).Execute("AjouterAccessoire"));
            Assert.Equal(4000d, bien.MontantAccessoireTTC);
            Assert.Equal(prix + 4000d, bien.MontantPrixAchatTTC.Value, 2);
            Assert.Empty(affaire.Demande.MetaDonneesValidation.GetErreurs());
        }
    }
}
