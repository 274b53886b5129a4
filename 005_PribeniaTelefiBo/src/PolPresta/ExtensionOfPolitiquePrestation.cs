/*
 * Builds a combined price policy from a normal PolitiquePrestation and a promo one. FusionneAvec
 * checks both types, clones the normal policy and swaps in promo commercial prestations family by
 * family. It then narrows the dates to the overlap of both policies and joins their ids.
 */
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Telefi.Bo.PolPresta
{
    public static class ExtensionOfPolitiquePrestation
    {
        /// <summary>
        /// A null policy is neither normal nor promo; otherwise the policy's TypePolitiquePrix
        /// decides.
        /// </summary>
        public static bool EstPolitiqueNormale(this PolitiquePrestation politiquePrestation)
        {
            if (politiquePrestation == null)
            {
                return false;
            }

            return politiquePrestation.TypePolitiquePrix.EstTypePolitiquePrixNormale();
        }

        public static bool EstPolitiquePromo(this PolitiquePrestation politiquePrestation)
        {
            if (politiquePrestation == null)
            {
                return false;
            }

            return politiquePrestation.TypePolitiquePrix.EstTypePolitiquePrixPromo();
        }

        public static PolitiquePrestation FusionneAvec(this PolitiquePrestation politiquePrestationNormale, PolitiquePrestation politiquePrestationPromo)
        {
            if (politiquePrestationNormale == null)
            {
                throw new ArgumentNullException("politiquePrestationNormale");
            }

            if (politiquePrestationPromo == null)
            {
                throw new ArgumentNullException("politiquePrestationPromo");
            }

            if (!politiquePrestationNormale.EstPolitiqueNormale())
            {
                throw new ArgumentException("La politique prestation n'est pas de type standard", "politiquePrestationNormale");
            }

            if (!politiquePrestationPromo.EstPolitiquePromo())
            {
                throw new ArgumentException("La politique prestation n'est pas de type promo", "politiquePrestationPromo");
            }

            PolitiquePrestation fusion = politiquePrestationNormale.Clone();
            // Lookups run on this snapshot of the clone's list, while replacements go into the
            // clone's list at the same index, so every search sees the normal entries. If two
            // promo entries share a family code, the later one overwrites the earlier at that
            // slot.
            List<PrestationCommercialeFromPolitiquePrestation> pcprs = new List<PrestationCommercialeFromPolitiquePrestation>(fusion.ListPrestationCommerciale);

            foreach (PrestationCommercialeFromPolitiquePrestation pcpr in politiquePrestationPromo.ListPrestationCommerciale)
            {
                if ((pcpr != null) && (pcpr.PrestationCommerciale != null))
                {
                    string familleCode = pcpr.PrestationCommerciale.GetFamillePrestationCodeUnique();
                    // Entries whose family code is null or empty are skipped, such as a package
                    // with zero or several distinct head type lines.
                    if (!string.IsNullOrEmpty(familleCode))
                    {
                        int index = pcprs.FindIndex(
                            p =>
                            (p != null)
                            && (p.PrestationCommerciale != null)
                            && (string.Equals(p.PrestationCommerciale.GetFamillePrestationCodeUnique(), familleCode, StringComparison.InvariantCulture)));

                        // A promo entry whose family has no match in the normal policy is dropped,
                        // not appended, so the list keeps the normal policy's length and order.
                        if (index != -1)
                        {
                            PrestationCommercialeFromPolitiquePrestation pcprAReplacer = pcpr.Clone();

                            fusion.ListPrestationCommerciale[index] = pcprAReplacer;
                        }
                    }
                }
            }

            var rp = new Range<DateTime>(politiquePrestationNormale.DateDebutValidite, politiquePrestationNormale.DateFinValidite);
            var rpc = new Range<DateTime>(politiquePrestationNormale.DateDebutValidite, politiquePrestationNormale.DateFinCommercialisation);
            var rpp = new Range<DateTime>(politiquePrestationPromo.DateDebutValidite, politiquePrestationPromo.DateFinValidite);
            var rppc = new Range<DateTime>(politiquePrestationPromo.DateDebutValidite, politiquePrestationPromo.DateFinCommercialisation);

            var rint = rp.Intersect(rpp);
            var rintc = rpc.Intersect(rppc);

            // Validity covers the intersection of both validity windows. The commercialisation end
            // comes from the intersection of the windows running from each start to its
            // commercialisation end. A missing intersection start becomes default(DateTime).
            fusion.DateDebutValidite = rint.Min.GetValueOrDefault();
            fusion.DateFinCommercialisation = rintc.Max;
            fusion.DateFinValidite = rint.Max;
            // The id becomes the normal id, a slash and the promo id; for example, 12 and 34 give
            // "12/34".
            fusion.IdPolitiquePrestation = politiquePrestationNormale.IdPolitiquePrestation + "/" + politiquePrestationPromo.IdPolitiquePrestation;
            return fusion;
        }
    }
}
