using System;

namespace Pribenia.Tortetec.Tarification
{
    /// <summary>
    /// Classe des outils mathématiques
    /// </summary>
    public static class MathExt
    {
        /// <summary>
        /// Arrondi d'un nombre
        /// </summary>
        /// <param name="d"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static double Round(this double d, MidpointRounding mode)
        {
            return Round(d, 0, mode);
        }

        /// <summary>
        /// Arrondi à l'entier, les milieux s'éloignant de zéro (2,5 donne 3).
        /// </summary>
        public static double Round(this double d)
        {
            return Round(d, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Arrondi financier à decimals décimales, les milieux s'éloignant de zéro (2,345 donne 2,35).
        /// </summary>
        public static double Round(this double d, int decimals)
        {
            return Round(d, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Arrondi d'un nombre avec nbr de décimal
        /// </summary>
        /// <param name="d"></param>
        /// <param name="decimals"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static double Round(this double d, int decimals, MidpointRounding mode)
        {
            // ToEven goes through Math.Round, whose default midpoint rule is already banker's
            // rounding; every other mode is handled below as half away from zero.
            if (mode == MidpointRounding.ToEven) { return Math.Round(d, decimals); }

            decimal multiplier = Convert.ToDecimal(Math.Pow(10, decimals));
            int sign = Math.Sign(d);
            // Adding half a unit with the sign of d and then truncating toward zero rounds halves
            // away from zero, so 2.345 at 2 decimals gives 234.5 + 0.5 = 235, which is 2.35.
            // Converting to decimal fails on NaN, infinity or values outside the decimal range.
            return (double)(decimal.Truncate(Convert.ToDecimal(d) * multiplier + (0.5M * sign)) / multiplier);
        }
    }
}
