namespace Pribenia.Telefi.Common.Exceptions
{
    using System;
    using System.ServiceModel.Channels;
    using Pribenia.Tortetec.Technique.Exceptions;

    /// <summary>
    /// Exception applicative lorsqu'un utilisateur existe déjà
    /// </summary>
    public class UserAlreadyExistsException : ExceptionBase
    {
        /// <summary>
        /// Traduction en fault 
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="version">The version.</param>
        /// <param name="faultMessage">The fault message.</param>
        public override void TranslateToFault(Exception ex, MessageVersion version, ref Message faultMessage)
        {
            // Built from this exception's own Message, Code and InnerName, not from ex. The fault
            // type is what lets callers tell an existing user apart from a FaultTechnique.
            var checkOutOfDateFault = new UserAlreadyExistsFault(Message, Code, InnerName);
            // This is the same translation path as ExceptionTechnique, and only the fault object
            // differs. Callers therefore tell the two apart solely by fault type and action.
            DoTranslateToFault(version, ref faultMessage, Message, checkOutOfDateFault);
        }

        #region CONSTRUCTEURS

        /// <summary>Initializes a new instance of the <see cref="UserAlreadyExistsException" /> class.</summary>
        /// <param name="message">Message.</param>
        public UserAlreadyExistsException(string message) : base(message)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="UserAlreadyExistsException"/> class.</summary>
        /// <param name="message">The message.</param>
        /// <param name="code">The code.</param>
        public UserAlreadyExistsException(string message, string code) : base(message, code)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="UserAlreadyExistsException"/> class.</summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public UserAlreadyExistsException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="UserAlreadyExistsException"/> class.</summary>
        /// <param name="message">The message.</param>
        /// <param name="code">The code.</param>
        /// <param name="innerException">The inner exception.</param>
        public UserAlreadyExistsException(string message, string code, Exception innerException) 
            : base(message, code, innerException)
        {
        }
        #endregion
    }
}
