using System;
using System.Linq;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Common.Exceptions;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    public static class TiersTarificationEx
    {
        /// <summary>
        /// Renvoie si la DER est requise pour le tiers.
        /// </summary>
        /// <param name="tiers"></param>
        /// <returns></returns>
        public static bool IsDeclarationEtatDeSanteRequise(this TiersTarification tiers)
        {
            // Only private persons can hold personal insurance, so a company throws before the
            // cast below.
            if (tiers.Tiers is TiersEntreprise)
                throw new ExceptionMetier("Les clients pro n'empruntant pas en leur nom propre ne peuvent pas choisir d'assurance de personne.", false);

            // Throws InvalidCastException if Tiers is neither a company nor a private person.
            TiersParticulier personne = (TiersParticulier)tiers.Tiers;

            // A null prestation list means no ADP cover, so the health declaration is not
            // required.
            if (tiers.ListPrestation != null)
            {
                // Cas des garanties ADP
                if (tiers.ListPrestation.Any(presta => presta.Prestation.CodeFamillePrestation == "ADP"))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Age du client par rapport à la date négociation de l'offre
        /// </summary>
        /// <param name="tiers"></param>
        public static int GetAge(this TiersTarification tiers)
        {
            // Both branches cast to TiersParticulier, so a company party throws
            // InvalidCastException.
            TiersParticulier personnePhysique;
            if (tiers.Tiers is TiersEntreprise)
                personnePhysique = (TiersParticulier)tiers.Tiers;
            else
                personnePhysique = (TiersParticulier)tiers.Tiers;

            // Throws if the pricing date or birth date is null.
            DateTime dateDeNegociation = tiers.Tarification.DateTarification.Value;
            int age = dateDeNegociation.Year - personnePhysique.DateNaissance.Value.Year;
            // Subtracts a year if the birthday has not yet come. Example: born 2000-06-15, priced
            // 2024-03-01 gives 24, then 23.
            if (personnePhysique.DateNaissance.Value > dateDeNegociation.AddYears(-age)) age--;

            return age;
        }

        /// <summary>
        /// Montant du bien a financer en TTC
        /// </summary>
        /// <param name="tiers"></param>
        /// <returns></returns>
        public static double GetMontantBienAFinancerTTC(this TiersTarification tiers)
        {
            return tiers.Tarification.MontantAFinancerTTC;
        }
    }
}
