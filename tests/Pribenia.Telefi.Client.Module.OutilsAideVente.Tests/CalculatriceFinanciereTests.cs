using System;
using System.Linq;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.CalculatriceFinanciere;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.CalculatriceFinanciere;
using Xunit;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Tests
{
    public class CalculatriceFinanciereTests
    {
        /// <summary>
        /// Mensualité d'un prêt amortissable, échéances en fin de mois.
        /// </summary>
        private static double Mensualite(double capital, double tauxAnnuel, int duree)
        {
            double t = tauxAnnuel / 1200;
            return capital * t / (1 - Math.Pow(1 + t, -duree));
        }

        [Fact]
        public void Credit_LaMensualitePuisLeTauxRetrouve()
        {
            using var programme = new Programme();
            var vm = programme.Ouvrir<CalculatriceFinanciereViewModel>("CalculatriceFinanciere", "CalculatriceFinanciere");
            vm.Model.MontantPrixAchat = 20000;
            vm.Model.Duree = 48;
            vm.Model.Taux = 5;

            vm.Calculer();

            double mensualite = Math.Round(Mensualite(20000, 5, 48), 2);
            Assert.Equal(mensualite, vm.Model.MontantMensualite, 2);
            Assert.Equal(20000, vm.Model.MontantFinancement);
            Assert.Equal(Math.Truncate(mensualite * 48 - 20000), vm.Model.CoutFinancement);
            Assert.Equal(Math.Truncate(mensualite * 48), vm.Model.CoutTotal);

            vm.ChangerRechercherTaux(true);
            vm.Model.MontantMensualite = mensualite;
            vm.Calculer();

            Assert.Equal(5, vm.Model.Taux, 1);
        }

        [Fact]
        public void SaisieIncoherente_RefuseeAvecSonMessage()
        {
            using var programme = new Programme();
            var vm = programme.Ouvrir<CalculatriceFinanciereViewModel>("CalculatriceFinanciere", "CalculatriceFinanciere");
            vm.Model.MontantPrixAchat = 10000;
            vm.Model.MontantApport = 12000;
            vm.Model.Duree = 96;
            vm.Model.Taux = 5;

            vm.Calculer();

            var erreurs = programme.ErreursAffichees().SelectMany(e => e).ToList();
            Assert.Equal(new[] { CalculatriceFinanciereResource.ErreurApportSuperieurPrixAchat, string.Format(CalculatriceFinanciereResource.ErreurDureeMax, 84) }, erreurs);
            Assert.Equal(0, vm.Model.MontantMensualite);

            vm.Model.Duree = 0;
            Assert.False(vm.PeutCalculer);
        }
    }
}
