using System;
using System.Collections.Generic;
using Pribenia.Tortetec.Financier;
using Xunit;
using MidpointRounding = Pribenia.Tortetec.Tarification.MidpointRounding;
using MathExt = Pribenia.Tortetec.Tarification.MathExt;

namespace Pribenia.Tortetec.Tarification.Tests
{
    public class MoteurNiveau2Tests
    {
        [Fact]
        public void TL2Echeancier_RetrouveParDichotomieLeTauxDUnEcheancierAPaliers()
        {
            // Two tiers at 7.5 %: 12 payments of 200, then 24 payments clearing the balance, after a
            // 2-period deferral; the capital is their value discounted at that rate.
            double i = 7.5 / 1200;
            double crd12 = 5000 * Math.Pow(1 + i, 12) - 200 * (Math.Pow(1 + i, 12) - 1) / i;
            double echeance2 = crd12 * i / (1 - Math.Pow(1 + i, -24));
            double kpa = 5000 * Math.Pow(1 + i, -2);
            var paliers = new List<TL2Palier>
            {
                new TL2Palier { Montant = 200, NbPeriode = 12 },
                new TL2Palier { Montant = echeance2, NbPeriode = 24 }
            };

            double taux = new TL2Echeancier(paliers, 12, EProduitFinancier.CREDIT).CalculerTaux(3, kpa, 2);

            Assert.Equal(7.5, taux, 4);
        }

        [Fact]
        public void Financial_PPmt_rend_la_part_de_capital_de_la_periode()
        {
            // 10 000 over 12 periods at 1 %: a payment of 888.49, of which 100 is the first period's interest.
            Assert.Equal(-788.49, Financial.PPmt(0.01, 1, 12, 10000, 0, DueDate.EndOfPeriod), 2);
            Assert.Equal(-879.69, Financial.PPmt(0.01, 12, 12, 10000, 0, DueDate.EndOfPeriod), 2);
        }

        [Fact]
        public void TL2Palier_GetTauxPeriodique_garde_le_taux_annuel_de_6_25_pourcent()
        {
            Assert.Equal(0.0625, new TL2Palier { TauxPeriode = 0.0625 / 12, Periodicite = 12 }.GetTauxPeriodique(), 6);
        }

        [Fact]
        public void TL2Echeancier_RetrouveUnTauxSousUnPourcentEnPassantParUnTauxNul()
        {
            // 24 payments at 0.5 %: the search from 3 % steps down through 0 %.
            double i = 0.5 / 1200;
            var paliers = new List<TL2Palier> { new TL2Palier { Montant = 420, NbPeriode = 24 } };
            double kpa = 420 * (1 - Math.Pow(1 + i, -24)) / i;

            Assert.Equal(0.5, new TL2Echeancier(paliers, 12, EProduitFinancier.CREDIT).CalculerTaux(3, kpa, 0), 4);
        }

        [Fact]
        public void MathExt_ArronditLesMilieuxSelonLeMode()
        {
            Assert.Equal(3, MathExt.Round(2.5, MidpointRounding.AwayFromZero));
            Assert.Equal(-3, MathExt.Round(-2.5, MidpointRounding.AwayFromZero));
            Assert.Equal(2, MathExt.Round(2.5, MidpointRounding.ToEven));
            // 1.005 and 2.675 are stored just below the midpoint; the financial rounding still rounds them up.
            Assert.Equal(1.01, MathExt.Round(1.005, 2, MidpointRounding.AwayFromZero));
            Assert.Equal(2.68, 2.675.Round(2));
            Assert.Equal(-0.13, (-0.125).Round(2));
        }
    }
}
