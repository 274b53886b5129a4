/*
 * Checks the tools' home list and the screen behind each entry. The first test opens the list on a
 * credit file and checks the count, the ascending order and the texts. It then checks each listing
 * item registered in the container: its OpenScreen command must resolve, through the ViewModel
 * manager, to a path that a contributor maps to the ViewModel named after the item. The second
 * test shows that the tax-saving tool only appears when a second file in LOA is set to a company
 * contractant and professional use, and the list is opened again.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ListingOutilsAideVente;
using Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Tests
{
    [Collection("Programme")]
    public class ListingTests
    {
        private readonly HoteServeurTelefi Serveur;

        public ListingTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        [Fact]
        public void Accueil_ListeLesOutilsDansLOrdreEtChacunOuvreSonEcran()
        {
            var programme = Outils.Connecte(Serveur);
            Outils.NouvelleAffaire(programme);
            var vm = Outils.Ouvre<ListingOutilsAideVenteViewModel>(programme, "ListingOutilsAideVente", "ListingOutilsAideVente");

            // Sans dossier en LOA (ici un crédit), le comparatif d'économie d'impôt n'est pas proposé.
            var elements = vm.Model.ListingItems;
            // A credit file gets seven tools, without the tax-saving comparison.
            Assert.Equal(7, elements.Count);
            Assert.DoesNotContain(elements, e => e.Name == "ComparatifEconomieImpot");
            // The order values must already be sorted, which is checked by comparing them with
            // their sorted copy; equal values pass.
            Assert.Equal(elements.Select(e => e.Order).OrderBy(o => o), elements.Select(e => e.Order));
            Assert.All(elements, e => Assert.False(string.IsNullOrEmpty(e.Text)));

            // Chaque élément porte l'action OpenScreen('OutilsAideVente', domaine, écran) ; le module doit gérer ce chemin
            // et l'associer au ViewModel de l'outil.
            var ecrans = programme.Get<ViewModelManager>();
            // This maps each slash path to the ViewModel type name, keeping only contributors that
            // define a type. ToDictionary throws if two contributors claim the same path.
            var chemins = programme.Conteneur.GetAllInstances<IViewModelManagementContributor>()
                .SelectMany(c => c.GetViewModelPathWithViewModelTypeManaged())
                .Where(c => c.IsViewModelTypeDefined)
                .ToDictionary(c => c.Path.ToSlashString(), c => c.ViewModelType.Name);
            // Items are taken from the container rather than from the displayed list, so the
            // hidden tax-saving tool's command is checked too.
            foreach (var element in programme.Conteneur.GetAllInstances<IOutilAideVenteListingItem>())
            {
                // The command must have exactly three quoted word arguments separated by ", ",
                // such as OpenScreen('OutilsAideVente', 'ValeurRachat', 'ValeurRachat').
                var action = Regex.Match(element.OpenScreenCommand, @"OpenScreen\('(\w+)', '(\w+)', '(\w+)'\)");
                Assert.True(action.Success, element.OpenScreenCommand);
                Assert.Equal("OutilsAideVente", action.Groups[1].Value);
                Assert.Equal(element.Name, action.Groups[3].Value);
                // The path is built by the manager from module, domain and screen, as the shell
                // does when it opens a screen.
                string chemin = ecrans.GetViewModelPath("OutilsAideVente", action.Groups[2].Value, action.Groups[3].Value).ToSlashString();
                // If the lookup fails, the message shows the missing path.
                Assert.True(chemins.TryGetValue(chemin, out string viewModel), chemin);
                Assert.Equal(element.Name + "ViewModel", viewModel);
            }
        }

        [Fact]
        public void UnSecondDossierEnLoaAutomobileProfessionnelleSeVoitProposerLeComparatifDEconomieDImpot()
        {
            // A first file, a credit: the tool is not offered.
            var programme = Outils.Connecte(Serveur);
            Outils.NouvelleAffaire(programme);
            var vm = Outils.Ouvre<ListingOutilsAideVenteViewModel>(programme, "ListingOutilsAideVente", "ListingOutilsAideVente");
            Assert.DoesNotContain(vm.Model.ListingItems, e => e.Name == "ComparatifEconomieImpot");

            // A second file: a company's car in LOA, for professional use (Tiers01, Tarification01).
            var affaire = Outils.NouvelleAffaire(programme, "LOA", 40000, 10000, 36);
            // These codes are set through property notifications, as the montage screens set them.
            affaire.NotifyPropertyChange(x => x.Contractant.TypeContractant.Code, "ENT-EPRI");
            affaire.NotifyPropertyChange(x => x.Bien.TypeUsage.Code, "F");
            // The list is opened again so it is read for the changed file; the earlier view model
            // is not reused.
            vm = Outils.Ouvre<ListingOutilsAideVenteViewModel>(programme, "ListingOutilsAideVente", "ListingOutilsAideVente");
            Assert.Contains(vm.Model.ListingItems, e => e.Name == "ComparatifEconomieImpot");
        }
    }
}
