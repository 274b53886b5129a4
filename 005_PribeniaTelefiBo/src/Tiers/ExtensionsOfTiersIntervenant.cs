/*
 * Field-by-field equality for TiersIntermediaireVente: the same reference or two nulls are equal,
 * and a single null is not. Every listed text field must match case-sensitively under the current
 * culture, and a null field equals only null.
 */
using System;

using Pribenia.Telefi.Bo.Tiers;

namespace Pribenia.Telefi.Bo.Tiers
{
    public static class ExtensionsOfTiersIntervenant
    {
        public static bool EqualsExtension(this TiersIntermediaireVente x, TiersIntermediaireVente y)
        {
            if (x == y)
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            // Ids disagree only when both are nonzero. An Id of 0 on either side skips this test,
            // so Id 0 and Id 7 can still be equal if all text fields match.
            if (x.Id != 0 && y.Id != 0 && x.Id != y.Id)
            {
                return false;
            }


            if (!string.Equals(x.Compte, y.Compte, StringComparison.CurrentCulture))
            {
                return false;
            }

            if (!string.Equals(x.Nom, y.Nom, StringComparison.CurrentCulture))
            {
                return false;
            }

            if (!string.Equals(x.Prenom, y.Prenom, StringComparison.CurrentCulture))
            {
                return false;
            }

            if (!string.Equals(x.Email, y.Email, StringComparison.CurrentCulture))
            {
                return false;
            }

            if (!string.Equals(x.Telephone, y.Telephone, StringComparison.CurrentCulture))
            {
                return false;
            }

            if (!string.Equals(x.Civilite, y.Civilite, StringComparison.CurrentCulture))
            {
                return false;
            }

            return true;
        }
    }
}
