/*
 * Represents an authentication failure. When it reaches the service's error handling, it turns
 * itself into a fault message that carries an AuthenticationFault with its message and the type
 * name of its inner exception.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;

namespace Pribenia.Telefi.Client.Infrastructure.Exceptions
{
    /// <summary>
    /// Exception used to indicate an authentication issue
    /// </summary>
    public class AuthenticationException : ExceptionBase
    {
        public AuthenticationException()
            : base()
        {
        }

        public AuthenticationException(string message)
            : base(message)
        {
        }

        public AuthenticationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data; the base classes restore Message and
        /// InnerException.
        /// </summary>
        public AuthenticationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void TranslateToFault(MessageVersion version, ref Message faultMessage)
        {
            // "no inner" is used when there is no inner exception, so the fault never carries a
            // null type name.
            var innerExceptionName = (InnerException == null) ? "no inner" : InnerException.GetType().Name;
            var authenticationFault = new AuthenticationFault(Message, innerExceptionName);
            DoTranslateToFault(version, ref faultMessage, "Authentication Error", authenticationFault);
        }
    }
}
