/*
 * Marché code and label, with a text form and a field-by-field comparison.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class Marche
    {
        [DataMember]
        public string CodeMarche { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        public override string ToString()
        {
            return string.Format("{0} {1}", this.CodeMarche, this.Libelle);
        }

        /// <summary>
        /// Returns true for the same reference, or when CodeMarche and Libelle both match by string
        /// equality, and false for null. obj must be a Marche, because any other type makes the
        /// cast throw InvalidCastException.
        /// </summary>
        public bool PropertiesEquals(object obj)
        {
            if (this == obj)
            {
                return true;
            }

            if (obj == null)
            {
                return false;
            }

            var other = (Marche)obj;
            return this.CodeMarche == other.CodeMarche
                && this.Libelle == other.Libelle;
        }
    }
}
