/*
 * Links a Regroupement to a validity window whose start and end may each be null.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System;

    public class AffectationRegroupement
    {
        public Regroupement Regroupement { get; set; }

        public DateTime? DateDebutValidite { get; set; }

        public DateTime? DateFinValidite { get; set; }
    }
}
