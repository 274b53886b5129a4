/*
 * Wraps a single CodePrecoWeb integer, which reads 0 when the message omits it.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification.Integration
{
    [DataContract]
    public class RetourPreconisation
    {
        [DataMember]
        public int CodePrecoWeb
        {
            get;
            set;
        }
    }
}
