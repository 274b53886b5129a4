/*
 * Carries an authentication error's details across the wire. Only the inner type name is
 * serialized here, as InnerExceptionClassName, while the message travels through the base Message
 * member.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Client.Infrastructure.Exceptions
{
    [DataContract()]
    public class AuthenticationFault : FaultBase
    {
        private readonly string _message;
        [DataMember(Name = "InnerExceptionClassName")]
        private readonly string _innerMessage;

        public AuthenticationFault(string message, string innerMessage)
            : base(message)
        {
            _message = message;
            _innerMessage = innerMessage ?? string.Empty;
        }
    }
}
