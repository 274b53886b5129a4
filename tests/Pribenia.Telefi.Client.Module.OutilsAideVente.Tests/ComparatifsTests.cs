/*
 * Checks two comparison tools against results the test recomputes itself. The cash comparison
 * loads the borrowed amount and duration from the credit in progress and calculates once a
 * placement rate is given. It spreads the credit's total agios over the years and compounds the
 * placement monthly, and the test rebuilds both yearly series from the file's TEG and a 3 % rate.
 * The tax-saving comparison is opened on an LOA file with fixed entries (36 months of use, 60 of
 * depreciation, 25 % tax, 6 % credit). The test then checks the cash, credit and LOA columns of
 * the final saving row, the total-outlay row, and the reintegration row below the ceiling.
 */
using System;
using System.Linq;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ComparatifComptant;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ComparatifEconomieImpot;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Tests
{
    [Collection("Programme")]
    public class ComparatifsTests
    {
        private readonly HoteServeurTelefi Serveur;

        public ComparatifsTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        [Fact]
        public void ComparatifComptant_AgiosDuCreditEtInteretsDuPlacementAnneeParAnnee()
        {
            // Le dossier en cours : un crédit de 15 000 sur 30 mois, tarifé au TEG des politiques du serveur.
            var programme = Outils.Connecte(Serveur);
            var tarif = Outils.NouvelleAffaire(programme, prix: 15000, duree: 30).Demande.Tarif;
            double montant = tarif.MontantValeurPreteeTTC, teg = tarif.TauxTEG.Value;
            Assert.Equal(15000, montant);
            Assert.True(teg > 0);
            var vm = Outils.Ouvre<ComparatifComptantViewModel>(programme, "ComparatifComptant", "ComparatifComptant");
            vm.OnLoad();
            Assert.Equal(15000, vm.Model.MontantEmprunte);
            Assert.Equal(30, vm.Model.Duree);
            // With no placement rate entered yet, the screen cannot calculate.
            Assert.False(vm.PeutCalculer);

            vm.Model.Taux = 3;
            vm.Calculer();

            // Crédit : échéances en début de mois, agios totaux répartis au prorata des mois de chaque année.
            double t = teg / 1200;
            // Payments fall at the start of each month, so the ordinary annuity is divided by (1 +
            // t); agios are the 30 payments minus the 15 000 borrowed.
            double mensualite = 15000 * t / ((1 - Math.Pow(1 + t, -30)) * (1 + t));
            double agios = Math.Round(mensualite * 30 - 15000);
            // The 30 months span three years of 12, 12 and 6 months, and each year takes its share
            // of the total agios. For example, with 600 of agios the years get 240, 240 and 120.
            double[] agiosParAn = { Math.Round(12 * agios / 30), Math.Round(12 * agios / 30), Math.Round(6 * agios / 30) };
            // Placement : intérêts composés mensuellement sur le montant placé.
            Func<int, double> capital = mois => 15000 * Math.Pow(1 + 3.0 / 1200, mois);
            // Each year's interest is the gain in capital over that year; the third year covers
            // only months 25 to 30. At 3 %, capital(12) is about 15 456, so the first year earns
            // about 456.
            double[] interetsParAn = { Math.Round(capital(12) - 15000), Math.Round(capital(24) - capital(12)), Math.Round(capital(30) - capital(24)) };

            Assert.Equal(agiosParAn, vm.Model.SimulationComptant.Select(s => s.Montant));
            Assert.Equal(interetsParAn, vm.Model.SimulationPlacement.Select(s => s.Montant));
            Assert.Equal(new[] { 1, 2, 3 }, vm.Model.SimulationPlacement.Select(s => s.Index));
            // The totals are sums of the already rounded yearly amounts, so they match the screen
            // only if it rounds each year the same way.
            Assert.Equal(agiosParAn.Sum(), vm.Model.TotalInteretComptant);
            Assert.Equal(interetsParAn.Sum(), vm.Model.TotalInteretPlacement);
            Assert.Equal(15000 + interetsParAn.Sum(), vm.Model.TotalMontantPlacement);
            // Le gagnant : le placement quand ses intérêts passent les agios du crédit.
            Assert.Equal(interetsParAn.Sum() > agiosParAn.Sum(), vm.PlacementGagnant);
            Assert.False(vm.PlacementEgalCredit);
            // The monthly gap is the difference between the two totals, taken as a positive
            // number, divided by the 30 months and rounded to cents.
            Assert.Equal(Math.Round(Math.Abs(interetsParAn.Sum() - agiosParAn.Sum()) / 30, 2), vm.Model.EcartMensualite);
            Assert.True(vm.PossedeUneSimulation);
        }

        [Fact]
        public void ComparatifEconomieImpot_EconomieDuComptantDuCreditEtDeLaLoa()
        {
            // Voiture particulière de 40 000 TTC en LOA de 36 mois (apport 10 000), tarifée sur les politiques du serveur ; sans
            // taux de CO2 saisi, le second plafond d'amortissement du serveur (SIM_ECPLA2) s'applique.
            var programme = Outils.Connecte(Serveur);
            var demande = Outils.NouvelleAffaire(programme, "LOA", 40000, 10000, 36).Demande;
            var tarif = demande.Tarif;
            // The service amount per period is part of the first rent and of each later rent, and
            // is subtracted from both below.
            double prestation = demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC;
            // All amounts are truncated to whole units before the expected values are built from
            // them.
            double prix = Math.Truncate(demande.Bien.MontantPrixAchatTTC.Value), financement = Math.Truncate(tarif.MontantValeurPreteeTTC);
            double depot = Math.Truncate(tarif.MontantDepotDeGarantie.Value), apport = Math.Truncate(tarif.MontantApportTTC.Value);
            double premierLoyer = Math.Truncate(tarif.MontantPremierLoyerTTC.Value - prestation), option = Math.Truncate(tarif.MontantOptionAchatTTC.Value);
            double loyer = Math.Truncate(tarif.Paliers[0].Montant - prestation);
            double plafond = (double)Outils.Parametre(Serveur, "SIM_ECPLA2");
            Assert.Equal(40000, prix);
            var vm = OuvreComparatifEconomieImpot(programme);

            vm.Calculer();

            double t = 6.0 / 1200;
            // Unlike the cash comparison, this credit is a plain end-of-month annuity at 6 %/12
            // over 36 months, rounded to cents.
            double mensualite = Math.Round(financement * t / (1 - Math.Pow(1 + t, -36)), 2);
            // Depreciation is counted over the 36 months of use out of 60: 40 000 × 36 / 60 = 24
            // 000.
            double amortissement = Math.Truncate(prix * 36 / 60.0);
            // Only the part of the price above the ceiling is reintegrated, prorated by the same
            // 36/60.
            double reintegration = Math.Truncate((prix - plafond) * 36 / 60.0);
            double fraisFinanciers = Math.Truncate(mensualite * 36 - financement);
            // The LOA outflow is the first rent, the deposit, the 35 remaining rents and the
            // purchase option.
            double sortieLoa = premierLoyer + depot + 35 * loyer + option;
            var economie = vm.Model.EconomieImpotItems.Last();
            // The screen has seven rows. Row 0 holds the total outlay, row 2 the reintegration,
            // row 3 the depreciation, and the last row the tax saving.
            Assert.Equal(7, vm.Model.EconomieImpotItems.Count);
            // Each saving is 25 % of what can be deducted. Cash deducts depreciation less
            // reintegration, credit adds the financial costs, and LOA deducts its outflow without
            // the deposit, less reintegration.
            Assert.Equal(Math.Truncate((amortissement - reintegration) * 0.25), economie.MontantCash);
            Assert.Equal(Math.Truncate((amortissement - reintegration + fraisFinanciers) * 0.25), economie.MontantCredit);
            Assert.Equal(Math.Truncate((sortieLoa - depot - reintegration) * 0.25), economie.MontantLoa);
            // In the credit column, the total outlay is the deposit plus the 36 payments,
            // truncated.
            Assert.Equal(Math.Truncate(apport + mensualite * 36), vm.Model.EconomieImpotItems[0].MontantCredit);
        }

        [Fact]
        public void ComparatifEconomieImpot_UneVoitureSousLePlafondNAAucuneReintegration()
        {
            // Voiture particulière de 15 000 TTC en LOA de 36 mois, sous le second plafond d'amortissement du serveur : rien
            // n'est réintégré, tout l'amortissement est toléré.
            var programme = Outils.Connecte(Serveur);
            Outils.NouvelleAffaire(programme, "LOA", 15000, 0, 36);
            // This precondition is what makes zero reintegration the expected result.
            Assert.True(15000 < (double)Outils.Parametre(Serveur, "SIM_ECPLA2"));
            var vm = OuvreComparatifEconomieImpot(programme);

            vm.Calculer();

            // 15 000 × 36 / 60 gives 9 000 of depreciation, so the saving below is 2 250.
            double amortissement = Math.Truncate(15000 * 36 / 60.0);
            var reintegration = vm.Model.EconomieImpotItems[2];
            Assert.Equal(new double[] { 0, 0, 0 }, new[] { reintegration.MontantCash, reintegration.MontantCredit, reintegration.MontantLoa });
            Assert.Equal(amortissement, vm.Model.EconomieImpotItems[3].MontantCash);
            Assert.Equal(Math.Truncate(amortissement * 0.25), vm.Model.EconomieImpotItems.Last().MontantCash);
        }

        /// <summary>The tax-saving comparison over 36 months of use, 60 of depreciation, 25 % tax and a 6 % credit.</summary>
        private static ComparatifEconomieImpotViewModel OuvreComparatifEconomieImpot(Programme programme)
        {
            // The inputs are set on the model after the screen opens; callers must then call
            // Calculer themselves.
            var vm = Outils.Ouvre<ComparatifEconomieImpotViewModel>(programme, "ComparatifEconomieImpot", "ComparatifEconomieImpot");
            vm.Model.DureeUtilisationBien = 36;
            vm.Model.DureeAmortissement = 60;
            vm.Model.TauxImposition = 25;
            vm.Model.TauxCredit = 6;
            return vm;
        }
    }
}
