using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Interface pour récupérer les méta données du moteur financier
    /// </summary>
    public interface IMetaDonneesMoteurFinancier
    {
        /// <summary>
        /// Obtient une valeur indiquant si au moins un moteur de tarification existe
        /// </summary>
        bool AMoteurFinancierTarification { get; }

        /// <summary>
        /// Obtient la durée totale
        /// </summary>
        int DureeTotale { get; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si l'on doit conserver la durée totale ou non
        /// </summary>
        bool ConserverDureeTotale { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant maximum HT du frais de dossier
        /// </summary>
        double? FraisDossierMontantMaximumHT { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant minimum HT du frais de dossier
        /// </summary>
        double? FraisDossierMontantMinimumHT { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant forfaitaire HT du frais de dossier
        /// </summary>
        double? FraisDossierMontantForfaitaireHT { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant maximum TTC du frais de dossier
        /// </summary>
        double? FraisDossierMontantMaximumTTC { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant minimum TTC du frais de dossier
        /// </summary>
        double? FraisDossierMontantMinimumTTC { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant forfaitaire TTC du frais de dossier
        /// </summary>
        double? FraisDossierMontantForfaitaireTTC { get; set; }

        /// <summary>
        /// Obtient ou modifie la taux HT du frais de dossier
        /// </summary>
        double? FraisDossierTauxHT { get; set; }

        /// <summary>
        /// Obtient ou modifie la taux TTC du frais de dossier
        /// </summary>
        double? FraisDossierTauxTTC { get; set; }

        /// <summary>
        /// Obtient le montant total HT du frais de dossier
        /// </summary>
        double FraisDossierMontantTotalHT { get; }

        /// <summary>
        /// Obtient le montant total TTC du frais de dossier
        /// </summary>
        double FraisDossierMontantTotalTTC { get; }


        /// <summary>
        /// Obtient une valeur indiquant si le frais de dossier a été écrêté
        /// </summary>
        bool FraisDossierEcretement { get; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si les frais de dossier a été modifié
        /// </summary>
        bool FraisDossierModifie { get; set; }

        /// <summary>
        /// Obtient l'étalement des frais de dossier en cours
        /// </summary>
        int FraisDossierEtalementEnCours { get; }

        /// <summary>
        /// Obtient le début de la période des frais de dossier
        /// </summary>
        int FraisDossierDebutPeriode { get; }

        /// <summary>
        /// Obtient la fin de la période des frais de dossier
        /// </summary>
        int FraisDossierFinPeriode { get; }

        /// <summary>
        /// Obtient le montant des loyers qui ont été offerts
        /// </summary>
        double LoyersOffertsMontant { get; }

        /// <summary>
        /// Obtient le nombre de loyers offerts réellement effectués
        /// </summary>
        int LoyersOffertsEffectifs { get; }

        /// <summary>
        /// Obtient une valeur indiquant si c'est une cible entre le budget et la durée
        /// Vrai = Durée
        /// Faux = Budget
        /// </summary>
        bool PalierCibleDuree { get; }

        /// <summary>
        /// Obtient l'index du palier qui est la cible
        /// </summary>
        int PalierCibleIndex { get; }

        /// <summary>
        /// Obtient une valeur indiquant si c'est un palier cible sur le montant
        /// </summary>
        bool PalierCibleMontant { get; }

        /// <summary>
        /// Si True, l'apporteur a choisi de cibler un taux
        /// </summary>
        bool PeutCiblerTaux { get; set; }

        /// <summary>
        /// Si True, il est possible de différer les erreurs
        /// </summary>
        bool PeutDiffererLesErreurs { get; set; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si un taux est ciblé
        /// </summary>
        bool TauxCible { get; set; }

        /// <summary>
        /// Obtient le TAEG
        /// </summary>
        double TAEG { get; }

        /// <summary>
        /// Obtient le TEG
        /// </summary>
        double TEG { get; }

        /// <summary>
        /// Obtient le TICA
        /// </summary>
        double TICA { get; }

        /// <summary>
        /// Obtient la différence de taux entre la cible et le taux simulé passé au moteur financier
        /// </summary>
        double? TL3SimuDeltaTaux { get; }

        /// <summary>
        /// Obtient le montant à réintégrer en TL3 calculé par le moteur financier
        /// </summary>
        double TL3SimuMontantAReIntegrer { get; }
        /// <summary>
        /// Obtient la liste des index des paliers dont la VR intermédiaire est affichée
        /// </summary>
        IList<int> VRIntermediairesAffichees { get; }
    }
}
