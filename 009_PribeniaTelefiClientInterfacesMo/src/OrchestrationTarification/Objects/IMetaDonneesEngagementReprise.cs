namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Interface pour les métas données d'engagement de reprise
    /// </summary>
    public interface IMetaDonneesEngagementReprise
    {
        /// <summary>
        /// Montant minimum de reprise en HT
        /// </summary>
        double? MontantRepriseHTMinimum { get; set; }

        /// <summary>
        /// Montant maximum reprise en HT
        /// </summary>
        double? MontantRepriseHTMaximum { get; set; }

        /// <summary>
        /// Montant minimum de reprise en TTC
        /// </summary>
        double? MontantRepriseTTCMinimum { get; set; }

        /// <summary>
        /// Montant maximum de reprise en TTC
        /// </summary>
        double? MontantRepriseTTCMaximum { get; set; }

        /// <summary>
        /// Taux de reprise maximum
        /// </summary>
        double? TauxRepriseMaximum { get; set; }

        /// <summary>
        /// Taux de reprise minimum
        /// </summary>
        double? TauxRepriseMinimum { get; set; }

        /// <summary>
        /// Montant de cotation CYSATIX HT
        /// </summary>
        double? MontantRepriseDeCotationALDHT { get; set; }

        /// <summary>
        /// Montant de cotation CYSATIX TTC
        /// </summary>
        double? MontantRepriseDeCotationALDTTC { get; set; }

        /// <summary>
        /// Montant de cotation reprise perso brute TICA HT
        /// </summary>
        double? MontantRepriseDeValeurFutureBruteHT { get; set; }

        /// <summary>
        /// Montant de cotation reprise perso brute TICA TTC
        /// </summary>
        double? MontantRepriseDeValeurFutureBruteTtc { get; set; }

        /// <summary>
        /// Montant de cotation reprise perso avec option BID TICA HT
        /// </summary>
        double? MontantRepriseDeValeurFutureAvecOptionHT { get; set; }

        /// <summary>
        /// Montant de cotation reprise perso avec option BID TICA TTC
        /// </summary>
        double? MontantRepriseDeValeurFutureAvecOptionTtc { get; set; }

        /// <summary>
        /// Montant de cotation reprise perso Societe de gestion TICA HT
        /// </summary>
        double? MontantRepriseDeValeurFuturePersoSocieteGestionHT { get; set; }

        /// <summary>
        /// Montant de cotation reprise perso Societe de gestion TICA TTC
        /// </summary>
        double? MontantRepriseDeValeurFuturePersoSocieteGestionTtc { get; set; }

        /// <summary>
        /// Montant de cotation reprise perso Partenaire TICA HT
        /// </summary>
        double? MontantRepriseDeValeurFuturesPersoPartenaireHT { get; set; }

        /// <summary>
        /// Montant de cotation reprise perso Partenaire TICA TTC
        /// </summary>
        double? MontantRepriseDeValeurFuturesPersoPartenaireTtc { get; set; }

        /// <summary>
        /// Montant de reprise dans la référence HT
        /// </summary>
        double? MontantRepriseDeReferenceHT { get; set; }

        /// <summary>
        /// Montant de reprise dans la référence TTC
        /// </summary>
        double? MontantRepriseDeReferenceTTC { get; set; }

        /// <summary>
        /// Montant de cotation archive TTC
        /// </summary>
        double? MontantRepriseDeCotationArchiveTTC { get; set; }

        /// <summary>
        /// Montant de cotation Old TTC
        /// </summary>
        double? MontantRepriseDeCotationOldTTC { get; set; }

        /// <summary>
        /// Indique si on doit afficher l'écran de saisie de l'engagement de reprise
        /// </summary>
        bool DoitSaisirInformationsReprise { get; set; }

        /// <summary>
        /// Indique si on doit afficher le kilométrage prévisionnel
        /// </summary>
        bool DoitAfficherKilometragePrevisionnel { get; set; }

        /// <summary>
        /// Indique si la cotation n'est pas disponible
        /// </summary>
        bool CotationIndisponible { get; set; }

        /// <summary>
        /// Indique si le type de la valeur future peut être CYSATIX
        /// </summary>
        bool PeutCoterCYSATIX { get; set; }

        /// <summary>
        /// Indique si le type de la valeur future peut être Prévar
        /// </summary>
        bool PeutCoterPrevar { get; set; }

        /// <summary>
        /// Indique si on doit encadrer le montant de reprise
        /// </summary>
        bool DoitEncadrerMontantDeReprise { get; set; }

        /// <summary>
        /// Indique si on doit lancer la cotation PREVAR
        /// </summary>
        bool DoitLancerCotationPrevar { get; set; }

        /// <summary>
        /// Taux de minoration pour l'encadrement du montant de reprise
        /// </summary>
        double? TauxMinoration { get; set; }
        /// <summary>
        /// Name of the body that produced the resale quotation, kept as a free string next to the
        /// quoted amounts above. No list of allowed values is defined here, so consumers must not
        /// switch on it as if it were an enumeration. Nothing in this contract says whether it is
        /// null or empty when CotationIndisponible is true, so readers should handle both.
        /// </summary>
        string OrganismeCotation { get; set; }
        /// <summary>
        /// Method used to obtain the quotation, likewise a free string. It is read alongside
        /// PeutCoterCYSATIX and PeutCoterPrevar, which only say which kinds of future value are
        /// allowed, not which one was actually applied. This property is the place that records the
        /// applied method.
        /// </summary>
        string MethodeCotation { get; set; }
        /// <summary>
        /// Flag telling whether a support premium applies to the resale commitment. It has a setter
        /// like every other member here, so the orchestrator can change it at any point in the
        /// session. Anything displaying it should read it again after each recalculation.
        /// </summary>
        bool APrimeSupport { get; set; }
    }
}
