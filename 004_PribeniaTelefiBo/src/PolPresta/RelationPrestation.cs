using Pribenia.Telefi.Bo.PolPresta.Conditions;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Relation prestation
    /// </summary> 
    [DataContract(Namespace = "")]
    public class RelationPrestation
    {
        /// <summary>
        /// Prestation
        /// </summary>
        [DataMember]
        public virtual Prestation Prestation { get; set; }

        /// <summary>
        /// Code de la relation de prestation
        /// </summary>
        [DataMember]
        public virtual string CodeRelation { get; set; }
    }
}
