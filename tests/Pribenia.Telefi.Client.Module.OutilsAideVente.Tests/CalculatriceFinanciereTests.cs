/*
 * Tests the financial calculator view model on a new car credit. It computes the monthly payment
 * from price, down payment, duration and rate, solves the rate back from a given payment, and
 * refuses inconsistent input. Expected values come from the Mensualite helper, an end-of-month
 * annuity, and from a duration parameter read from the server fixture. After each Calculer, errors
 * are read from the messages gathered for the program.
 */
using System;
using System.Linq;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.CalculatriceFinanciere;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.CalculatriceFinanciere;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Tests
{
    [Collection("Programme")]
    public class CalculatriceFinanciereTests
    {
        private readonly HoteServeurTelefi Serveur;

        public CalculatriceFinanciereTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        /// <summary>The calculator opened on a new car credit (car market: durations of the stand-in's SIM_PRAD1/2).</summary>
        private (Programme, CalculatriceFinanciereViewModel) Ouvre()
        {
            var programme = Outils.Connecte(Serveur);
            Outils.NouvelleAffaire(programme);
            return (programme, Outils.Ouvre<CalculatriceFinanciereViewModel>(programme, "CalculatriceFinanciere", "CalculatriceFinanciere"));
        }

        /// <summary>
        /// Mensualité d'un prêt amortissable, échéances en fin de mois.
        /// </summary>
        private static double Mensualite(double capital, double tauxAnnuel, int duree)
        {
            // The annual percentage over 1200 gives the monthly rate: 5 becomes about 0.0041667,
            // so 20 000 over 48 months costs about 460.59 a month.
            double t = tauxAnnuel / 1200;
            return capital * t / (1 - Math.Pow(1 + t, -duree));
        }

        [Fact]
        public void Credit_LaMensualitePuisLeTauxRetrouve()
        {
            var (_, vm) = Ouvre();
            vm.Model.MontantPrixAchat = 20000;
            vm.Model.MontantApport = 0;
            vm.Model.Duree = 48;
            vm.Model.Taux = 5;

            vm.Calculer();

            double mensualite = Math.Round(Mensualite(20000, 5, 48), 2);
            Assert.Equal(mensualite, vm.Model.MontantMensualite, 2);
            Assert.Equal(20000, vm.Model.MontantFinancement);
            // Costs are truncated to whole units: 460.59 × 48 = 22 108.32, so the total cost is 22
            // 108 and the financing cost is 2 108.
            Assert.Equal(Math.Truncate(mensualite * 48 - 20000), vm.Model.CoutFinancement);
            Assert.Equal(Math.Truncate(mensualite * 48), vm.Model.CoutTotal);

            // In rate-search mode Calculer solves for Taux from the entered payment; feeding back
            // the rounded payment should give 5.
            vm.ChangerRechercherTaux(true);
            vm.Model.MontantMensualite = mensualite;
            vm.Calculer();

            // One decimal of precision absorbs the rounding of the payment to cents.
            Assert.Equal(5, vm.Model.Taux, 1);
        }

        [Fact]
        public void SaisieIncoherente_RefuseeAvecSonMessage()
        {
            var (programme, vm) = Ouvre();
            vm.Model.MontantPrixAchat = 10000;
            vm.Model.MontantApport = 12000;
            vm.Model.Duree = 48;
            vm.Model.Taux = 5;

            vm.Calculer();

            // A down payment above the price gives exactly one message and leaves the payment at
            // 0.
            Assert.Equal(new[] { CalculatriceFinanciereResource.ErreurApportSuperieurPrixAchat }, Outils.Erreurs(programme));
            Assert.Equal(0, vm.Model.MontantMensualite);

            // Beyond the stand-in's maximum duration for a car (SIM_PRAD2).
            int dureeMax = (int)Outils.Parametre(Serveur, "SIM_PRAD2");
            // The down payment is brought back below the price, so only the duration rule can
            // fail.
            vm.Model.MontantApport = 2000;
            vm.Model.Duree = dureeMax + 12;
            vm.Calculer();

            // Only the new message is listed, so the error from the previous Calculer no longer
            // appears.
            Assert.Equal(new[] { string.Format(CalculatriceFinanciereResource.ErreurDureeMax, dureeMax) }, Outils.Erreurs(programme));
            Assert.Equal(0, vm.Model.MontantMensualite);

            // A zero duration turns PeutCalculer false without calling Calculer.
            vm.Model.Duree = 0;
            Assert.False(vm.PeutCalculer);
        }
    }
}
