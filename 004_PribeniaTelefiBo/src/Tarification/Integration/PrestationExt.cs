/*
 * One service line with code, amount and a Souscrite flag; an omitted flag deserializes as false,
 * same as not subscribed.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification.Integration
{
    [DataContract]
    public class PrestationExt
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

        [DataMember]
        public bool Souscrite
        {
            get;
            set;
        }
    }
}
