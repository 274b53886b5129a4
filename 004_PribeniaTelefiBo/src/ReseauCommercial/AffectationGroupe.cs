/*
 * Plain holder linking a Groupe to an optional validity window given by two nullable dates.
 */
using System;

namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    public class AffectationGroupe
    {
        public Groupe Groupe { get; set; }

        public DateTime? DateDebutValidite { get; set; }

        public DateTime? DateFinValidite { get; set; }
    }
}
