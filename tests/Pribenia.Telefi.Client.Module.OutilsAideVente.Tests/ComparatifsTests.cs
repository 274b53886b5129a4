using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ComparatifComptant;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ComparatifEconomieImpot;
using Xunit;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Tests
{
    public class ComparatifsTests
    {
        [Fact]
        public void ComparatifComptant_AgiosDuCreditEtInteretsDuPlacementAnneeParAnnee()
        {
            // Le dossier en cours : 15 000 financés sur 30 mois au TEG de 4 %.
            var tarif = Faux.De<ITarif>(Faux.R("MontantValeurPreteeTTC", 15000.0), Faux.R("Duree", (int?)30), Faux.R("TauxTEG", (double?)4.0));
            using var programme = new Programme(demande: Faux.De<IDemande>(Faux.R("Tarif", tarif)));
            var vm = programme.Ouvrir<ComparatifComptantViewModel>("ComparatifComptant", "ComparatifComptant");
            vm.OnLoad();
            Assert.Equal(15000, vm.Model.MontantEmprunte);
            Assert.Equal(30, vm.Model.Duree);
            Assert.False(vm.PeutCalculer);

            vm.Model.Taux = 3;
            vm.Calculer();

            // Crédit : échéances en début de mois, agios totaux répartis au prorata des mois de chaque année.
            double t = 4.0 / 1200;
            double mensualite = 15000 * t / ((1 - Math.Pow(1 + t, -30)) * (1 + t));
            double agios = Math.Round(mensualite * 30 - 15000);
            double[] agiosParAn = { Math.Round(12 * agios / 30), Math.Round(12 * agios / 30), Math.Round(6 * agios / 30) };
            // Placement : intérêts composés mensuellement sur le montant placé.
            Func<int, double> capital = mois => 15000 * Math.Pow(1 + 3.0 / 1200, mois);
            double[] interetsParAn = { Math.Round(capital(12) - 15000), Math.Round(capital(24) - capital(12)), Math.Round(capital(30) - capital(24)) };

            Assert.Equal(agiosParAn, vm.Model.SimulationComptant.Select(s => s.Montant));
            Assert.Equal(interetsParAn, vm.Model.SimulationPlacement.Select(s => s.Montant));
            Assert.Equal(new[] { 1, 2, 3 }, vm.Model.SimulationPlacement.Select(s => s.Index));
            Assert.Equal(agiosParAn.Sum(), vm.Model.TotalInteretComptant);
            Assert.Equal(interetsParAn.Sum(), vm.Model.TotalInteretPlacement);
            Assert.Equal(15000 + interetsParAn.Sum(), vm.Model.TotalMontantPlacement);
            // Le capital placé en entier rapporte plus que les agios d'un crédit qui s'amortit.
            Assert.True(interetsParAn.Sum() > agiosParAn.Sum());
            Assert.True(vm.PlacementGagnant);
            Assert.False(vm.PlacementEgalCredit);
            Assert.Equal(Math.Round(Math.Abs(interetsParAn.Sum() - agiosParAn.Sum()) / 30, 2), vm.Model.EcartMensualite);
            Assert.True(vm.PossedeUneSimulation);
        }

        [Fact]
        public void ComparatifEconomieImpot_EconomieDuComptantDuCreditEtDeLaLoa()
        {
            // Voiture particulière de 40 000 TTC (CO2 150) : crédit de 30 000 sur 36 mois (apport 10 000), ou LOA de 36 mois
            // (premier loyer 5 000, dépôt 1 000, loyers de 600, option d'achat 15 000) ; plafond d'amortissement 18 300.
            var palier = Faux.De<IPalier>(Faux.R("Montant", 650.0));
            var tarif = Faux.De<ITarif>(
                Faux.R("Duree", (int?)36), Faux.R("TauxTEG", (double?)5.0), Faux.R("MontantValeurPreteeTTC", 30000.0),
                Faux.R("MontantDepotDeGarantie", (double?)1000.0), Faux.R("MontantPremierLoyerTTC", (double?)5050.0),
                Faux.R("MontantOptionAchatTTC", (double?)15000.0), Faux.R("MontantApportTTC", (double?)10000.0),
                Faux.R("Paliers", new List<IPalier> { palier }));
            var demande = Faux.De<IDemande>(
                Faux.R("Tarif", tarif),
                Faux.R("Bien", Faux.De<IBien>(Faux.R("MontantPrixAchatTTC", (double?)40000.0), Faux.R("TauxCO2", (int?)150))),
                Faux.R("MetaDonneesPolitiquePrestation", Faux.De<IMetaDonneesPolitiquePrestation>(Faux.R("MontantPrestationParPeriodeTTC", 50.0))));
            using var programme = new Programme(
                Programme.Referentiel(Faux.R("EconomieSecondPlafondAmortissementSimulation", Programme.Parametre("18300"))),
                demande);
            var vm = programme.Ouvrir<ComparatifEconomieImpotViewModel>("ComparatifEconomieImpot", "ComparatifEconomieImpot");
            vm.Model.DureeUtilisationBien = 36;
            vm.Model.DureeAmortissement = 60;
            vm.Model.TauxImposition = 25;
            vm.Model.TauxCredit = 6;

            vm.Calculer();

            double t = 6.0 / 1200;
            double mensualite = Math.Round(30000 * t / (1 - Math.Pow(1 + t, -36)), 2);
            double amortissement = Math.Truncate(40000 * 36 / 60.0);
            double reintegration = Math.Truncate((40000 - 18300) * 36 / 60.0);
            double fraisFinanciers = Math.Truncate(mensualite * 36 - 30000);
            double sortieLoa = 5000 + 1000 + 35 * 600 + 15000;
            var economie = vm.Model.EconomieImpotItems.Last();
            Assert.Equal(7, vm.Model.EconomieImpotItems.Count);
            Assert.Equal(Math.Truncate((amortissement - reintegration) * 0.25), economie.MontantCash);
            Assert.Equal(Math.Truncate((amortissement - reintegration + fraisFinanciers) * 0.25), economie.MontantCredit);
            Assert.Equal(Math.Truncate((sortieLoa - 1000 - reintegration) * 0.25), economie.MontantLoa);
            Assert.Equal(Math.Truncate(10000 + mensualite * 36), vm.Model.EconomieImpotItems[0].MontantCredit);
        }
    }
}
