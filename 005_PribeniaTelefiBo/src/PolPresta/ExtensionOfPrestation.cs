/*
 * Classification helpers for technical Prestation objects, plus equality for PolitiquePrestation.
 * The single-field tests compare a code (family, calculation base, hierarchy, sign or package)
 * ordinally and case-insensitively, and return false for null. The Contient... methods combine
 * them: they test the prestation itself, then look one level down into ListPrestationObligatoire.
 */
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using System;
using System.Linq;

namespace Pribenia.Telefi.Bo.PolPresta
{
    public static class ExtensionOfPrestation
    {
        /// <summary>
        /// An existing but empty list counts as no obligatory prestation; APrestationOptionnelle
        /// applies the same rule to ListPrestationOptionnel.
        /// </summary>
        public static bool APrestationObligatoire(this Prestation prestation)
        {
            return prestation != null && prestation.ListPrestationObligatoire != null && prestation.ListPrestationObligatoire.Count > 0;
        }

        public static bool APrestationOptionnelle(this Prestation prestation)
        {
            return prestation != null && prestation.ListPrestationOptionnel != null && prestation.ListPrestationOptionnel.Count > 0;
        }

        /// <summary>
        /// True if the prestation itself is of family EN, or if any obligatory child is. Children
        /// are tested with EstUnePrestationDeFamilleRPU, so grandchildren are not searched.
        /// </summary>
        public static bool ContientUnePrestationDeFamilleRPU(this Prestation prestation)
        {
            if (prestation == null)
            {
                return false;
            }

            if (prestation.EstUnePrestationDeFamilleRPU())
            {
                return true;
            }

            if (prestation.ListPrestationObligatoire.IsNullOrEmpty())
            {
                return false;
            }

            // A null entry in the list gives false for that entry rather than failing, since the
            // Est... tests accept null.
            return prestation.ListPrestationObligatoire.Any(p => p.EstUnePrestationDeFamilleRPU()); ;
        }

        /// <summary>
        /// Unlike the RPU and GLD variants, children are searched only when the prestation is
        /// packaged, so a non-packaged prestation with an obligatory MA child still gives false.
        /// </summary>
        public static bool ContientUnePrestationDeFamilleMaintenance(this Prestation prestation)
        {
            if (prestation == null)
            {
                return false;
            }

            if (prestation.EstUnePrestationDeFamilleMaintenance())
            {
                return true;
            }

            if (!prestation.EstUnePrestationPackagee())
            {
                return false;
            }

            if (prestation.ListPrestationObligatoire.IsNullOrEmpty())
            {
                return false;
            }

            return prestation.ListPrestationObligatoire.Any(p => p.EstUnePrestationDeFamilleMaintenance());
        }

        /// <summary>
        /// Same shape as the RPU check, for family GLD: the prestation's own family first, then
        /// each obligatory child, one level deep.
        /// </summary>
        public static bool ContientUnePrestationDeFamilleGLD(this Prestation prestation)
        {
            if (prestation == null)
            {
                return false;
            }

            if (prestation.EstUnePrestationDeFamilleGLD())
            {
                return true;
            }

            if (prestation.ListPrestationObligatoire.IsNullOrEmpty())
            {
                return false;
            }

            return prestation.ListPrestationObligatoire.Any(p => p.EstUnePrestationDeFamilleGLD());
        }

        /// <summary>
        /// The result depends only on the prestation's own PackagePrestation; every path past the
        /// first test returns false.
        /// </summary>
        public static bool ContientUnePrestationPackage(this Prestation prestation)
        {
            if (prestation == null)
            {
                return false;
            }

            if (prestation.EstUnePrestationPackagee())
            {
                return true;
            }

            if (prestation.ListPrestationObligatoire.IsNullOrEmpty())
            {
                return false;
            }

            return false;
        }


        /// <summary>
        /// Policies are equal when they are the same reference or both null, or when their
        /// IdPolitiquePrestation strings compare equal under the current culture. A fused policy,
        /// whose id joins two ids with a slash, differs by id from both of its sources.
        /// </summary>
        public static bool EqualsExtension(this PolitiquePrestation x, PolitiquePrestation y)
        {
            if (x == y)
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            return string.Compare(x.IdPolitiquePrestation, y.IdPolitiquePrestation, StringComparison.CurrentCulture) == 0;
        }

        /// <summary>
        /// CodeBaseCalcul tells calculation bases BL and INV apart; a null or other code passes
        /// neither test.
        /// </summary>
        public static bool EstUnePrestationDeCalculBaseLocative(this Prestation prestation)
        {
            return prestation != null && string.Equals(prestation.CodeBaseCalcul, "BL", StringComparison.OrdinalIgnoreCase);
        }

        public static bool EstUnePrestationDeCalculInvestissement(this Prestation prestation)
        {
            return prestation != null && string.Equals(prestation.CodeBaseCalcul, "INV", StringComparison.OrdinalIgnoreCase);
        }

        public static bool EstUnePrestationDeFamilleMaintenance(this Prestation prestation)
        {
            return prestation != null && string.Equals(prestation.CodeFamillePrestation, "MA", StringComparison.OrdinalIgnoreCase);
        }

        public static bool EstUnePrestationDeFamilleRPU(this Prestation prestation)
        {
            return prestation != null && string.Equals(prestation.CodeFamillePrestation, "EN", StringComparison.OrdinalIgnoreCase);
        }

        public static bool EstUnePrestationDeFamilleGLD(this Prestation prestation)
        {
            return prestation != null && string.Equals(prestation.CodeFamillePrestation, "GLD", StringComparison.OrdinalIgnoreCase);
        }

        public static bool EstUnePrestationDeFamillePneu(this Prestation prestation)
        {
            return prestation != null && string.Equals(prestation.CodeFamillePrestation, "PN", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// B and O are the only CodeHierarchie values recognised here; the sign tests work the same
        /// way on SignePrestation, with N and P.
        /// </summary>
        public static bool EstUnePrestationDeHierarchieBase(this Prestation prestation)
        {
            return prestation != null && string.Equals(prestation.CodeHierarchie, "B", StringComparison.OrdinalIgnoreCase);
        }

        public static bool EstUnePrestationDeHierarchieOptionnelle(this Prestation prestation)
        {
            return prestation != null && string.Equals(prestation.CodeHierarchie, "O", StringComparison.OrdinalIgnoreCase);
        }

        public static bool EstUnePrestationMontantNegatif(this Prestation prestation)
        {
            return prestation != null && string.Equals(prestation.SignePrestation, "N", StringComparison.OrdinalIgnoreCase);
        }

        public static bool EstUnePrestationMontantPositif(this Prestation prestation)
        {
            return prestation != null && string.Equals(prestation.SignePrestation, "P", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Any non-empty PackagePrestation marks a packaged prestation. The DeTete (T) and
        /// DeDetails (D) tests below narrow this to one code each, and their leading
        /// EstUnePrestationPackagee call handles null.
        /// </summary>
        public static bool EstUnePrestationPackagee(this Prestation prestation)
        {
            return prestation != null && !string.IsNullOrEmpty(prestation.PackagePrestation);
        }

        public static bool EstUnePrestationPackageeDeDetails(this Prestation prestation)
        {
            return EstUnePrestationPackagee(prestation) && string.Equals(prestation.PackagePrestation, "D", StringComparison.OrdinalIgnoreCase);
        }

        public static bool EstUnePrestationPackageeDeTete(this Prestation prestation)
        {
            return EstUnePrestationPackagee(prestation) && string.Equals(prestation.PackagePrestation, "T", StringComparison.OrdinalIgnoreCase);
        }
    }
}
