/*
 * Ties a financing product id and label to its financing type and commercial product.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class ProduitFinancement
    {
        /// <summary>
        /// Ensures both references are non-null after construction; a DataContractSerializer
        /// deserialization does not run this constructor.
        /// </summary>
        public ProduitFinancement()
        {
            this.TypeFinancement = new TypeFinancement();
            this.ProduitCommercial = new ProduitCommercial();
        }

        [DataMember]
        public virtual int IdProduitFinancement { get; set; }

        [DataMember]
        public virtual TypeFinancement TypeFinancement { get; set; }

        [DataMember]
        public virtual ProduitCommercial ProduitCommercial { get; set; }

        [DataMember]
        public virtual string Libelle { get; set; }
    }
}
