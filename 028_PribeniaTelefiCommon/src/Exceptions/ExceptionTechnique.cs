namespace Pribenia.Telefi.Common.Exceptions
{
    using System;
    using System.ServiceModel.Channels;
    using Pribenia.Tortetec.Technique.Exceptions;

    /// <summary>
    /// Cette exception doit être appelée que lors d'une erreur technique.
    /// </summary>
    public class ExceptionTechnique : ExceptionBase
    {
        /// <summary>
        /// Translates to fault.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="version">The version.</param>
        /// <param name="faultMessage">The fault message.</param>
        public override void TranslateToFault(Exception ex, MessageVersion version, ref Message faultMessage)
        {
           // The fault is built from this exception's own Message, Code and InnerName. The ex
           // argument is never read, so details of any other exception passed in do not reach the
           // fault.
           var checkOutOfDateFault = new FaultTechnique(Message, Code, InnerName);
           // Message goes both as a separate argument and inside the fault. The FaultTechnique
           // type carries the action that tells callers this is a technical fault.
           DoTranslateToFault(version, ref faultMessage, Message, checkOutOfDateFault);
        }
        #region CONSTRUCTEUR

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionTechnique" /> class.
        /// </summary>
        /// <param name="message">Message d'erreur.</param>
        public ExceptionTechnique(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionTechnique" /> class.
        /// </summary>
        /// <param name="message">Message d'erreur.</param>
        /// <param name="innerException">
        /// Exception provenant de la couche inférieure.
        /// </param>
        public ExceptionTechnique(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionTechnique" /> class.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="message">The message.</param>
        public ExceptionTechnique(string code, string message)
            : base(message)
        {
            // Code is set after the base constructor runs, because only the message is passed to
            // base here. Parameters are ordered (code, message), the reverse of
            // UserAlreadyExistsException(message, code); both are two strings, so swapping them
            // still compiles.
            Code = code;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionTechnique"/> class.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public ExceptionTechnique(string code, string message, Exception innerException)
            : base(message, innerException)
        {
            // Same (code, message) order as the two-string overload, with the inner exception also
            // passed to base.
            Code = code;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionTechnique"/> class.
        /// </summary>
        /// <param name="innerException">The inner exception.</param>
        public ExceptionTechnique(Exception innerException)
            : base(innerException.Message, innerException)
        {
        }

        #endregion
    }
}
