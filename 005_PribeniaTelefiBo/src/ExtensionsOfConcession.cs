/*
 * Equality for Concession objects: identical references, including two nulls, are equal and a
 * single null is not. Otherwise only CodeConcession decides, compared case-sensitively under the
 * current culture.
 */
using Pribenia.Telefi.Bo.ReseauCommercial;
using System;

namespace Pribenia.Telefi.Bo
{
    public static class ExtensionsOfConcession
    {
        public static bool EqualsExtension(this Concession x, Concession y)
        {
            if (x == y)
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            if (!string.Equals(x.CodeConcession, y.CodeConcession, StringComparison.CurrentCulture))
            {
                return false;
            }

            return true;
        }
    }
}
