/*
 * Equality for LimiteConditions: the same reference or two nulls give true and a single null gives
 * false. Otherwise CodeCond must compare equal under the current culture.
 */
using System;
using Pribenia.Telefi.Bo.PolPrix;

namespace Pribenia.Telefi.Bo.PolPrix
{
    public static class ExtensionOfLimiteConditions
    {
        public static bool EqualsExtension(this LimiteConditions x, LimiteConditions y)
        {
            if (x == y)
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }
            return string.Compare(x.CodeCond, y.CodeCond, StringComparison.CurrentCulture) == 0;
        }


    }
}
