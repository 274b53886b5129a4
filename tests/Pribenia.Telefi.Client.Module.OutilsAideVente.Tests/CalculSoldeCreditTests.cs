/*
 * Tests the credit-balance calculator view model, opened on a new case in a program connected to
 * the shared server fixture. Each test fills in the contract start, the amount, the duration and
 * the payment, calls Calculer, and then checks either the simulation rows or the error messages
 * that Outils gathers for the program. Dates come from the program's IApplicationDateTime, so the
 * expected values follow the application's clock.
 */
using System;
using System.Linq;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.CalculSoldeCredit;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.CalculSoldeCredit;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Tests
{
    [Collection("Programme")]
    public class CalculSoldeCreditTests
    {
        private readonly HoteServeurTelefi Serveur;

        public CalculSoldeCreditTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        /// <summary>
        /// Also returns the program, so tests can read its errors, and its current date, so the
        /// start date can be set a whole number of months back.
        /// </summary>
        private (Programme, CalculSoldeCreditViewModel, DateTime) Ouvre()
        {
            var programme = Outils.Connecte(Serveur);
            Outils.NouvelleAffaire(programme);
            var vm = Outils.Ouvre<CalculSoldeCreditViewModel>(programme, "CalculSoldeCredit", "CalculSoldeCredit");
            return (programme, vm, programme.Get<IApplicationDateTime>().Today);
        }

        [Fact]
        public void SoldeApres12Echeances_AvecIndemniteDeRemboursementAnticipe()
        {
            // Échéances payées en début de mois : la mensualité d'un prêt de 20 000 sur 48 mois à 5 %.
            double t = 5.0 / 1200;
            // Dividing by (1 + t) gives the payment made at the start of each period: at 5 %, t ≈
            // 0.0041667, so the end-of-month payment of about 460.59 becomes about 458.68.
            double mensualite = Math.Round(20000 * t / ((1 - Math.Pow(1 + t, -48)) * (1 + t)), 2);
            var (_, vm, aujourdhui) = Ouvre();
            // The model takes the start date as ddMMyyyy text.
            vm.Model.DateDebutContrat = aujourdhui.AddMonths(-12).ToString("ddMMyyyy");
            vm.Model.MontantEmprunte = 20000;
            vm.Model.Duree = 48;
            vm.Model.MontantEcheance = mensualite;

            vm.Calculer();

            // Capital restant dû après 12 échéances, plus 1 % d'indemnité (plus de 10 000 restants, plus d'un an à courir),
            // arrondi à la centaine.
            double t2 = Math.Pow(1 + t, 12);
            // The loan grown for 12 months, minus the grown value of 12 payments, each made at the
            // start of its month.
            double restant = 20000 * t2 - mensualite * (1 + t) * (t2 - 1) / t;
            // The 1 % indemnity is rounded to whole units and added, the sum is rounded, and the
            // result is rounded to the nearest hundred.
            double attendu = 100 * Math.Round(Math.Round(restant + Math.Round(restant * 0.01)) / 100);
            Assert.True(vm.PossedeUnResultat);
            // Four rows: row 0 is the balance now and row 3 falls three months ahead, lower
            // because more capital has been repaid by then.
            Assert.Equal(4, vm.Model.SimulationCalculSoldeCredit.Count);
            Assert.Equal(attendu, vm.Model.SimulationCalculSoldeCredit[0].Montant);
            Assert.Equal(aujourdhui.AddMonths(3).Date, vm.Model.SimulationCalculSoldeCredit[3].Date.Date);
            Assert.True(vm.Model.SimulationCalculSoldeCredit[3].Montant < attendu);
        }

        [Fact]
        public void EcheancesQuiNeRemboursentPasLeCapital_RefuseesAvecSonMessage()
        {
            var (programme, vm, aujourdhui) = Ouvre();
            vm.Model.DateDebutContrat = aujourdhui.AddMonths(-6).ToString("ddMMyyyy");
            vm.Model.MontantEmprunte = 20000;
            vm.Model.Duree = 48;
            // 300 × 48 = 14 400, which is less than the 20 000 borrowed, so no positive rate fits
            // and the rate error is reported.
            vm.Model.MontantEcheance = 300;

            vm.Calculer();

            Assert.Equal(new[] { CalculSoldeCreditResource.ErreurTeg }, Outils.Erreurs(programme));
            Assert.False(vm.PossedeUnResultat);
            // After the error the simulation list is null, not empty.
            Assert.Null(vm.Model.SimulationCalculSoldeCredit);

            // A start date in the future turns PeutCalculer false before any calculation is
            // attempted.
            vm.Model.DateDebutContrat = aujourdhui.AddDays(1).ToString("ddMMyyyy");
            Assert.False(vm.PeutCalculer);
        }
    }
}
