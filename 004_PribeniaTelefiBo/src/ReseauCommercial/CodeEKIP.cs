/*
 * Code and label pair for an EKIP code, serialized with an empty namespace.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class CodeEKIP
    {
        [DataMember]
        public virtual string Code { get; set; }

        [DataMember]
        public virtual string Libelle { get; set; }
    }
}
