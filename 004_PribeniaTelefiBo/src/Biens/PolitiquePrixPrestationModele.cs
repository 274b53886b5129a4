/*
 * Data contract for a model code and label that carries its range's code and label and its brand
 * code as plain strings, not as nested objects.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    [DataContract(Namespace = "")]
    public class PolitiquePrixPrestationModele
    {
        [DataMember]
        public virtual string Code { get; set; }

        [DataMember]
        public virtual string Libelle { get; set; }

        [DataMember]
        public virtual string LibelleGamme { get; set; }

        [DataMember]
        public virtual string CodeGamme { get; set; }

        [DataMember]
        public virtual string CodeMarque { get; set; }
    }
}
