using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Entité Commande
    /// </summary>
    /// <remarks>
    /// Avec NH on autorise un accès publique en lecture seul via UnsafeProperty.<br/>
    /// Les mappages des propriétés DataMember sont en surcharge même si les constantes équivalent sont les mêmes.
    /// </remarks>
    [DataContract(Namespace = "", IsReference = true)]
    public class Commande
    {
        /// <summary>
        /// Retourne ou stocke le code d'une commande
        /// </summary>
        [DataMember]
        public virtual int Code { get; set; }

        /// <summary>
        /// Retourne ou stocke le complément d'information concernant une commande
        /// </summary>
        [DataMember]
        public virtual string Commentaire { get; set; }

        /// <summary>
        /// Retourne ou stocke le nom d'une personne qui s'occupera de la commande
        /// </summary>
        [DataMember]
        public virtual string Interlocuteur { get; set; }

        /// <summary>
        /// Retourne ou stocke le lieu de livraison du bien
        /// </summary>
        [DataMember]
        public virtual string LieuLivraison { get; set; }

        /// <summary>
        /// Retourne ou stocke le montant total facturé
        /// </summary>
        [DataMember]
        public virtual double MontantTotalTTC { get; set; }

        /// <summary>
        /// Retourne ou stocke le code du bien
        /// </summary>
        [DataMember]
        public virtual int CodeBien { get; set; }
    }
}
