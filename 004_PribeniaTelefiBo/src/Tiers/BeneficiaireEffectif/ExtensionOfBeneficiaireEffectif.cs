/*
 * Extension methods that turn a current BeneficiaireEffectif into a BeneficiaireEffectifHisto.
 * ToBeneficiaireHistorique first builds the history parent from the top-level fields. It then
 * passes that parent to ToListBeneficiairePhysiqueHisto, which maps each physical-person entry to
 * a history entry pointing back to the new parent. The parent must exist before the mapping, since
 * every child receives it as a back-reference. The source object is only read, never modified.
 */
namespace Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif
{
    using System.Collections.Generic;
    using System.Linq;

    public static class ExtensionOfBeneficiaireEffectif
    {
        /// <summary>
        ///     Permet de copier les bénéficiaires effectifs courant en beneficiaire effectif historique
        /// </summary>
        /// <param name="currentBe">Bénéficiaire effectif courant</param>
        /// <returns>Bénéficiaire Effectif historique</returns>
        public static BeneficiaireEffectifHisto ToBeneficiaireHistorique(this BeneficiaireEffectif currentBe)
        {
            // The object initializer copies only the top-level values. The physical-person list is
            // filled in afterwards, because its entries need this instance as their parent.
            var beneficiaireEffectifHisto = new BeneficiaireEffectifHisto
                                                {
                                                    Type = currentBe.Type,
                                                    CodeTiers = currentBe.CodeTiers,
                                                    BeneficiaireEffectifPersonneMorale =
                                                        currentBe.BeneficiaireEffectifPersonneMorale,
                                                    LoginSaisie = currentBe.LoginSaisie,
                                                    DateValidation = currentBe.DateValidation,
                                                    DateSaisie = currentBe.DateSaisie,
                                                    EstValide = currentBe.EstValide,
                                                    LoginValidation = currentBe.LoginValidation
                                                };

            // If the source list is empty, this yields an empty list. If it is null,
            // Enumerable.Select throws ArgumentNullException.
            beneficiaireEffectifHisto.BeneficiaireEffectifPersonnePhysiques =
                currentBe.BeneficiaireEffectifPersonnePhysiques.ToListBeneficiairePhysiqueHisto(beneficiaireEffectifHisto);

            return beneficiaireEffectifHisto;
        }

        /// <summary>
        /// This method is public, so any sequence of physical persons can be converted against a
        /// chosen parent. ToList evaluates the sequence immediately, so later changes to the source
        /// do not affect the returned list.
        /// </summary>
        public static List<BeneficiaireEffectifPersonnePhysiqueHisto> ToListBeneficiairePhysiqueHisto(
            this IEnumerable<BeneficiaireEffectifPersonnePhysique> currentListBePhysique, BeneficiaireEffectifHisto beneficiaireEffectifHisto)
        {
            // Each source entry produces one new history entry that copies Statut, Source,
            // Identification and PourcentageDetention and sets the shared parent. For example,
            // three persons yield a list of three history entries, all referencing the same
            // BeneficiaireEffectifHisto.
            return currentListBePhysique.Select(b => new BeneficiaireEffectifPersonnePhysiqueHisto
                                                         {
                                                             Statut = b.Statut,
                                                             Source = b.Source,
                                                             Identification = b.Identification,
                                                             PourcentageDetention = b.PourcentageDetention,
                                                             BeneficiaireEffectifHisto = beneficiaireEffectifHisto
                                                         }).ToList();
        }
    }
}
