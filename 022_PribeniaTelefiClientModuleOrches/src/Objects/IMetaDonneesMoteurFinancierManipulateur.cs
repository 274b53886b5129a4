/*
 * Declares a contract of read-only flags and objects plus read-write numbers and booleans, with no
 * behaviour of its own. Three read-only booleans prefixed AMoteurFinancier sit beside three TL3
 * objects with matching suffixes. Of those objects, callers can replace only
 * MoteurFinancierTarification.
 */
using Pribenia.Tortetec.Tarification;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    public interface IMetaDonneesMoteurFinancierManipulateur
    {
        bool AMoteurFinancierDemande { get; }

        bool AMoteurFinancierFraisDossier { get; }

        bool AMoteurFinancierTarification { get; }

        int FraisDossierDebutPeriode { get; set; }

        bool FraisDossierEcretement { get; set; }

        int FraisDossierEtalementEnCours { get; set; }

        int FraisDossierFinPeriode { get; set; }

        double FraisDossierMontantTotalHT { get; set; }

        double FraisDossierMontantTotalTTC { get; set; }

        /// <summary>
        /// Nullable, unlike the other amounts here, so an unset value can be told apart from 0.
        /// </summary>
        double? FraisDossierTauxTTC { get; set; }

        int LoyersOffertsEffectifs { get; set; }

        double LoyersOffertsMontant { get; set; }

        TL3Demande MoteurFinancierDemande { get; }

        TL3FraisDossier MoteurFinancierFraisDossier { get; }

        TL3Tarification MoteurFinancierTarification { get; set; }

        bool PalierCibleDuree { get; set; }

        int PalierCibleIndex { get; set; }

        bool PalierCibleMontant { get; set; }

        bool PeutCiblerTaux { get; set; }

        bool PeutDiffererLesErreurs { get; set; }

        bool TauxCible { get; set; }

        double? TL3SimuDeltaTaux { get; set; }

        double TL3SimuMontantAReIntegrer { get; set; }
    }
}
