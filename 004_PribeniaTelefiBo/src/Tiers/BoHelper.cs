using System;
using System.Linq;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Outils communs des objets métier tiers.
    /// </summary>
    public static class BoHelper
    {
        /// <summary>
        /// Nettoie un texte saisi (nom, adresse...) : retire les caractères de contrôle
        /// (tabulations, retours à la ligne...) et les espaces en début et fin. Null reste null.
        /// </summary>
        public static string Sanitize(string value)
        {
            if (value == null)
            {
                return null;
            }

            return new string(value.Where(c => !Char.IsControl(c)).ToArray()).Trim();
        }
    }
}
