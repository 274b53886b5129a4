/*
 * Describes a financing type: numeric id, label, financial product, pricing type and its label,
 * buy-back commitment type, a structure number and the IsPalierSecable flag.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class TypeFinancement
    {
        [DataMember]
        public virtual int IdTypeFinancement
        {
            get;
            set;
        }

        [DataMember]
        public virtual string Libelle
        {
            get;
            set;
        }

        [DataMember]
        public virtual string ProduitFinancier
        {
            get;
            set;
        }

        [DataMember]
        public virtual string TypeTarification
        {
            get;
            set;
        }

        [DataMember]
        public virtual string TypeEngagementReprise
        {
            get;
            set;
        }

        /// <summary>
        /// The only non-virtual property here, so a subclass cannot override it.
        /// </summary>
        [DataMember]
        public bool IsPalierSecable
        {
            get;
            set;
        }

        [DataMember]
        public virtual int Structure { get; set; }

        [DataMember]
        public virtual string LibelleTypeTarification { get; set; }

        /// <summary>
        /// Formats id and label, e.g. id 4 with Libelle "abc" gives "Id:4 Libelle:abc"; a null
        /// Libelle yields "Id:4 Libelle:".
        /// </summary>
        public override string ToString()
        {
            return string.Format("Id:{0} Libelle:{1}", this.IdTypeFinancement, this.Libelle);
        }
    }
}
