using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Critères entrées pour la cotation des biens
    /// </summary>
    [DataContract(Namespace = "")]
    public class CotationDonneesEntrees
    {
        /// <summary>
        /// Retourne ou stocke la catégorie d'affaire
        /// </summary>
        [DataMember]
        public string CategorieAffaire { get; set; }

        /// <summary>
        /// Retourne ou stocke l'énergie du bien
        /// </summary>
        [DataMember]
        public string CodeEnergie { get; set; }

        /// <summary>
        /// Retourne ou stocke le code du groupe de concession
        /// </summary>
        [DataMember]
        public string CodeGroupeConcession { get; set; }

        /// <summary>
        /// Retourne ou stocke la marque du bien
        /// </summary>
        [DataMember]
        public string CodeMarque { get; set; }

        /// <summary>
        /// Retourne ou stocke le code modèle du bien
        /// </summary>
        [DataMember]
        public string CodeModele { get; set; }

        /// <summary>
        /// Retourne ou stocke le code postal du propriétaire
        /// </summary>
        [DataMember]
        public string CodePostalProprietaire { get; set; }

        /// <summary>
        /// Retourne ou stocke le produit financier
        /// </summary>
        [DataMember]
        public string CodeProduitFinancier { get; set; }

        /// <summary>
        /// Retourne ou stocke le code du réseau
        /// </summary>
        [DataMember]
        public string CodeReseau { get; set; }

        /// <summary>
        /// Retourne ou stocke le segment du modèle du bien
        /// </summary>
        [DataMember]
        public string CodeSegment { get; set; }

        /// <summary>
        /// Retourne ou stocke le code de la société de gestion
        /// </summary>
        [DataMember]
        public string CodeSocieteGestion { get; set; }

        /// <summary>
        /// Retourne ou stocke le code tiers du distributeur
        /// </summary>
        [DataMember]
        public string CodeTiersConcession { get; set; }

        /// <summary>
        /// Retourne ou stocke le code tiers du repreneur
        /// </summary>
        [DataMember]
        public string CodeTiersRepreneur { get; set; }

        /// <summary>
        /// Retourne ou stocke le code du type de reprise
        /// </summary>
        [DataMember]
        public string CodeTypeReprise { get; set; }

        /// <summary>
        /// Retourne ou stocke la date d'immatriculation du bien
        /// </summary>
        [DataMember]
        public DateTime? DateImmatriculation { get; set; }

        /// <summary>
        /// Retourne ou stocke la durée du contrat
        /// </summary>
        [DataMember]
        public int DureeContrat { get; set; }

        /// <summary>
        /// Retourne ou stocke la durée du financement
        /// </summary>
        [DataMember]
        public int DureeFinancement { get; set; }

        /// <summary>
        /// Retourne ou stocke le fait que le bien est configuré
        /// </summary>
        [DataMember]
        public bool EstBienConfigure { get; set; }

        /// <summary>
        /// Retourne ou stocke le fait que le bien est neuf
        /// </summary>
        [DataMember]
        public bool EstVehiculeNeuf { get; set; }

        /// <summary>
        /// Retourne ou stocke l'identifiant de l'affaire
        /// </summary>
        [DataMember]
        public string IdentifiantAffaire { get; set; }

        /// <summary>
        /// Retourne ou stocke l'id de tarification
        /// </summary>
        [DataMember]
        public string IdTarification { get; set; }

        /// <summary>
        /// Retourne ou stocke l'immatriculation du bien
        /// </summary>
        [DataMember]
        public string Immatriculation { get; set; }

        /// <summary>
        /// Retourne ou stocke le kilometrage annuel
        /// </summary>
        [DataMember]
        public int KilometrageAnnuel { get; set; }

        /// <summary>
        /// Retourne ou stocke le kilométrage
        /// </summary>
        [DataMember]
        public int KilometrageCompteur { get; set; }

        /// <summary>
        /// Retourne ou stocke le KTMA
        /// </summary>
        [DataMember]
        public double? KTMA { get; set; }

        /// <summary>
        /// Retourne ou stocke le montant total des accessoires HT
        /// </summary>
        [DataMember]
        public double MontantAccessoireHT { get; set; }

        /// <summary>
        /// Retourne ou stocke le montant écotaxe
        /// </summary>
        [DataMember]
        public double MontantEcotaxe { get; set; }

        /// <summary>
        /// Retourne ou stocke le montant de frais non taxé
        /// </summary>
        [DataMember]
        public double MontantFraisNonTaxes { get; set; }

        /// <summary>
        /// Retourne ou stocke le montant du modèle HT
        /// </summary>
        [DataMember]
        public double MontantModeleHT { get; set; }

        /// <summary>
        /// Retourne ou stocke le montant total des options HT
        /// </summary>
        [DataMember]
        public double MontantOptionHT { get; set; }

        /// <summary>
        /// Retourne ou stocke le montant du supermalus
        /// </summary>
        [DataMember]
        public double MontantSuperMalus { get; set; }

        /// <summary>
        /// Retourne ou stocke le montant HT de vente
        /// </summary>
        [DataMember]
        public double PrixVenteHt { get; set; }

        /// <summary>
        /// Retourne ou stocke le montant TTC de vente
        /// </summary>
        [DataMember]
        public double PrixVenteTtc { get; set; }

        /// <summary>
        /// Retourne ou stocke la taxe sur valeur ajoutée
        /// </summary>
        [DataMember]
        public double TauxTva { get; set; }
    }
}
