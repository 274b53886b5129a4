using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Request for outstanding amounts for one or more tiers identified by their anteriority codes.
    /// </summary>
    [DataContract(Namespace = "")]
    public class DemandeEncoursTiers
    {
        /// <summary>
        /// Clé d'info trace pour corréler les appels pour le suivi.
        /// </summary>
        [DataMember]
        public virtual string CleInfoTrace { get; set; }
        
        /// <summary>
        /// Liste des codes anteriorites pour le quel il faut calculer l'encours.
        /// </summary>
        [DataMember]
        public List<long> ListeCodeAnteriorite { get; set; }
    }

    /// <summary>
    /// One line of outstanding amount for a tiers, broken down by role, pricing, asset and status.
    /// </summary>
    [DataContract(Namespace = "")]
    public class DetailEncoursTiers
    {
        /// <summary>
        /// Code role de l'encours tiers
        /// </summary>
        [DataMember]
        public virtual string CodeRole { get; set; }

        /// <summary>
        /// Identifiant de tarification de l'encours tiers
        /// </summary>
        [DataMember]
        public virtual long IdTarification { get; set; }

        /// <summary>
        /// Code de la catégorie de l'affaire de l'encours tiers
        /// </summary>
        [DataMember]
        public virtual string CodeCategorieAffaire { get; set; }

        /// <summary>
        /// Code de la catégorie de bien de l'encours tiers
        /// </summary>
        [DataMember]
        public virtual string CodeCategorieBien { get; set; }

        /// <summary>
        /// Code de la nature de bien de l'encours tiers
        /// </summary>
        [DataMember]
        public virtual string CodeNatureBien { get; set; }

        /// <summary>
        /// Code de statut de l'encours tiers
        /// </summary>
        [DataMember]
        public virtual string CodeStatut { get; set; }
     
        /// <summary>
        /// Montant de la valeur préteé HT de l'encours tiers
        /// </summary>
        [DataMember]
        public virtual double MontantValeurPreteeHt { get; set; } 

        /// <summary>
        /// True when the financed asset is new rather than used.
        /// </summary>
        [DataMember]
        public virtual bool EtatNeuf { get; set; } 
        

    }

    /// <summary>
    /// Outstanding amounts of one tiers; the list holds one entry per detail line returned.
    /// </summary>
    [DataContract(Namespace = "")]
    public class EncoursTiers
    {
        /// <summary>
        /// Code anteriorite
        /// </summary>
        [DataMember]
        public virtual long CodeTiersAnteriorite { get; set; }

        /// <summary>
        /// Liste des informations de l'encours tiers
        /// </summary>
        [DataMember]
        public virtual List<DetailEncoursTiers> ListDetailEncoursTiers { get; set; }
    }
}
