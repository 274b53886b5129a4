/*
 * Decides whether a stored quote (ReponseCotation) can be reused for a new pricing request by
 * comparing its DonneesEntrees with the new request's parameters. It returns false at the first
 * mismatch, or when the quote or its inputs are null.
 */
using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Bo.Biens
{
    public static class ExtensionsOfReponseCotation
    {
        public static bool EstDansLeMemeContexte(this ReponseCotation reponseCotation, int? dureeFinancement, double? kilometrageContractuel, double? montantOptionHT, double? montantAccessoireHT, string modelCode, DateTime dateTarification, double? montantPrixVenteHT, double? kilometrageCompteur = 0)
        {
            if (reponseCotation == null)
            {
                return false;
            }

            var rcPrix = reponseCotation.DonneesEntrees;
            if (rcPrix == null)
            {
                return false;
            }

            var dateCotation = rcPrix.DateTarification;
            dateCotation = dateCotation.Date;
            // The quote may be at most one month older than the new pricing date, comparing days
            // only. Quoted 15 March and priced 15 April passes, because 15 April is not earlier
            // than 15 April; priced 16 April fails.
            if (dateCotation.AddMonths(1) < dateTarification.Date)
            {
                return false;
            }

            // A null duration accepts any stored duration.
            if ((dureeFinancement != null) && (rcPrix.DureeFinancement != dureeFinancement.GetValueOrDefault()))
            {
                return false;
            }

            if (rcPrix.KilometrageContractuel != kilometrageContractuel)
            {
                return false;
            }

            if (rcPrix.KilometrageCompteur != kilometrageCompteur)
            {
                return false;
            }

            // Null amounts count as 0, and both sides are rounded to two decimals, so 10.004 and
            // 10.0 match.
            if (Math.Round(rcPrix.MontantAccessoireHT, 2) != Math.Round(montantAccessoireHT.GetValueOrDefault(), 2))
            {
                return false;
            }

            if (Math.Round(rcPrix.MontantOptionHT, 2) != Math.Round(montantOptionHT.GetValueOrDefault(), 2))
            {
                return false;
            }

            // A stored sale price of 0 or less skips this check.
            if ((rcPrix.MontantPrixVenteHT > 0) && (Math.Round(rcPrix.MontantPrixVenteHT, 2) != Math.Round(montantPrixVenteHT.GetValueOrDefault(), 2)))
            {
                return false;
            }

            if (!string.Equals(rcPrix.CodeModele, modelCode))
            {
                return false;
            }

            return true;
        }
    }
}
