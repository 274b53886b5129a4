using System;

using Pribenia.Telefi.Client.Infrastructure;


namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Comparisons and calculation-base tests for application fees.
    /// </summary>
    public static class ExtensionsOfFraisDossier
    {
        /// <summary>
        /// Vérifie si un frais applicable est le meme qu'un autre
        /// </summary>
        /// <param name="l">la première entité</param>
        /// <param name="r">la deuxième entité</param>
        /// <returns>vrai si les deux entités ont la meme valeurs, faux sinon</returns>
        public static Boolean EqualsExtension(this FraisDossier l, FraisDossier r)
        {
            if (l == r)
            {
                return true;
            }

            // This branch is never reached, because two nulls already returned true from the
            // reference check above.
            if ((l == null) && (r == null))
            {
                return true;
            }

            if (l == null)
            {
                return false;
            }

            if (r == null)
            {
                return false;
            }

            // Fees are equal when their applicable-fee identifiers match by ordinal comparison.
            // Two null identifiers count as equal.
            return string.Equals((l).IdFraisApplicableDossier, r.IdFraisApplicableDossier);
        }

        /// <summary>
        /// vérifie si la base de calcul est la BaseLocative ou non
        /// </summary>
        /// <param name="fraisDossier"></param>
        /// <returns></returns>
        public static Boolean EstBaseCalculBaseLocative(this FraisDossier fraisDossier)
        {
            // The base is the rental base only when the code is exactly "BL"; case matters. A null
            // fee or a null code gives false.
            return fraisDossier != null && string.Compare(fraisDossier.CodeBaseCalcul, "BL") == 0;
        }

        /// <summary>
        /// Vérifie si la base de calcul est l'investissement ou non
        /// </summary>
        /// <param name="fraisDossier"></param>
        /// <returns></returns>
        public static Boolean EstBaseCalculInvestissement(this FraisDossier fraisDossier)
        {
            // The base is investment only when the code is exactly "INV". A null fee or a null
            // code gives false.
            return fraisDossier != null && string.Compare(fraisDossier.CodeBaseCalcul, "INV") == 0;
        }
    }

}
