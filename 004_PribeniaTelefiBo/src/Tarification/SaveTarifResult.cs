/*
 * Returns the tarification and project ids produced by a save.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract]
    public class SaveTarifResult
    {
        [DataMember]
        public long IdTarification { get; set; }

        [DataMember]
        public long IdProjet { get; set; }
    }
}
