/*
 * Data contract holding a code, a label and a brand code, all strings with an empty namespace.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    [DataContract(Namespace = "")]
    public class PolitiquePrixPrestationGamme
    {
        [DataMember]
        public virtual string Code { get; set; }

        [DataMember]
        public virtual string Libelle { get; set; }

        [DataMember]
        public virtual string CodeMarque { get; set; }
    }
}
