/*
 * Classification helpers for PrestationCommerciale. Family tests read CodeFamillePrestation
 * case-insensitively under the invariant culture, and any code starting with PK counts as a
 * package. The Contient... methods test the commercial prestation's own family, then hand each
 * technical prestation in ListPrestations to the Prestation extensions.
 * GetFamillePrestationCodeUnique gives each entry a single family key, which FusionneAvec uses to
 * match normal and promo entries.
 */
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Telefi.Bo.PolPresta
{
    public static class ExtensionsOfPrestationCommerciale
    {
        /// <summary>
        /// An empty incompatibility list counts as none.
        /// </summary>
        public static bool APrestationIncompatible(this PrestationCommerciale prestationCommerciale)
        {
            return prestationCommerciale != null && prestationCommerciale.ListCodePrestationCommercialeIncompatible != null && prestationCommerciale.ListCodePrestationCommercialeIncompatible.Count > 0;
        }

        /// <summary>
        /// Families MA and PK52 match directly; PK52 is a package code, so it passes here before
        /// the generic package test.
        /// </summary>
        public static bool ContientUnePrestationDeFamilleMaintenance(this PrestationCommerciale prestationCommerciale)
        {
            if (prestationCommerciale == null)
            {
                return false;
            }

            if (prestationCommerciale.EstUnePrestationCommercialDeFamilleMaintenance())
            {
                return true;
            }

            if (prestationCommerciale.EstUnePrestationCommercialDeFamillePK52())
            {
                return true;
            }

            // Other package codes such as PK50 lead to a search of the children; any non-package
            // family other than MA stops here with false.
            if (!prestationCommerciale.EstUnePrestationCommercialDeFamillePackage())
            {
                return false;
            }

            if (prestationCommerciale.ListPrestations.IsNullOrEmpty())
            {
                return false;
            }

            foreach (var prestationCommercialePrestationTechnique in prestationCommerciale.ListPrestations)
            {
                if (prestationCommercialePrestationTechnique != null)
                {
                    var prestation = prestationCommercialePrestationTechnique.Prestation;
                    if (prestation != null)
                    {
                        // Each technical prestation is tested with its own Contient... method,
                        // which looks into its obligatory children only when it is packaged. The
                        // search can therefore reach two levels below this commercial prestation.
                        if (prestation.ContientUnePrestationDeFamilleMaintenance())
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Unlike the maintenance check, ListPrestations is searched for any family, package or
        /// not; null entries and null Prestation values are skipped.
        /// </summary>
        public static bool ContientUnePrestationDeFamilleRPU(this PrestationCommerciale prestationCommerciale)
        {
            if (prestationCommerciale == null)
            {
                return false;
            }

            if (prestationCommerciale.EstUnePrestationCommercialDeFamilleRPU())
            {
                return true;
            }

            if (prestationCommerciale.ListPrestations.IsNullOrEmpty())
            {
                return false;
            }

            // Children are tested with Prestation.ContientUnePrestationDeFamilleRPU, which also
            // checks their obligatory children whether or not they are packaged.
            foreach (var prestationCommercialePrestationTechnique in prestationCommerciale.ListPrestations)
            {
                if (prestationCommercialePrestationTechnique != null)
                {
                    var prestation = prestationCommercialePrestationTechnique.Prestation;
                    if (prestation != null)
                    {
                        if (prestation.ContientUnePrestationDeFamilleRPU())
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The result depends only on whether the commercial prestation's own family code starts
        /// with PK; every later path returns false.
        /// </summary>
        public static bool ContientUnePrestationPackage(this PrestationCommerciale prestationCommerciale)
        {
            if (prestationCommerciale == null)
            {
                return false;
            }

            if (prestationCommerciale.EstUnePrestationCommercialDeFamillePackage())
            {
                return true;
            }

            if (prestationCommerciale.ListPrestations.IsNullOrEmpty())
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Same search as the RPU check, for family GLD at this level and below.
        /// </summary>
        public static bool ContientUnePrestationDeFamilleGLD(this PrestationCommerciale prestationCommerciale)
        {
            if (prestationCommerciale == null)
            {
                return false;
            }

            if (prestationCommerciale.EstUnePrestationCommercialDeFamilleGLD())
            {
                return true;
            }

            if (prestationCommerciale.ListPrestations.IsNullOrEmpty())
            {
                return false;
            }

            foreach (var prestationCommercialePrestationTechnique in prestationCommerciale.ListPrestations)
            {
                if (prestationCommercialePrestationTechnique != null)
                {
                    var prestation = prestationCommercialePrestationTechnique.Prestation;
                    if (prestation != null)
                    {
                        if (prestation.ContientUnePrestationDeFamilleGLD())
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// ADP is matched with the same case-insensitive, invariant-culture rule as the other
        /// family codes.
        /// </summary>
        public static bool EstUneAssuranceDePersonne(this PrestationCommerciale prestationCommerciale)
        {
            return prestationCommerciale != null && string.Equals(prestationCommerciale.CodeFamillePrestation, "ADP", StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool EstUnePrestationCommercialDeFamilleMaintenance(this PrestationCommerciale prestationCommerciale)
        {
            return prestationCommerciale != null && string.Equals(prestationCommerciale.CodeFamillePrestation, "MA", StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool EstUnePrestationCommercialDeFamilleRPU(this PrestationCommerciale prestationCommerciale)
        {
            return prestationCommerciale != null && string.Equals(prestationCommerciale.CodeFamillePrestation, "EN", StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool EstUnePrestationCommercialDeFamilleGLD(this PrestationCommerciale prestationCommerciale)
        {
            return prestationCommerciale != null && string.Equals(prestationCommerciale.CodeFamillePrestation, "GLD", StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool EstUnePrestationCommercialDeFamillePK50(this PrestationCommerciale prestationCommerciale)
        {
            return prestationCommerciale != null && string.Equals(prestationCommerciale.CodeFamillePrestation, "PK50", StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool EstUnePrestationCommercialDeFamillePK52(this PrestationCommerciale prestationCommerciale)
        {
            return prestationCommerciale != null && string.Equals(prestationCommerciale.CodeFamillePrestation, "PK52", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// CodeFamillePrestation must be non-null, since it is upper-cased before the prefix test.
        /// PK50, PK52 and any code starting with pk in any case all qualify.
        /// </summary>
        public static bool EstUnePrestationCommercialDeFamillePackage(this PrestationCommerciale prestationCommerciale)
        {
            return prestationCommerciale != null && prestationCommerciale.CodeFamillePrestation.ToUpper().StartsWith("PK");
        }

        /// <summary>
        /// The prestationCommerciale must be non-null: a null one fails the package test, and its
        /// CodeFamillePrestation is then read.
        /// </summary>
        public static string GetFamillePrestationCodeUnique(this PrestationCommerciale prestationCommerciale)
        {
            if (!prestationCommerciale.EstUnePrestationCommercialDeFamillePackage())
            {
                return prestationCommerciale.CodeFamillePrestation;
            }

            // For a package, the key is the TypeLigne of the technical prestations passing
            // EstUnePrestationPackageeDeTete. ListPrestations must be non-null and hold no null
            // entries.
            List<string> cds = prestationCommerciale.ListPrestations.Where(p => p.Prestation.EstUnePrestationPackageeDeTete()).Select(p => p.Prestation.TypeLigne).Distinct().ToList();
            // Exactly one distinct TypeLigne gives the key: heads typed X and X give X, while
            // heads typed X and Y, or no head at all, give an empty string.
            if (cds.Count == 1)
            {
                return cds[0];
            }

            return string.Empty;
        }

        /// <summary>
        /// These accessors return ListMarque and ListReseau of the prestationCommerciale, which
        /// must be non-null.
        /// </summary>
        public static System.Collections.Generic.IList<Marque> ListMarques(this PrestationCommerciale prestationCommerciale)
        {
            return prestationCommerciale.ListMarque;
        }

        public static System.Collections.Generic.IList<Reseau> ListReseaux(this PrestationCommerciale prestationCommerciale)
        {
            return prestationCommerciale.ListReseau;
        }
    }
}
