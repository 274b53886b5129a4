using System;
using System.Linq;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.RecherchePrixAchat;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ValeurRachat;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Tests
{
    /// <summary>
    /// The chart tools. Their series (LegendAndGroupStackBar) hold WPF colours, whose assembly Mono lacks: the three wizards'
    /// simulators build them in their constructors and can't be made; the buy-back value and maximum price screens open,
    /// and their jobs are checked as far as the chart.
    /// </summary>
    [Collection("Programme")]
    public class SimulateursTests
    {
        private readonly HoteServeurTelefi Serveur;

        public SimulateursTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        [Fact]
        public void ValeurRachat_TableauDuCreditPuisRemboursementPartielQuiRaccourcitLaDuree()
        {
            // Un crédit de 20 000 sur 48 mois, hors loi Scrivener (le serveur ne le marque pas), au taux périodique de son
            // palier : échéances en fin de mois.
            var programme = Outils.Connecte(Serveur);
            var palier = Outils.NouvelleAffaire(programme).Demande.Tarif.Paliers[0];
            double t = palier.Taux, p = palier.Montant;
            Func<int, double> crd = n => 20000 * Math.Pow(1 + t, n) - p * (Math.Pow(1 + t, n) - 1) / t;
            var vm = Outils.Ouvre<ValeurRachatViewModel>(programme, "ValeurRachat", "ValeurRachat");
            var aujourdhui = programme.Get<IApplicationDateTime>().Today;

            // Une valeur par échéance (lignes : mois, colonnes : années) : le capital restant dû majoré de la pénalité
            // forfaitaire de 6 % ; l'échéance proposée est celle du milieu, une nouvelle mensualité y va de l'intérêt du
            // mois plus 1 au solde en une fois (à quelques centimes près : l'arrondi de la mensualité, cumulé sur les mois).
            var cellules = vm.ValeursRachatArray.SelectMany(m => m.Echeances).Where(e => e.Valeur.EstVisible).ToList();
            Assert.Equal(Enumerable.Range(1, 48), cellules.Select(c => c.NumeroEcheance).OrderBy(n => n));
            Assert.All(cellules, c => Assert.Equal(aujourdhui.AddMonths(c.NumeroEcheance), c.Valeur.DateEchance));
            Assert.All(cellules.Where(c => c.NumeroEcheance < 48), c => Assert.InRange(c.Valeur.MontantRachat - crd(c.NumeroEcheance) * 1.06, -0.3, 0.3));
            Assert.Equal(aujourdhui.AddMonths(24), vm.Model.DateEcheance);
            Assert.InRange(vm.Model.MontantMinimum - (crd(24) * t + 1), -0.3, 0.3);
            Assert.InRange(vm.Model.MontantMaximum - crd(24) * (1 + t), -0.3, 0.3);

            // 5 000 remboursés après la 24e échéance, en raccourcissant la durée, comme Calculer le demande au simulateur
            // (avant de tracer la courbe) : nombre de mois entier supérieur, mensualité ajustée pour solder ; gains de
            // durée et d'agios.
            var simulateur = programme.Get<SimulateurValeurRachat>();
            var donnees = simulateur.GetSimulationValeurRachatData();
            simulateur.DetermineValeursRachatSimulation(ref donnees, 24, 5000, programme.Get<IReferentielRepository>().TypesEvementSimulationValeurRachat.Duree);

            double reste = crd(24) - 5000;
            int mois = (int)Math.Ceiling(-Math.Log(1 - reste * t / p) / Math.Log(1 + t));
            double mensualite = reste * t / (1 - Math.Pow(1 + t, -mois));
            var suite = donnees.SimulationValeurRachat.Last().Paliers.Last();
            Assert.Equal(mois, suite.NbPeriode);
            Assert.InRange(suite.Montant - mensualite, -0.05, 0.05);
            Assert.Equal(24 - mois, donnees.EcartDureeSimulationValeurRachat);
            Assert.InRange(donnees.EcartAgiosSimulationValeurRachat - (24 * p - 5000 - mois * mensualite), -0.5, 0.5);
        }

        [Fact]
        public void RecherchePrixAchat_DureesEtTauxDuMarcheAutomobile()
        {
            // Les prix eux-mêmes sont calculés en remplissant la série du graphique : on s'arrête à ce que le simulateur
            // prend du serveur pour un dossier automobile, avec la saisie de l'écran.
            var programme = Outils.Connecte(Serveur);
            Outils.NouvelleAffaire(programme);
            var vm = Outils.Ouvre<RecherchePrixAchatViewModel>(programme, "RecherchePrixAchat", "RecherchePrixAchat");
            Assert.False(vm.PeutCalculer);
            vm.Model.Apport = 2000;
            vm.Model.MensualiteSouhaitee = 300;
            Assert.True(vm.PeutCalculer);

            var simulateur = programme.Get<SimulateurRecherchePrixAchat>();
            simulateur.Initialisation(vm.Model.Apport, vm.Model.MensualiteSouhaitee, vm.Model.IsCool);

            Assert.Equal((int)Outils.Parametre(Serveur, "SIM_PRAD1"), simulateur.PlageDuree.Min.Value);
            Assert.Equal((int)Outils.Parametre(Serveur, "SIM_PRAD2"), simulateur.PlageDuree.Max.Value);
            Assert.Equal((double)Outils.Parametre(Serveur, "SIM_TEG_AUTO"), simulateur.Taux);
        }
    }
}
