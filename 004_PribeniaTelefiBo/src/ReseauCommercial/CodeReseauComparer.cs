/*
 * Orders réseau codes with HCF first, KCF second and every other code after them by string
 * comparison.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System;
    using System.Collections.Generic;

    public class CodeReseauComparer : IComparer<string>
    {
        /// <summary>
        /// Example: sorting ZZ, KCF, AB, HCF gives HCF, KCF, AB, ZZ. Equal codes, including two
        /// nulls, compare as 0.
        /// </summary>
        public int Compare(string x, string y)
        {
            if(x == y)
            {
                return 0;
            }

            if(x == "HCF")
            {
                return -1;
            }

            if(y == "HCF")
            {
                return 1;
            }

            if (x == "KCF")
            {
                return -1;
            }

            if (y == "KCF")
            {
                return 1;
            }

            return x.CompareTo(y);
        }
    }
}
