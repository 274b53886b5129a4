/*
 * Age bracket made of a lower and an upper bound, both serialized.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    [DataContract(Namespace = "")]
    public class TrancheAge
    {
        /// <summary>
        /// Takes the lower bound first. Both bounds are stored as given.
        /// </summary>
        public TrancheAge(int borneMini, int borneMaxi)
        {
            this.BorneMaxi = borneMaxi;
            this.BorneMini = borneMini;
        }

        /// <summary>
        /// Leaves both bounds at 0.
        /// </summary>
        public TrancheAge()
        {
        }

        [DataMember]
        public int BorneMini
        {get; set;}

        [DataMember]
        public int BorneMaxi
        {get; set;}

        
    }
}
