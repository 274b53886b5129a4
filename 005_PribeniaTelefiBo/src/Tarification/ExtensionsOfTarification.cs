/*
 * Decides whether a Tarif has an exploitable mandat by passing the status of its latest history
 * entry to MandatHisto.EstExploitable. When that status cannot be found, null is passed instead.
 */
using Pribenia.Telefi.Bo.Tiers;
using System.Linq;

namespace Pribenia.Telefi.Bo.Tarification
{
    public static class ExtensionsOfTarification
    {
        public static bool AMandatExploitable(this Tarif tarif)
        {
            return MandatHisto.EstExploitable(GetStatutDernierMandat(tarif));
        }

        private static string GetStatutDernierMandat(Tarif tarif)
        {
            if (tarif.ListMandats == null)
                return null;

            // Latest means the greatest DateCreation, first among the mandats and then among that
            // mandat's history entries; an empty list gives null.
            var dernierMandat = tarif.ListMandats.OrderByDescending(m => m.DateCreation).FirstOrDefault();
            if (dernierMandat == null || dernierMandat.ListMandatsHisto == null)
                return null;

            var dernierHisto = dernierMandat.ListMandatsHisto.OrderByDescending(mh => mh.DateCreation).FirstOrDefault();

            if (dernierHisto == null)
                return null;
            else
                return dernierHisto.CodeStatut;
        }
    }
}
