/*
 * Serializable data contract for an agency's postal address, keyed by CodeTiers, with raw address
 * lines, postal code, town and five normalised lines. Namespace "" keeps its elements free of an
 * XML namespace.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    [DataContract(Namespace = "")]
    public class AdresseAgence
    {
        [DataMember]
        public virtual string CodeTiers { get; set; }

        [DataMember]
        public virtual string CodePays { get; set; }

        [DataMember]
        public virtual string NumeroRue { get; set; }

        [DataMember]
        public virtual string Adresse1 { get; set; }

        [DataMember]
        public virtual string Adresse2 { get; set; }

        /// <summary>
        /// Read-only in practice: the getter rebuilds the value from Adresse1 and Adresse2, and the
        /// empty setter lets deserialization assign the member without error while discarding the
        /// incoming value.
        /// </summary>
        [DataMember]
        public virtual string Adresse
        {
           get
           {
                // Example: Adresse1 "12 rue X" and Adresse2 "Bât B" give "12 rue X - Bât B". With
                // Adresse2 null or empty, Adresse1 is returned unchanged, null included. A null
                // Adresse1 with Adresse2 "B" gives " - B".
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

        [DataMember]
        public virtual string AdresseNormalisee1 { get; set; }

        [DataMember]
        public virtual string AdresseNormalisee2 { get; set; }

        [DataMember]
        public virtual string AdresseNormalisee3 { get; set; }

        [DataMember]
        public virtual string AdresseNormalisee4 { get; set; }

        [DataMember]
        public virtual string AdresseNormalisee5 { get; set; }
    }
}
