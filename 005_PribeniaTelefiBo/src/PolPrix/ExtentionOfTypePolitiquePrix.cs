/*
 * Classifies a price policy type by its IdTypePolitiquePrix: ids 1 and 3 are normal, ids 2 and 4
 * are promotional, and OrdreTri turns the id into a sort rank. ExtensionOfPolitiquePrix calls the
 * two checks on a policy's TypePolitiquePrix, and a null type is neither normal nor promotional.
 */
using System;

namespace Pribenia.Telefi.Bo.PolPrix
{
    public static class ExtentionOfTypePolitiquePrix
    {
        /// <summary>
        /// Vérifie si la politique est normale
        /// </summary>
        /// <param name="typePolitiquePrix"></param>
        /// <returns></returns>
        public static Boolean EstTypePolitiquePrixNormale(this TypePolitiquePrix typePolitiquePrix)
        {
            Boolean estPolitiqueNormale = false;

            if (typePolitiquePrix == null)
            {
                return false;
            }

            // Either normal id sets the flag and returns at once, so any other id, such as 2,
            // falls through to false.
            if (typePolitiquePrix.IdTypePolitiquePrix == 1)
            {
                estPolitiqueNormale = true;
                return estPolitiqueNormale;
            }

            if (typePolitiquePrix.IdTypePolitiquePrix == 3)
            {
                estPolitiqueNormale = true;
                return estPolitiqueNormale;
            }

            return estPolitiqueNormale;
        }

        /// <summary>
        /// Vérifie si la politique est promotionnelle
        /// </summary>
        /// <param name="typePolitiquePrix"></param>
        /// <returns></returns>
        public static Boolean EstTypePolitiquePrixPromo(this TypePolitiquePrix typePolitiquePrix)
        {
            Boolean estPromo = false;

            if (typePolitiquePrix == null)
            {
                return false;
            }

            // The promotional ids 2 and 4 share none of the normal ids, so no type counts as both.
            if (typePolitiquePrix.IdTypePolitiquePrix == 2)
            {
                estPromo = true;
                return estPromo;
            }

            if (typePolitiquePrix.IdTypePolitiquePrix == 4)
            {
                estPromo = true;
                return estPromo;
            }

            return estPromo;
        }

        /// <summary>
        /// Ordre de tri d'une politique de prix
        /// </summary>
        /// <param name="typePolitiquePrix"></param>
        /// <returns></returns>
        public static int OrdreTri(this TypePolitiquePrix typePolitiquePrix)
        {
            // Rank 4 is the default, so an id not listed below sorts together with id 4.
            int ordreTri = 4;
            // The ranks put id 3 first, then 1, 2 and 4; for example, id 1 yields 2. The ifs are
            // independent, but at most one can match because each tests a different id.
            if (typePolitiquePrix.IdTypePolitiquePrix == 3)
            {
                ordreTri = 1;
            }
            if (typePolitiquePrix.IdTypePolitiquePrix == 1)
            {
                ordreTri = 2;
            }
            if (typePolitiquePrix.IdTypePolitiquePrix == 2)
            {
                ordreTri = 3;
            }
            if (typePolitiquePrix.IdTypePolitiquePrix == 4)
            {
                ordreTri = 4;
            }
            return ordreTri;
        }
    }
}
