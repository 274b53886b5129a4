/*
 * Serializable quantième code and label carrying creation and modification logins and dates, plus
 * the linked ProduitFinancier from the Tarification namespace; IsReference keeps shared instances
 * as references.
 */
using Pribenia.Telefi.Bo.Tarification;
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    [DataContract(IsReference = true, Namespace = "")]
    public class Quantieme
    {
        /// <summary>
        /// Code quantieme = QNTQ - Quantieme
        /// </summary>
        [DataMember]
        public virtual string Code { get; set; }

        [DataMember]
        public virtual string Libelle { get; set; }

        /// <summary>
        /// Not nullable, so it holds DateTime.MinValue until set, whereas DateModification stays
        /// null.
        /// </summary>
        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        [DataMember]
        public virtual string LoginCreation { get; set; }

        [DataMember]
        public virtual string LoginModification { get; set; }

        /// <summary>
        /// Produit finacnier associé au quantième
        /// </summary>
        [DataMember]
        public virtual ProduitFinancier ProduitFinancier { get; set; }
    }
}
