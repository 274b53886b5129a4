/*
 * Formats an IBAN string for display by stripping spaces and hyphens and writing the rest in
 * groups of four, whatever format string or provider is passed.
 */
using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Infrastructure.Globalization
{
    public class FormatAffichageIbanStandard : IFormatProvider , ICustomFormatter
    {
        #region IFormatProvider Members

        public object GetFormat(Type formatType)
        {
            return this;
        }

        #endregion

        #region Méthodes provisoires

        private string SafeSubstring(string input, int startIndex, int length)
        {
            if (input.Length >= (startIndex + length))
                return input.Substring(startIndex, length);
            else
                if (input.Length > startIndex)
                    return input.Substring(startIndex);
                else
                    return string.Empty;
        }

        #endregion

        #region ICustomFormatter Members

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if(arg == null)
                return string.Empty;

            // A non-string argument fails this cast with InvalidCastException.
            var chaine = (string)arg;  
            chaine = chaine.Replace(" ", "").Replace("-", "");
            int i = 0;
            string resultat = "";
            var groupe = "toto";

            // The loop ends only after appending an empty group and its space, and Remove then
            // drops one trailing space: "FR7612345" becomes "FR76 1234 5 ", and an empty string
            // gives an empty result.
            while (!(String.IsNullOrEmpty(groupe)))
            {
                groupe = SafeSubstring(chaine, i, 4);
                resultat = resultat + groupe + " ";
                i += 4;
            }

            resultat = resultat.Remove(resultat.Length-1,1);

            return resultat;
        }

        #endregion
    }
}
