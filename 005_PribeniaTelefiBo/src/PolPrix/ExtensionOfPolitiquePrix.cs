using System;

using Pribenia.Telefi.Bo;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Null-tolerant checks on a pricing policy. A null policy is never mandatory-service, standard
    /// or promotional.
    /// </summary>
    public static class ExtensionOfPolitiquePrix
    {
        /// <summary>
        /// Vérifie si la politique de prix a des prestations obligatoires
        /// </summary>
        /// <param name="politiquePrix"></param>
        /// <returns></returns>
        public static Boolean APrestationsObligatoires(this PolitiquePrix politiquePrix)
        {
            if (politiquePrix == null)
            {
                return false;
            }

            // A present but empty list counts as having no mandatory services.
            return ((politiquePrix.ListCodePrestationObligatoire != null) && (politiquePrix.ListCodePrestationObligatoire.Count > 0));
        }

        /// <summary>
        /// Vérifie si les politiques sont les mêmes ou non 
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static Boolean EqualsExtension(this PolitiquePrix x, PolitiquePrix y)
        {
            // The same reference, including both null, is equal without looking at identifiers.
            if (x == y)
            {
                return true;
            }
            if (x == null || y == null)
            {
                return false;
            }

            // Policies are equal when their identifiers match under the current culture, so
            // culture settings can affect the result. Two null identifiers compare as equal.
            return (string.Compare(x.IdPolitiquePrix, y.IdPolitiquePrix, StringComparison.CurrentCulture) == 0);
        }

        /// <summary>
        /// Vérifie si la politique de prix est une politique normale
        /// </summary>
        /// <param name="politiquePrix"></param>
        /// <returns></returns>
        public static Boolean EstPolitiqueNormale(this PolitiquePrix politiquePrix)
        {
            if (politiquePrix == null)
            {
                return false;
            }

            // The type decides this. A policy with a null type is not standard.
            return ExtentionOfTypePolitiquePrix.EstTypePolitiquePrixNormale(politiquePrix.TypePolitiquePrix);
        }

        /// <summary>
        /// Vérifie si la politique de prix es une politique promotionnelle
        /// </summary>
        /// <param name="politiquePrix"></param>
        /// <returns></returns>
        public static Boolean EstPolitiquePromo(this PolitiquePrix politiquePrix)
        {
            if (politiquePrix == null)
            {
                return false;
            }

            return ExtentionOfTypePolitiquePrix.EstTypePolitiquePrixPromo(politiquePrix.TypePolitiquePrix);
        }

    }
}
