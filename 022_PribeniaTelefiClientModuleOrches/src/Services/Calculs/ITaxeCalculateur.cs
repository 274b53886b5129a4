/*
 * Declares conversions between HT and TTC amounts in both directions, either with an explicit taux
 * or with a rate chosen by the implementation for the TvaBien and TvaLoyer cases. Each conversion
 * has a double and a double? form, each with and without an arrondisParDefaut flag. Two getters
 * return the rates named for those two cases.
 */
#pragma warning disable CS1591

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs
{
    public interface ITaxeCalculateur
    {
        double GetMontantHT(double montantTTC, double taux);

        /// <summary>
        /// Accepts a null amount and returns double?, so callers holding optional amounts need not
        /// unwrap them first.
        /// </summary>
        double? GetMontantHT(double? montantTTC, double taux);

        /// <summary>
        /// Adds the arrondisParDefaut flag; the overloads without it leave rounding to the
        /// implementation.
        /// </summary>
        double GetMontantHT(double montantTTC, double taux, bool arrondisParDefaut);

        double? GetMontantHT(double? montantTTC, double taux, bool arrondisParDefaut);

        /// <summary>
        /// The caller passes no rate here; GetTauxPourTvaBien returns a rate under the same Bien
        /// name.
        /// </summary>
        double GetMontantHTWithTvaBien(double montantTTC);

        double? GetMontantHTWithTvaBien(double? montantTTC);

        double GetMontantHTWithTvaBien(double montantTTC, bool arrondisParDefaut);

        double? GetMontantHTWithTvaBien(double? montantTTC, bool arrondisParDefaut);

        double GetMontantHTWithTvaLoyer(double montantTTC);

        double? GetMontantHTWithTvaLoyer(double? montantTTC);

        double GetMontantHTWithTvaLoyer(double montantTTC, bool arrondisParDefaut);

        double? GetMontantHTWithTvaLoyer(double? montantTTC, bool arrondisParDefaut);

        /// <summary>
        /// Goes from HT to TTC with the same four overload forms as GetMontantHT.
        /// </summary>
        double GetMontantTTC(double montantHT, double taux);

        double? GetMontantTTC(double? montantHT, double taux);

        double GetMontantTTC(double montantHT, double taux, bool arrondisParDefaut);

        double? GetMontantTTC(double? montantHT, double taux, bool arrondisParDefaut);

        double GetMontantTTCWithTvaBien(double montantHT);

        double? GetMontantTTCWithTvaBien(double? montantHT);

        double GetMontantTTCWithTvaBien(double montantHT, bool arrondisParDefaut);

        double? GetMontantTTCWithTvaBien(double? montantHT, bool arrondisParDefaut);

        double GetMontantTTCWithTvaLoyer(double montantHT);

        double? GetMontantTTCWithTvaLoyer(double? montantHT);

        double GetMontantTTCWithTvaLoyer(double montantHT, bool arrondisParDefaut);

        double? GetMontantTTCWithTvaLoyer(double? montantHT, bool arrondisParDefaut);

        /// <summary>
        /// A caller can pass these rates to the overloads that take taux.
        /// </summary>
        double GetTauxPourTvaBien();

        double GetTauxPourTvaLoyer();
    }
}
