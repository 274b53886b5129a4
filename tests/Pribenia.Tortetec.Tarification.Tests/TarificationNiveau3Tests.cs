/*
 * Tests level-3 pricing of credits and leases. Each test loads a request, file fees and tiers
 * through TL3Loader into a TL3Tarification, then compares its instalments, rates and schedule with
 * values worked out here from closed-form annuity formulas and a bisection on the actuarial rate.
 * The helpers build the inputs: Credit makes a monthly request with one rate range, Frais the file
 * fees, and Palier a tier whose amount of 0 the tests expect the pricing to solve. Other tests
 * edit a loaded pricing (first rent, offered rent, target approach, progressive control) and check
 * what changes, what stays, and the rule code of each refusal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Tortetec.Financier;
using Pribenia.Tortetec.Financier.Exceptions;
using Pribenia.Tortetec.Tarification;
using Pribenia.Tortetec.Tarification.Bo;
using Pribenia.Tortetec.Tarification.Tarification;
using Xunit;

namespace Pribenia.Tortetec.Tarification.Tests
{
    /// <summary>
    /// Level-3 pricing of a credit through TL3Loader, TL3Tarification and TL3Simu, checked against
    /// annuity formulas worked out here.
    /// </summary>
    public class TarificationNiveau3Tests
    {
        /// <summary>
        /// Monthly rate of the 6 % annual rate that every request here uses: 0.06 / 12 = 0.005.
        /// </summary>
        private const double I = 0.06 / 12;

        private static TL3Demande Credit(double prix, double apport, double taux, int dureeMaxi)
        {
            // The request has one rate range from 12 months up to dureeMaxi, at taux; later tests
            // check that this range's DureeMaxi survives a refusal.
            var demande = new TL3Demande(EProduitFinancier.Credit, EStructureFinancier.Normal, 12,
                new List<TL3PlageTaux> { new TL3PlageTaux(12, dureeMaxi, taux) },
                new List<TL3Taux> { new TL3Taux(0, ETypeTaux.Nominal, 12), new TL3Taux(20, ETypeTaux.Teg, 12) });
            demande.TypeTaux = ETypeTaux.Nominal;
            demande.MtPrixAchat = prix;
            demande.MtApport = apport;
            return demande;
        }

        private static TL3FraisDossier Frais(double assiette, double tauxPct, int etalement)
        {
            // The fee is tauxPct percent of assiette. For example, Frais(10000, 3, 12) gives 300,
            // which the first test subtracts from the total of payments.
            return new TL3FraisDossier { Taux = tauxPct, MtAssiette = assiette, Etalement = etalement, EtalementMaxi = etalement };
        }

        private static TL3Palier Palier(int nbPeriode, double montant)
        {
            var palier = new TL3Palier();
            palier.setNbPeriode(nbPeriode);
            palier.setMontant(montant);
            return palier;
        }

        /// <summary>
        /// Constant instalment that repays capital over n periods at rate i. Example: 10000 at
        /// 0.005 over 36 gives 50 / (1 − 1.005^−36) ≈ 304.22.
        /// </summary>
        private static double Annuite(double capital, double i, int n)
        {
            return capital * i / (1 - Math.Pow(1 + i, -n));
        }

        private static double Crd(double capital, double i, double echeance, int n)
        {
            // Balance left after n instalments: the capital grown over n periods, minus the future
            // value of the instalments. Example: 20000 with 12 payments of 250 at 0.005 gives
            // 21233.56 − 3083.89 ≈ 18149.67.
            return capital * Math.Pow(1 + i, n) - echeance * (Math.Pow(1 + i, n) - 1) / i;
        }

        /// <summary>Annual rate (percent, monthly) whose discounted schedule equals capital.</summary>
        private static double TauxActuariel(double capital, IEnumerable<Tuple<int, double>> lignes)
        {
            // The search runs between 0.0001 % and 50 % a year. A rate outside these bounds comes
            // back pinned at the nearer bound. Two hundred halvings narrow the interval far below
            // double precision.
            double bas = 0.0001, haut = 50;
            for (int k = 0; k < 200; k++)
            {
                // The midpoint is an annual percentage, so dividing by 1200 gives the monthly
                // rate.
                double milieu = (bas + haut) / 2, t = milieu / 1200, va = 0;
                int periode = 0;
                foreach (var ligne in lignes)
                {
                    for (int j = 0; j < ligne.Item1; j++)
                    {
                        // Periods are numbered on through every line, so a second tier is
                        // discounted from the period after the first one ends.
                        va += ligne.Item2 / Math.Pow(1 + t, ++periode);
                    }
                }
                // Present value falls as the rate rises. A value above the capital therefore means
                // the rate is too low, and the lower bound moves up.
                if (va > capital) bas = milieu; else haut = milieu;
            }
            return (bas + haut) / 2;
        }

        [Fact]
        public void Credit36MoisAvecFrais_EcheanceTauxEtCapitalDeLEcheancier()
        {
            // 12000 price, 2000 down payment, 6 %, 36 months, file fees 3 % of 10000 spread over 12 months.
            TL3Tarification tarification = new TL3Loader().LoadTarification(
                Credit(12000, 2000, 6.0, 84), Frais(10000, 3, 12), new List<TL3Palier> { Palier(36, 0) });
            var simu = new TL3Simu(tarification, 0);

            double fraisActualises = Enumerable.Range(1, 12).Sum(k => 25 / Math.Pow(1 + I, k));
            double echeance = Math.Round(Annuite(10000 + fraisActualises, I, 36), 2);
            // The effective rate is the one at which the 36 instalments are worth only the 10000
            // lent, so it lies above 6 %.
            double teg = TauxActuariel(10000, new[] { Tuple.Create(36, echeance) });

            Assert.Equal(36, tarification.GetDureeTotale());
            Assert.Equal(echeance, tarification.GetDonneePalier(0, EDonneePalier.Montant));
            Assert.Equal(0.06, simu.TauxNominal);
            Assert.Equal(Math.Round(teg, 2), tarification.GetTegMoyen());
            Assert.Equal(teg, simu.TauxTeg100, 2);
            // The annual rate compounds the monthly effective rate: 100 × ((1 + teg / 1200)^12 −
            // 1).
            Assert.Equal(Math.Round(100 * (Math.Pow(1 + teg / 1200, 12) - 1), 2), tarification.GetTaegMoyen());
            // The financial schedule (fees apart) repays exactly the lent capital.
            Assert.Equal(10000, new TL3Echeancier(tarification).GetTableauVR().Sum(l => l.amortissement), 0);
            // Interest is what remains of the total payments after the 300 of fees and the 10000
            // of capital.
            Assert.Equal(Math.Round(36 * echeance - 300 - 10000, 2), simu.MntTotalInteret);
        }

        [Fact]
        public void DeuxPaliers_LeSecondSoldeLeCapitalRestantDuApresLePremier()
        {
            TL3Tarification tarification = new TL3Loader().LoadTarification(
                Credit(20000, 0, 6.0, 84), Frais(20000, 0, 12), new List<TL3Palier> { Palier(12, 250), Palier(36, 0) });

            // After 12 payments of 250, about 18149.67 is still owed. The second tier starts from
            // this balance and repays it over 36 months.
            double crd = Crd(20000, I, 250, 12);
            Assert.Equal(2, tarification.GetNombrePaliers());
            Assert.Equal(48, tarification.GetDureeTotale());
            Assert.Equal(250, tarification.GetDonneePalier(0, EDonneePalier.Montant));
            Assert.Equal(Math.Round(crd, 2), tarification.GetDonneePalier(1, EDonneePalier.CRDInitial));
            Assert.Equal(Math.Round(Annuite(crd, I, 36), 2), tarification.GetDonneePalier(1, EDonneePalier.Montant));
        }

        [Fact]
        public void LocationPremierLoyerModifie_RetarifeLePalierCommeUneDemandeChargeeAvecCeLoyer()
        {
            // Lease of 20000 over 36 months; the file fees (3 % of 20000 = 600) are capped at 400.
            Func<double, TL3Tarification> location = premierLoyer =>
            {
                // The lease variant reuses the credit request with the LOA product and a given
                // first rent. Its fees of 3 % of 20000, that is 600, are capped at MtMaxi 400.
                TL3Demande demande = Credit(20000, 0, 6.0, 84);
                demande.ProduitFinancier = EProduitFinancier.LOA;
                demande.MtPremierLoyer = premierLoyer;
                TL3FraisDossier frais = Frais(20000, 3, 12);
                frais.MtMaxi = 400;
                return new TL3Loader().LoadTarification(demande, frais, new List<TL3Palier> { Palier(36, 0) });
            };
            TL3Tarification tarification = location(0);
            double sansPremierLoyer = tarification.GetDonneePalier(0, EDonneePalier.Montant);

            // Setting the first rent of tier 0 and solving its Montant is expected to give the
            // same rent as loading a request that already holds 3000.
            tarification.SetDonneePalier(0, EDonneePalier.PremierLoyer, 3000, 0, EDonneePalier.Montant);

            Assert.Equal(3000, tarification.Demande.MtPremierLoyer);
            Assert.Equal(location(3000).GetDonneePalier(0, EDonneePalier.Montant), tarification.GetDonneePalier(0, EDonneePalier.Montant));
            Assert.True(tarification.GetDonneePalier(0, EDonneePalier.Montant) < sansPremierLoyer);
            Assert.Equal(400, tarification.FraisDossier.GetMontantTotal());
            Assert.True(tarification.FraisDossier.FraisSontEcretes);
        }

        [Fact]
        public void LocationMontantAReintegrerPuisLoyerOffert_LePremierLoyerNEstReduitQuUneFois()
        {
            // Lease of 20000 over 36 months with a first rent of 3000 and 50 to re-integrate per rent.
            TL3Demande demande = Credit(20000, 0, 6.0, 84);
            demande.ProduitFinancier = EProduitFinancier.LOA;
            demande.MtPremierLoyer = 3000;
            TL3Tarification tarification = new TL3Loader().LoadTarification(
                demande, Frais(20000, 0, 12), new List<TL3Palier> { Palier(36, 0) });
            // The third argument is the 50 to re-integrate per rent.
            var simu = new TL3Simu(tarification, 0, 50);
            double premierLoyer = simu.ListPaliersFinanciersCorriges.Echeancier[0].Montant;

            // Offering one rent takes the 50 off the first rent only once (3000 to 2950). The
            // corrected schedule's first instalment is unchanged.
            simu.AjouterNbLoyerOffert(1);

            Assert.Equal(2950, tarification.Demande.MtPremierLoyer);
            Assert.Equal(premierLoyer, simu.ListPaliersFinanciersCorriges.Echeancier[0].Montant);
        }

        [Fact]
        public void ApprochePrixAchatRefusee_LaDemandeGardeSaPlageEtSonApport()
        {
            TL3Demande demande = Credit(12000, 2000, 6.0, 84);
            // A wished instalment of 5000 is above the minimum one, so the approach is refused
            // with TAR_204. The asserts check that the refusal leaves the request's rate range
            // (84) and down payment (2000) as they were.
            demande.Duree = 36;
            TL3Tarification tarification = new TL3Loader().LoadTarification(
                demande, Frais(10000, 0, 12), new List<TL3Palier> { Palier(36, 0) });

            // A wished instalment of 5000 is above the minimum one: refused.
            var refus = Assert.Throws<FinancierException>(() => tarification.CreerTarification(ETypeApproche.MntPrixAchat, 5000.0));

            Assert.Equal("TAR_204", refus.RegleGestionCode);
            Assert.Equal(84, tarification.Demande.PlageTaux[0].DureeMaxi);
            Assert.Equal(2000, tarification.Demande.MtApport);
        }

        [Fact]
        public void ControleProgressif_RefuseUnPremierPalierQuiLaisseLeCrdAuDessusDeLaCote()
        {
            // The market value curve: 75, 60, 50 and 40 at 12, 24, 36 and 48 months.
            var cotes = new List<DepreciationMarche>
            {
                new DepreciationMarche(1, "VP", 12, 75), new DepreciationMarche(2, "VP", 24, 60),
                new DepreciationMarche(3, "VP", 36, 50), new DepreciationMarche(4, "VP", 48, 40)
            };
            // The progressive pricing pays only 110 for 12 months, so the balance falls slowly.
            // The regular one pays 470, close to the 469.70 instalment that repays 20000 evenly
            // over 48 months.
            TL3Tarification progressive = new TL3Loader().LoadTarification(
                Credit(20000, 0, 6.0, 84), Frais(20000, 0, 12), new List<TL3Palier> { Palier(12, 110), Palier(36, 0) });
            TL3Tarification reguliere = new TL3Loader().LoadTarification(
                Credit(20000, 0, 6.0, 84), Frais(20000, 0, 12), new List<TL3Palier> { Palier(12, 470), Palier(36, 0) });

            var refus = Assert.Throws<FinancierException>(() => progressive.InitControleProgressif(new TL3ControlProgressif(cotes, 6)));
            Assert.Equal("TAR_145", refus.RegleGestionCode);
            // The regular pricing passes when this call throws nothing.
            reguliere.InitControleProgressif(new TL3ControlProgressif(cotes, 6));
        }
    }
}
