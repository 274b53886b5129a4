/*
 * Serializable data contract for a dealership address, keyed by CodeConcession, with a combined
 * Adresse line derived from the two raw lines.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    [DataContract(Namespace = "")]
    public class AdresseConcession
    {
        [DataMember]
        public virtual string CodeConcession { get; set; }

        [DataMember]
        public virtual string CodePays { get; set; }

        [DataMember]
        public virtual string NumeroRue { get; set; }

        [DataMember]
        public virtual string Adresse1 { get; set; }

        [DataMember]
        public virtual string Adresse2 { get; set; }

        [DataMember]
        public virtual string Adresse
        {
            get
            {
                var adresse = Adresse1;

                if (!string.IsNullOrEmpty(Adresse2))
                {
                    adresse += " - " + Adresse2;
                }

                return adresse;
            }
            set { }
        }

        [DataMember]
        public virtual string CodePostal { get; set; }

        [DataMember]
        public virtual string Commune { get; set; }
    }
}
