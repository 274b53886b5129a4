using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Interface pour les metadonnées de l'orchestrateur pour les polpri (politique prix)
    /// </summary>
    public interface IMetaDonneesPolitiquePrix
    {
        /// <summary>
        /// Obtient ou modifie une valeur indiquant si les polpri peuvent se recharger
        /// </summary>
        bool DoitChargerPolitiquePrixPossible { get; set; }

        /// <summary>
        /// Obtient la liste des polpri possibles
        /// </summary>
        List<IPolitiquePrixPossible> ListPolitiquePrixPossible { get; set; }

        /// <summary>
        /// Obtient ou modifie la durée du context
        /// </summary>
        int DureeContext { get; set; }

        /// <summary>
        /// Obtient une valeur indiquant si la politique prix est chargée
        /// </summary>
        bool APolitiquePrixEnCours { get; }

        /// <summary>
        /// Obtient la politique prix en cours
        /// </summary>
        PolitiquePrix PolitiquePrixEnCours { get; set; }

        /// <summary>
        /// Obtient ou modifie le conteneur des politiques prix
        /// </summary>
        IPolitiquePrixContainer PolitiquesPrix { get; set; }

        /// <summary>
        /// Obtient ou modifie le code de la politique prix en cours
        /// </summary>
        string PolitiquePrixCode { get; set; }

        /// <summary>
        /// Obtient ou modifie le libellé de la politique prix en cours
        /// </summary>
        string PolitiquePrixLibelle { get; set; }

        /// <summary>
        /// Obtient ou modifie le frait de dépôt de dossier en cours
        /// </summary>
        FraisDossier FraisDossier { get; set; }

        /// <summary>
        /// Obtient ou modifie l'étalement minimum des frais de dossier
        /// </summary>
        int FraisDossierEtalementMin { get; set; }

        /// <summary>
        /// Obtient ou modifie l'étalement maximum des frais de dossier
        /// </summary>
        int FraisDossierEtalementMax { get; set; }

        /// <summary>
        /// Obtient ou modifie la durée minimale du frais de dossier d'étalement spécifique des frais de dossier
        /// </summary>
        int? FraisDossierDureeMin { get; set; }

        /// <summary>
        /// Obtient ou modifie la durée maximale du frais de dossier d'étalement spécifique des frais de dossier
        /// </summary>
        int? FraisDossierDureeMax { get; set; }

        /// <summary>
        /// Obtient une valeur indiquant si au moins un niveau de prix est applicable
        /// </summary>
        IDictionary<string, bool> NiveauxPrixApplicables { get; set; }

        /// <summary>
        /// Obtient le dictionnaire des niveaux prix par code
        /// </summary>
        IDictionary<string, ITrancheNiveauPrix> TableauNiveauPrixVente { get; set; }

        /// <summary>
        /// Obtient le niveau prix par défaut
        /// </summary>
        INiveauPrix NiveauPrixParDefaut { get; set; }

        /// <summary>
        /// Obtient ou modifie la liste des PolitiquePrixNiveauPrix
        /// </summary>
        IList<PolitiquePrixNiveauPrix> ListPolitiquePrixNiveauPrix { get; set; }

        /// <summary>
        /// Obtient ou modifie un indicateur déterminant s'il y a un contrat d'ajustement
        /// </summary>
        bool AContratAjustement { get; }

        /// <summary>
        /// Obtient ou modifie le montant du contrat d'ajustement HT
        /// </summary>
        double? MontantContratAjustementHT { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant du contrat d'ajustement TTC
        /// </summary>
        double? MontantContratAjustementTTC { get; set; }

        /// <summary>
        /// Périodicité du financement
        /// </summary>
        IPeriodicite Periodicite { get; set; }

        /// <summary>
        /// Taux mini sur la politique de prix.
        /// </summary>
        double TauxMini { get; set; }

        /// <summary>
        /// Taux référence sur la politique de prix.
        /// </summary>
        double TauxReference { get; set; }

        /// <summary>
        /// Taux d'usure sur la politique de prix.
        /// </summary>
        double TauxUsure { get; set; }

        /// <summary>
        /// Type de taux sur la politique de prix.
        /// </summary>
        ITypeTaux TypeTauxPolitiquePrixEnCours { get; set; }

        /// <summary>
        /// Type de taux courant.
        /// </summary>
        ITypeTaux TypeTauxCourant { get; set; }

        /// <summary>
        /// Indique si une politique prix en cours a une limite pour les conditions
        /// </summary>
        bool ALimiteConditionsApplicable { get; }

        /// <summary>
        /// Indique si la politique prix a une limite pour les conditions
        /// </summary>
        LimiteConditions LimiteConditionsApplicable { get; set; }

        /// <summary>
        /// Indique si la politique prix a un contrat d'ajustement
        /// </summary>
        ContratAjustementPlus ContratAjustement { get; set; }

        /// <summary>
        /// Obtient la grille des taux
        /// </summary>
        List<ITrancheGrilleTaux> GrilleDeTaux { get; set; }

        /// <summary>
        /// Obtient ou modifie le manager d'autorisation de produit financement
        /// </summary>
        IProduitFinancementAutorisationManager ProduitFinancementAutorisationManager { get; set; }
    }
}
