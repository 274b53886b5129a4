using System.Linq;
using System.Text.RegularExpressions;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ListingOutilsAideVente;
using Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels;
using Xunit;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Tests
{
    public class ListingTests
    {
        [Fact]
        public void Accueil_ListeLesOutilsDansLOrdreEtChacunOuvreSonEcran()
        {
            using var programme = new Programme();
            var vm = programme.Ouvrir<ListingOutilsAideVenteViewModel>("ListingOutilsAideVente", "ListingOutilsAideVente");

            // Sans dossier en LOA, le comparatif d'économie d'impôt n'est pas proposé.
            var elements = vm.Model.ListingItems;
            Assert.Equal(7, elements.Count);
            Assert.DoesNotContain(elements, e => e.Name == "ComparatifEconomieImpot");
            Assert.Equal(elements.Select(e => e.Order).OrderBy(o => o), elements.Select(e => e.Order));
            Assert.All(elements, e => Assert.False(string.IsNullOrEmpty(e.Text)));

            // Chaque élément porte l'action OpenScreen('OutilsAideVente', domaine, écran) ; le module doit gérer ce chemin
            // et l'associer au ViewModel de l'outil.
            var chemins = programme.Resoudre<IViewModelManagementContributor>().GetViewModelPathWithViewModelTypeManaged()
                .Where(c => c.IsViewModelTypeDefined)
                .ToDictionary(c => c.Path.ToSlashString(), c => c.ViewModelType.Name);
            foreach (var element in programme.ResoudreTous<IOutilAideVenteListingItem>())
            {
                var action = Regex.Match(element.OpenScreenCommand, @"OpenScreen\('(\w+)', '(\w+)', '(\w+)'\)");
                Assert.True(action.Success, element.OpenScreenCommand);
                Assert.Equal("OutilsAideVente", action.Groups[1].Value);
                Assert.Equal(element.Name, action.Groups[3].Value);
                string chemin = programme.Ecrans.GetViewModelPath("OutilsAideVente", action.Groups[2].Value, action.Groups[3].Value).ToSlashString();
                Assert.True(chemins.TryGetValue(chemin, out string viewModel), chemin);
                Assert.Equal(element.Name + "ViewModel", viewModel);
            }
        }
    }
}
