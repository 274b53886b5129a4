/*
 * Lists overseas territory codes, each mapped to "FR" and a display name, and answers whether a
 * given code is one of them.
 */
using System.Collections.Generic;

namespace Pribenia.Telefi.Bo.Tiers
{
    public class CorrespondanceCodePays
    {

        /// <summary>
        /// Builds a new dictionary on every call, so nothing is cached or shared between callers;
        /// Add throws on a repeated key, so adding a code twice would make every lookup fail.
        /// </summary>
        private static Dictionary<string, Localisation> ListeLocalisation()
        {
            Dictionary<string, Localisation> liste = new Dictionary<string, Localisation>();
            liste.Add("GF", new Localisation { CodeOrigine = "GF", CodeAUtiliser = "FR", Nom = "Guyane" });
            liste.Add("GP", new Localisation { CodeOrigine = "GP", CodeAUtiliser = "FR", Nom = "Guadeloupe" });
            liste.Add("MQ", new Localisation { CodeOrigine = "MQ", CodeAUtiliser = "FR", Nom = "Martinique" });
            liste.Add("RE", new Localisation { CodeOrigine = "RE", CodeAUtiliser = "FR", Nom = "Réunion" });
            liste.Add("YT", new Localisation { CodeOrigine = "YT", CodeAUtiliser = "FR", Nom = "Mayotte" });
            liste.Add("PM", new Localisation { CodeOrigine = "PM", CodeAUtiliser = "FR", Nom = "Saint-Pierre et Miquelon" });
            liste.Add("NC", new Localisation { CodeOrigine = "NC", CodeAUtiliser = "FR", Nom = "N. Calédonie" });
            liste.Add("WF", new Localisation { CodeOrigine = "WF", CodeAUtiliser = "FR", Nom = "W et Futuna" });
            liste.Add("PF", new Localisation { CodeOrigine = "PF", CodeAUtiliser = "FR", Nom = "Polynésie" });
            return liste;
        }

        /// <summary>
        /// Matching uses the default case-sensitive string comparison, so "GP" gives true while
        /// "gp" or "FR" give false; a null key makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public static bool localisationExiste(string key)
        {
            if (!ListeLocalisation().ContainsKey(key))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each entry keeps its own code, the code to use in its place, and a readable name.
        /// </summary>
        public class Localisation
        {
            public string CodeOrigine { get; set; }
            public string CodeAUtiliser { get; set; }
            public string Nom { get; set; }
        }

    }

}
