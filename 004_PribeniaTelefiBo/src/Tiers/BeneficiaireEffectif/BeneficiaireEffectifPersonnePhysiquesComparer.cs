namespace Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Equality for physical-person beneficial owners. It compares Identification,
    /// PourcentageDetention, Source and Statut, but not Id.
    /// </summary>
    public class BeneficiaireEffectifPersonnePhysiquesComparer : IEqualityComparer<BeneficiaireEffectifPersonnePhysique>
    {
        /// <summary>
        /// Two nulls are equal through the reference check. A single null is never equal to
        /// anything.
        /// </summary>
        public bool Equals(BeneficiaireEffectifPersonnePhysique x, BeneficiaireEffectifPersonnePhysique y)
        {
            // Check whether the compared objects reference the same data.
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            // Check whether any of the compared objects is null.
            if (x == null || y == null)
            {
                return false;
            }

            // Check whether the properties are equal.
            return x.Identification.Equals(y.Identification)
                   && x.PourcentageDetention == y.PourcentageDetention && x.Source == y.Source
                    && x.Statut == y.Statut;
        }

        /// <summary>
        /// Each field is folded in with multiply-by-397 then XOR, so the field order changes the
        /// result. A null Identification contributes 0.
        /// </summary>
        public int GetHashCode(BeneficiaireEffectifPersonnePhysique obj)
        {
            //Get hash code for the Identification field if it is not null.
            var hashProductName = obj.Identification != null ? obj.Identification.GetHashCode() : 0;

            //Calculate the hash code for the beneficiaire.
            return (((hashProductName * 397)
                      ^ obj.PourcentageDetention.GetHashCode()) * 397 ^ obj.Source.GetHashCode()) * 397 ^ obj.Statut.GetHashCode();
        }
    }
}
