using System.Linq;
using System.Threading.Tasks;
using Caliburn.PresentationFramework.Actions;
using Pribenia.Telefi.Client.Module.Documents.Tests;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Tests
{
    /// <summary>
    /// The tiers of the pricing detail screen (Tarification02): a tier panel's split and merge actions on a priced credit.
    /// </summary>
    [Collection("Programme")]
    public class PaliersDetailTarifProgrammeTests
    {
        private readonly HoteServeurTelefi Serveur;

        public PaliersDetailTarifProgrammeTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        [Fact]
        public async Task UnPalierScindeEnDeuxSeFusionneEnUn()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var affaire = Montage.NouvelleAffaire(programme, "CRED", 12000d, 2000d, 36);
            var demande = affaire.Demande;
            var echeance = Assert.Single(demande.Tarif.Paliers).Montant;
            var taux = demande.Tarif.TauxTAEG;

            programme.Shell.OpenScreen<Tarification02ViewModel>();
            var ecran = programme.AttendEcran<Tarification02ViewModel>();
            var panneau = (Tarification02PalierViewModel)Assert.Single(ecran.PalierListViewModel.Presenters);

            // The tier's split: two tiers of half the duration, with the same payment and rate, on the file and the screen.
            Assert.True(await new ActionExecutor(panneau).Execute("Scinder"));
            Assert.Equal(new[] { 18, 18 }, demande.Tarif.Paliers.Select(p => p.Duree));
            Assert.All(demande.Tarif.Paliers, p => Assert.Equal(echeance, p.Montant, 2));
            Assert.Equal(taux.Value, demande.Tarif.TauxTAEG.Value, 2);
            Assert.Equal(2, ecran.PalierListViewModel.Presenters.Count);

            // The second panel's tier merges into the first: the single tier again.
            panneau = (Tarification02PalierViewModel)ecran.PalierListViewModel.Presenters.Last();
            Assert.True(await new ActionExecutor(panneau).Execute("Fusionner"));
            var palier = Assert.Single(demande.Tarif.Paliers);
            Assert.Equal(36, palier.Duree);
            Assert.Equal(echeance, palier.Montant, 2);
            Assert.Single(ecran.PalierListViewModel.Presenters);
        }
    }
}
