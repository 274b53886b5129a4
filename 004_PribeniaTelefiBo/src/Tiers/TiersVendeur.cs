/*
 * Contract party with role code "VEND", holding the seller's contact details.
 */
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Bo.Tiers
{
    [DataContract(Namespace = "")]
    public class TiersVendeur : TiersIntervenant
    {
        /// <summary>
        /// Sets the same role code that TiersVendeurEKIP uses.
        /// </summary>
        public TiersVendeur()
        {
            CodeRole = "VEND";
        }

        [DataMember]
        public virtual string Telephone { get; set; }

        [DataMember]
        public virtual string Nom { get; set; }

        [DataMember]
        public virtual string Prenom { get; set; }

        [DataMember]
        public virtual string CodeTiersEkip { get; set; }

        /// <summary>
        /// Nullable here, while Vendeur.CodeVendeur is a plain int.
        /// </summary>
        [DataMember]
        public virtual int? CodeVendeur { get; set; }

    }
}
