/*
 * Serializable fault payload for technical errors, adding the inner exception type name to the
 * base message.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Client.Infrastructure.Exceptions
{
    [DataContract()]
    public class TechnicalFault : FaultBase
    {
        public TechnicalFault(string msg, string inner)
            : base(msg)
        {
            InnerExceptionClassName = inner;
        }

        [DataMember()]
        public string InnerExceptionClassName { get; private set; }
    }
}
