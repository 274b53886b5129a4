/*
 * Answers, for a PropertyChangerResult, whether any of the demande properties that drive the
 * choice of a prestation policy or its duration have changed. Each method asks the result about
 * one or more property paths through ContainsPropertyChange with a lambda. It joins the answers
 * with short-circuit ||, so evaluation stops at the first path found. The composite tests reuse
 * the single-path tests. The class holds no state, so its methods can be called in any order.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    [InversionOfControlComponent]
    public class PilotePolitiquePrestationPropertyChangedTester
    {
        /// <summary>
        /// True when either the tariff duration or the desired duration changed. For example, a
        /// change to DureeSouhaitee alone returns true after AChangeDureeTarif has returned false.
        /// </summary>
        public bool AChangeCritereChangementDuree(PropertyChangerResult result)
        {
            return AChangeDureeTarif(result)
                || AChangeDureeSouhaitee(result);
        }

        /// <summary>
        /// Combines three reasons to look the policy up again: a search criterion, the current
        /// price policy, or PolitiquePrestationPossibleCode.
        /// </summary>
        public bool AChangeCritereChangementPolitiquePrestation(PropertyChangerResult result)
        {
            return AChangeCritereRecherchePolitiquePrestationApplicable(result)
                || AChangePolitiquePrixEnCours(result)
                || AChangeCritereForcagePolitiquePrestation(result)
                ;
        }

        /// <summary>
        /// This is the broadest test, covering goods, tariff, contractant, co-contractant, caution,
        /// desired duration, management company and network paths. It also checks both duration
        /// paths, so any change that makes AChangeCritereChangementDuree true makes this one true
        /// too. Bien.Modele and Bien.Modele.EnergieCode are listed separately: one asks about the
        /// whole Modele path, the other about a path inside it. Marche is not among these paths.
        /// </summary>
        public bool AChangeCriterePrestation(PropertyChangerResult result)
        {
            return result.ContainsPropertyChange(d => d.Bien.Nature)
                   || result.ContainsPropertyChange(d => d.Bien.Marque)
                   || result.ContainsPropertyChange(d => d.Bien.KilometrageCompteur)
                   || result.ContainsPropertyChange(d => d.Bien.Modele.EnergieCode)
                   || result.ContainsPropertyChange(d => d.Bien.PuissanceFiscale)
                   || result.ContainsPropertyChange(d => d.Bien.Ptac)
                   || result.ContainsPropertyChange(d => d.Bien.Modele)
                   || result.ContainsPropertyChange(d => d.Bien.Cylindree)
                   || result.ContainsPropertyChange(d => d.Bien.DateMiseEnCirculation)
                   || result.ContainsPropertyChange(d => d.Bien.Gamme)
                   || result.ContainsPropertyChange(d => d.Bien.MontantPrixAchatTTC)
                   || result.ContainsPropertyChange(d => d.Bien.MontantPrixAchatHT)
                   || result.ContainsPropertyChange(d => d.Bien.TypeUsage)
                   || result.ContainsPropertyChange(d => d.Bien.AgeBien)
                   || result.ContainsPropertyChange(d => d.Bien.FraisNonTaxes)
                   || result.ContainsPropertyChange(d => d.Tarif.Duree)
                   || result.ContainsPropertyChange(d => d.Tarif.ProduitFinancier)
                   || result.ContainsPropertyChange(d => d.Tarif.TypeEngagementReprise)
                   || result.ContainsPropertyChange(d => d.Tarif.MontantApportTTC)
                   || result.ContainsPropertyChange(d => d.Tarif.MontantValeurPreteeHT)
                   || result.ContainsPropertyChange(d => d.Tarif.EngagementDeReprise.ReponseCotation)
                   || result.ContainsPropertyChange(d => d.Contractant.AgeEnMois)
                   || result.ContainsPropertyChange(d => d.Contractant.TypeContractant)
                   || result.ContainsPropertyChange(d => d.CoContractant.AgeEnMois)
                   || result.ContainsPropertyChange(d => d.CoContractant.TypeContractant)
                   || result.ContainsPropertyChange(d => d.Caution.AgeEnMois)
                   || result.ContainsPropertyChange(d => d.Caution.TypeContractant)
                   || result.ContainsPropertyChange(d => d.DureeSouhaitee)
                   || result.ContainsPropertyChange(d => d.MetaDonneesSocieteGestion.SocieteGestion)
                   || result.ContainsPropertyChange(d => d.MetaDonneesReseau.Reseau)
                ;
        }

        /// <summary>
        /// Paths used to find the applicable policies. Six of them also appear in
        /// AChangeCriterePrestation. Marche appears only here, so a market change gives true here
        /// but false there.
        /// </summary>
        public bool AChangeCritereRecherchePolitiquePrestationApplicable(PropertyChangerResult result)
        {
            return result.ContainsPropertyChange(d => d.Tarif.ProduitFinancier)
                   || result.ContainsPropertyChange(d => d.Tarif.TypeEngagementReprise)
                   || result.ContainsPropertyChange(d => d.Bien.Nature)
                   || result.ContainsPropertyChange(d => d.Bien.Marque)
                   || result.ContainsPropertyChange(d => d.Bien.Gamme)
                   || result.ContainsPropertyChange(d => d.Bien.Modele)
                   || result.ContainsPropertyChange(d => d.Marche)
                ;
        }

        public bool AChangeDureeSouhaitee(PropertyChangerResult result)
        {
            return result.ContainsPropertyChange(d => d.DureeSouhaitee);
        }

        public bool AChangeDureeTarif(PropertyChangerResult result)
        {
            return result.ContainsPropertyChange(d => d.Tarif.Duree);
        }

        /// <summary>
        /// Not called by the other methods of this class and not part of any composite test above.
        /// </summary>
        public bool AChangeMontantPrestationParPeriodeTTC(PropertyChangerResult result)
        {
            return result.ContainsPropertyChange(d => d.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC);
        }

        public bool AChangePolitiquePrixEnCours(PropertyChangerResult result)
        {
            return result.ContainsPropertyChange(d => d.MetaDonneesPolitiquePrix.PolitiquePrixEnCours);
        }

        /// <summary>
        /// Likewise standalone: a change of the current prestation policy does not feed
        /// AChangeCritereChangementPolitiquePrestation.
        /// </summary>
        public bool AChangePolitiquePrestationEnCours(PropertyChangerResult result)
        {
            return result.ContainsPropertyChange(d => d.MetaDonneesPolitiquePrestation.PolitiquePrestationEnCours);
        }

        public bool AChangeCritereForcagePolitiquePrestation(PropertyChangerResult result)
        {
            return result.ContainsPropertyChange(d => d.PolitiquePrestationPossibleCode);
        }
    }
}
