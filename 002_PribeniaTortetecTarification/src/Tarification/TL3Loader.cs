/*
 * Builds a TL3Tarification from a request, file fees and a list of paliers. The period count is
 * the sum of the paliers' periods, plus one when a financial product is set. The tarification is
 * created on that count, and unless the structure is constant-rate it is split palier by palier,
 * with each palier's amount carried over. The three entry points differ in whether controls run
 * and in whether paliers are merged beforehand.
 */
using Pribenia.Tortetec.Financier;
using Pribenia.Tortetec.Tarification.Service.Interface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Tortetec.Tarification.Tarification
{
    public class TL3Loader : ITL3Loader
    {
        /// <summary>
        /// Example: paliers of 12 and 24 periods with a financial product give 12+24+1 = 37
        /// periods. An empty list gives 0 periods, or 1 with a product, and the split loop does not
        /// run.
        /// </summary>
        public TL3Tarification LoadTarification(TL3Demande Demande, TL3FraisDossier FraisDossier, IList<TL3Palier> Paliers)
        {
            var nbPeriode = Paliers.Sum(p => p.GetNbPeriode());

            if (Demande.ProduitFinancier != EProduitFinancier.AUCUN)
                nbPeriode++;

            TL3Tarification tarification = new TL3Tarification(Demande, FraisDossier);
            tarification.CreerTarification(ETypeApproche.VALEUR_PERIODE, nbPeriode);

            if (Demande.StructureFinancier != EStructureFinancier.TAUX_CONSTANT)
            {
                // Stops before the last palier: one split after each of the first Count-1 paliers
                // leaves the last one as the remainder, so 12, 12 and 12 periods need two splits.
                for (int i = 0; i < Paliers.Count - 1; i++)
                {
                    // The split comes first so that index i+1 refers to the palier it creates when
                    // the amounts are set; amounts are rounded with the tarification's own
                    // PrecisionArrondiMnt.
                    tarification.ScinderPalier(i, Paliers[i].GetNbPeriode());
                    tarification.SetDonneePalier(i, EDonneePalier.MONTANT, Paliers[i].GetMontant(tarification.PrecisionArrondiMnt),
                            i + 1, EDonneePalier.MONTANT);
                }
            }
            return tarification;
        }

        /// <summary>
        /// Works like LoadTarification with controls disabled; with an empty list it returns the
        /// tarification without calling CreerTarification.
        /// </summary>
        public TL3Tarification LoadTarificationNoControl(TL3Demande Demande, TL3FraisDossier FraisDossier, IList<TL3Palier> Paliers)
        {
            int nbPeriode = 0;
            if (Paliers.Count() > 0)
                nbPeriode = Paliers.Sum(p => p.GetNbPeriode());

            if (Demande.ProduitFinancier != EProduitFinancier.AUCUN)
                nbPeriode++;

            TL3Tarification tarification = new TL3Tarification(Demande, FraisDossier);

            if (Paliers.Count() > 0)
            {
                // Set before CreerTarification so the flag is already in place while the
                // tarification is created.
                tarification.NePasControler = true;
                tarification.CreerTarification(ETypeApproche.VALEUR_PERIODE, nbPeriode);

                if (Demande.StructureFinancier != EStructureFinancier.TAUX_CONSTANT)
                {
                    for (int i = 0; i < Paliers.Count - 1; i++)
                    {
                        tarification.ScinderPalier(i, Paliers[i].GetNbPeriode());
                        tarification.SetDonneePalier(i, EDonneePalier.MONTANT, Paliers[i].GetMontant(tarification.PrecisionArrondiMnt),
                                i + 1, EDonneePalier.MONTANT);
                    }
                }
            }
            return tarification;
        }

        /// <summary>
        /// Changes the caller's palier list through Remove, so that list must be resizable;
        /// nbPeriode is taken before any merge.
        /// </summary>
        public TL3Tarification LoadTarificationEchFinancier(TL3Demande Demande, TL3FraisDossier FraisDossier, IList<TL3Palier> Paliers, int nbLoyerOffert)
        {
            double MtDepot          = FraisDossier.MtForfaitaire;
            double MtTauxPrcDepot   = FraisDossier.Taux;

            var nbPeriode = Paliers.Sum(p => p.GetNbPeriode());

            if (Demande.ProduitFinancier != EProduitFinancier.AUCUN)
                nbPeriode++;

            // Offered rents fold the first two paliers into the third: 1, 2 and 10 periods with 3
            // offered leave one palier of 10+3+2 = 15, and at least three paliers are needed here.
            if (nbLoyerOffert > 0)
            {
                Paliers[2].setNbPeriode(Paliers[2].GetNbPeriode() + nbLoyerOffert + Paliers[1].GetNbPeriode());

                // Index 1 is removed before index 0 so that both indexes still point at the
                // intended items.
                Paliers.Remove(Paliers[1]);
                Paliers.Remove(Paliers[0]);

                List<TL2Palier> tL2Paliers = new List<TL2Palier>();
                foreach (var lPalier in Paliers)
                {
                    tL2Paliers.Add(new TL2Palier(lPalier.GetTauxPeriode(), lPalier.GetNbPeriode(),
                    lPalier.GetMontant(), lPalier.GetMtCRDInitial(), lPalier.GetMtCRDFinal(), DueDate.ARREARS, lPalier.GetPeriodicite()));
                }
            }

            int nbrPalier = 0;

            // When there are file fees, the first palier's periods are added to the second and the
            // first is dropped, so 1 and 35 periods become one palier of 36.
            if (Paliers.Count() > 1)
            {
                if (FraisDossier.MtForfaitaire > 0 || FraisDossier.Taux > 0)
                {
                    Paliers[nbrPalier + 1].setNbPeriode(Paliers[nbrPalier + 1].GetNbPeriode() + Paliers[nbrPalier].GetNbPeriode());
                    
                    Paliers.Remove(Paliers[nbrPalier]);
                }
            }
            TL3Tarification tarification = new TL3Tarification(Demande, FraisDossier);
            if (Paliers.Count() > 0)
            {
                tarification.NePasControler = true;
                tarification.CreerTarification(ETypeApproche.VALEUR_PERIODE, nbPeriode);

                if (Demande.StructureFinancier != EStructureFinancier.TAUX_CONSTANT)
                {
                    for (int i = 0; i < Paliers.Count - 1; i++)
                    {
                        tarification.ScinderPalier(i, Paliers[i].GetNbPeriode());
                        tarification.SetDonneePalier(i, EDonneePalier.MONTANT, Paliers[i].GetMontant(tarification.PrecisionArrondiMnt),
                                i + 1, EDonneePalier.MONTANT);
                    }
                }
            }
            return tarification;
        }
    }
}
