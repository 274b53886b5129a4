/*
 * Serializable fault payload for business errors: the code and the inner exception type name
 * travel as data members next to the base message.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Client.Infrastructure.Exceptions
{
    [DataContract()]
    public class BusinessFault : FaultBase
    {
        public BusinessFault(string code, string message, string inner)
            : base(message)
        {
            Code = code;
            InnerExceptionClassName = inner;
        }

        [DataMember()]
        public string Code { get; set; }

        [DataMember()]
        public string InnerExceptionClassName { get; set; }
    }
}
