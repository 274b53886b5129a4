/*
 * Links an original tarification to the tarifications duplicated from it, serializing only the
 * identifiers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification {
    [DataContract]
    public class TarifDupliquee {

        [DataMember]
        public long IdTarificationOrigine { get; set; }
        [DataMember]
        public List<long> ListeIdTarificationsDupliquees { get; set; }
        /// <summary>
        /// Not a DataMember, so the loaded Tarif objects are not serialized and only the id list
        /// crosses the contract.
        /// </summary>
        public List<Tarif> ListeTarifDupliquees { get; set; }

        /// <summary>
        /// Only the origin id is set here; both lists stay null until a caller assigns them.
        /// </summary>
        public TarifDupliquee(long idTarificationOrigine) {
            this.IdTarificationOrigine = idTarificationOrigine;
        }
    }
}
