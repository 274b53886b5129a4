/*
 * Abstract base that records how a tiers was qualified, while each subclass adds the typed tiers.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public abstract class ModeCreation
    {
        [DataMember]
        public QualificationTiers Qualification { get; set; }
    }
}
