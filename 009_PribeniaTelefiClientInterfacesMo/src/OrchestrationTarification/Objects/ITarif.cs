using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Défini une interface ITarif
    /// </summary>
    public interface ITarif
    {
        /// <summary>
        /// Indique s'il y a un montant à réintégrer
        /// </summary>
        bool AMontantAReintegrer { get; set; }

        /// <summary>
        /// Pour indiquer s'il y a un cotation CYSATIX pour le tarif en cours
        /// </summary>
        bool ACotationCYSATIX { get; }

        /// <summary>
        /// Pour indiquer s'il y a une cotation prevar de payé
        /// </summary>
        bool ACotationPrevar { get; }

        /// <summary>
        /// Indique s'il s'agit d'un autre tiers payeur
        /// </summary>
        bool AutreTiersPayeur { get; set; }

        /// <summary>
        /// Commentaires pour l'agence
        /// </summary>
        string CommentairesAgence { get; set; }

        /// <summary>
        /// Commentaires pour le vendeur
        /// </summary>
        string CommentairesVendeur { get; set; }

        /// <summary>
        /// Code de la provenance de la demande
        /// </summary>
        string CodeProvenance { get; set; }

        /// <summary>
        /// Date de création
        /// </summary>
        DateTime? DateCreation { get; set; }

        /// <summary>
        /// Date de signature
        /// </summary>
        DateTime? DateSignature { get; set; }

        /// <summary>
        /// Date de transfert
        /// </summary>
        DateTime? DateTransfert { get; set; }

        /// <summary>
        /// Duree du financement
        /// </summary>
        int? Duree { get; set; }

        /// <summary>
        /// Donnees d'entrees de l'engagement de reprise
        /// </summary>
        IEngagementReprise EngagementDeReprise { get; }

        /// <summary>
        /// Identifiant unique de la tarification
        /// </summary>
        Guid GuidTarification { get; set; }

        /// <summary>
        /// Identifiants du tarif
        /// </summary>
        Pribenia.Telefi.Bo.Tarification.TarifIdentifiant Identifiants { get; set; }

        /// <summary>
        /// Settable flag with no default set by this contract. Its value comes entirely from
        /// whichever implementation or caller assigns it.
        /// </summary>
        bool IsAffaireDematerialisee { get; set; }

        /// <summary>
        /// Settable flag, separate from IsAffaireDematerialisee and EstAffaireTelefi4. The contract
        /// places no rule tying these flags together, so any combination can occur.
        /// </summary>
        bool EstAffaireVrAsynchrone { get; set; }

        /// <summary>
        /// Affaire Telefi 4
        /// </summary>
        bool EstAffaireTelefi4 { get; set; }

        /// <summary>
        /// Settable flag, separate from IsAffaireDematerialisee. Nothing here requires one to be
        /// true when the other is.
        /// </summary>
        bool IsDematClientEspaceDepotOuvert { get; set; }

        /// <summary>
        /// Retourne si l'origine d'apport est obligatoire pour l'estimaiton du tarif courant.
        /// </summary>
        bool EstOrigineApportObligatoire { get; }

        /// <summary>
        /// Montant de l'apport HT pour le financement
        /// </summary>
        double? MontantApportHT { get; set; }

        /// <summary>
        /// Montant de l'apport TTC pour le financement
        /// </summary>
        double? MontantApportTTC { get; set; }

        /// <summary>
        /// Montant du dépot de garantie
        /// </summary>
        double? MontantDepotDeGarantie { get; set; }

        /// <summary>
        /// Montant de l'option d'achat HT.
        /// </summary>
        double? MontantOptionAchatHT { get; set; }

        /// <summary>
        /// Montant de l'option d'achat TTC.
        /// </summary>
        double? MontantOptionAchatTTC { get; set; }

        /// <summary>
        /// Montant du premier loyer HT demandé au client
        /// </summary>
        double? MontantPremierLoyerHT { get; set; }

        /// <summary>
        /// Montant du premier loyer TTC demandé au client
        /// </summary>
        double? MontantPremierLoyerTTC { get; set; }

        /// <summary>
        /// Montant de la reprise en HT.
        /// </summary>
        double? MontantRepriseHT { get; set; }

        /// <summary>
        /// Montant de la reprise en TTC.
        /// </summary>
        double? MontantRepriseTTC { get; set; }

        /// <summary>
        /// Montant de la valeur préteé en HT
        /// </summary>
        double MontantValeurPreteeHT { get; set; }

        /// <summary>
        /// Montant de la valeur préteé
        /// </summary>
        double MontantValeurPreteeTTC { get; set; }

        /// <summary>
        /// Niveau de prix de la politique de prix associé au tarif.
        /// </summary>
        INiveauPrix NiveauPrix { get; set; }

        /// <summary>
        /// Liste de tous les tarifs retournés par l'évaluation (y compris toutes les prestations en kit, blindage, etc.)
        /// </summary>
        List<IEvaluationTarif> ListeEvaluation { get; set; }

        /// <summary>
        /// Représente les paliers dans le db tarif.
        /// </summary>
        List<IPalier> Paliers { get; }

        /// <summary>
        /// Qui représente les paliers dans le db tarif et propre a calculer un financier pour l'envoi de la demande à BO.
        /// </summary>
        List<IPalier> PaliersFinancierPourBO { get; set; }

        /// <summary>
        /// Produit commercial utilisé pour le tarif.
        /// </summary>
        IProduitCommercial ProduitCommercial { get; set; }

        /// <summary>
        /// Produit financement utilisé pour le tarif.
        /// </summary>
        IProduitFinancement ProduitFinancement { get; set; }

        /// <summary>
        /// Produit financier utilisé pour le tarif.
        /// </summary>
        IProduitFinancier ProduitFinancier { get; set; }

        /// <summary>
        /// Origine apport associé au tarif.
        /// </summary>
        IOrigineApport OrigineApport { get; set; }

        /// <summary>
        /// Provenance associée au tarif.
        /// </summary>
        IProvenance Provenance { get; set; }

        /// <summary>
        /// Catégorie proffessionelle
        /// </summary>
        IQuantieme Quantieme { get; set; }

        /// <summary>
        /// Restitution cachée pour MIP Univers Financement ne les détail pas
        /// </summary>
        string RestitutionCacher { get; set; }

        /// <summary>
        /// Structure financière associée au tarif.
        /// </summary>
        IStructureFinanciere StructureFinanciere { get; set; }

        /// <summary>
        /// Pourcentage apport exprimé en HT.
        /// </summary>
        double? TauxApportHT { get; set; }

        /// <summary>
        /// Pourcentage apport exprimé en TTC.
        /// </summary>
        double? TauxApportTTC { get; set; }

        /// <summary>
        /// Le taux du barème.
        /// </summary>
        double? TauxBareme { get; set; }

        /// <summary>
        /// Taux du dépot de garantie.
        /// </summary>
        double? TauxDepotDeGarantie { get; set; }

        /// <summary>
        /// Pourcentage de l'option d'achat exprimé en HT.
        /// </summary>
        double? TauxOptionAchatHT { get; set; }

        /// <summary>
        /// Pourcentage de l'option d'achat exprimé en TTC.
        /// </summary>
        double? TauxOptionAchatTTC { get; set; }

        /// <summary>
        /// Taux du tarif période courant
        /// </summary>
        double TauxPeriodique { get; set; }

        /// <summary>
        /// Le pourcentage du premier loyer exprimé en HT.
        /// </summary>
        double? TauxPremierLoyerHT { get; set; }

        /// <summary>
        /// Le pourcentage du premier loyer exprimé en TTC.
        /// </summary>
        double? TauxPremierLoyerTTC { get; set; }

        /// <summary>
        /// Pourcentage de la reprise exprimé en HT.
        /// </summary>
        double? TauxRepriseHT { get; set; }

        /// <summary>
        /// Pourcentage de la reprise exprimé en TTC.
        /// </summary>
        double? TauxRepriseTTC { get; set; }

        /// <summary>
        /// Code du taux à afficher dans la restitution financiere.
        /// </summary>
        string TauxSaisiCode { get; set; }

        /// <summary>
        /// Taux d'actualisation des loyers
        /// </summary>
        double? TauxTAEA { get; set; } // pourcentage

        /// <summary>
        /// Taux moyen global annuel salon arrêté à deux décimales
        /// </summary>
        double? TauxTAEG { get; set; }

        /// <summary>
        /// Entered TAEG, kept in its own field next to TauxTAEG and TauxTAEGBareme. A null value
        /// means no rate was entered, since the type is nullable. Any code that writes one of these
        /// three fields should decide whether the others must follow.
        /// </summary>
        double? TauxTAEGSaisi { get; set; }

        /// <summary>
        /// Scale TAEG, kept apart from the entered value so that both can be read for the same
        /// tariff. Null when no scale value is set; readers must not assume it equals TauxTAEG.
        /// </summary>
        double? TauxTAEGBareme { get; set; }

        /// <summary>
        /// Taux TEG
        /// </summary>
        double? TauxTEG { get; set; }

        /// <summary>
        /// Entered TEG, the counterpart of TauxTEGBareme. Null means nothing was entered. It
        /// follows the same entered/scale split as the TAEG and TICA fields.
        /// </summary>
        double? TauxTEGSaisi { get; set; }

        /// <summary>
        /// Scale TEG. It is independent of TauxTEG and TauxTEGSaisi, so the contract does not
        /// require the three values to match.
        /// </summary>
        double? TauxTEGBareme { get; set; }

        /// <summary>
        /// Taux TICA
        /// </summary>
        double? TauxTICA { get; set; }

        /// <summary>
        /// Entered TICA, paired with TauxTICABareme. Null means nothing was entered.
        /// </summary>
        double? TauxTICASaisi { get; set; }

        /// <summary>
        /// Scale TICA. It is independent of TauxTICA and TauxTICASaisi; the contract does not keep
        /// them in sync.
        /// </summary>
        double? TauxTICABareme { get; set; }

        /// <summary>
        /// Scale period rate. It is nullable, unlike TauxPeriodique, which is a plain double.
        /// Callers must handle null here even when TauxPeriodique is set.
        /// </summary>
        double? TauxPeriodeBareme { get; set; }

        /// <summary>
        /// Nullable rate. Null must be handled separately from zero, because the type allows both.
        /// </summary>
        double? TauxMajorationER { get; set; }

        /// <summary>
        /// Le tiers payeur sélectionné
        /// </summary>
        IRoleTiers TiersPayeur { get; set; }

        /// <summary>
        /// Total avec montant dérogatoire de l'assurance en paramètre.
        /// </summary>
        double TotalAvecAssurance { get; set; }

        /// <summary>
        /// Total avec montant dérogatoire de l'assurance en paramètre.
        /// </summary>
        double TotalAvecAssuranceHT { get; set; }

        /// <summary>
        /// Total sans montant dérogatoire de l'assurance en paramètre.
        /// </summary>
        double TotalHorsAssurance { get; set; }

        /// <summary>
        /// Total sans montant dérogatoire de l'assurance en paramètre.
        /// </summary>
        double TotalHorsAssuranceHT { get; set; }

        /// <summary>
        /// Type d'engagement de reprise associé au tarif.
        /// </summary>
        ITypeEngagementReprise TypeEngagementReprise { get; set; }

        /// <summary>
        /// Type de financement associé au tarif.
        /// </summary>
        ITypeFinancement TypeFinancement { get; set; }

        /// <summary>
        /// Type d'option d'achat associé au tarif.
        /// </summary>
        ITypeOptionAchat TypeOptionAchat { get; set; }
    }
}
