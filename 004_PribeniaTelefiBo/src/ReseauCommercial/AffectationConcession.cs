/*
 * Plain holder for a CodeConcession and its optional validity window; null dates leave that bound
 * open.
 */
using System;

namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    public class AffectationConcession
    {
        public string CodeConcession { get; set; }

        public DateTime? DateDebutValidite { get; set; }

        public DateTime? DateFinValidite { get; set; }
    }
}
