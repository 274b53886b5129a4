/*
 * Pairs a code with an amount; Montant is a plain double, so an omitted amount deserializes as 0.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification.Integration
{
    [DataContract]
    public class Charge
    {
        [DataMember]
        public string Code
        {
            get;
            set;
        }

        [DataMember]
        public double Montant
        {
            get;
            set;
        }
    }
}
