namespace Pribenia.Telefi.Common.Exceptions
{
    using System;
    using System.ServiceModel.Channels;
    using Pribenia.Tortetec.Technique.Exceptions;

    /// <summary>
    /// Cette exception doit être appelée lors d'une erreur métier.
    /// </summary>
    public class ExceptionMetier : ExceptionBase
    {
        /// <summary>
        /// Indique si l'erreur métier n'est qu'un avertissement.
        /// </summary>
        private readonly bool _estWarning;

        /// <summary>
        /// Translates to fault.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="version">The version.</param>
        /// <param name="faultMessage">The fault message.</param>
        public override void TranslateToFault(Exception ex, MessageVersion version, ref Message faultMessage)
        {
            var fault = new FaultMetier(Message, Code, InnerName, _estWarning);
            DoTranslateToFault(version, ref faultMessage, Message, fault);
        }

        #region CONSTRUCTEUR

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionMetier" /> class.
        /// </summary>
        /// <param name="message">Message d'erreur.</param>
        /// <param name="estWarning">Avertissement ?</param>
        public ExceptionMetier(string message, bool estWarning)
            : base(message)
        {
            _estWarning = estWarning;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionMetier" /> class.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="message">The message.</param>
        /// <param name="estWarning">Avertissement ?</param>
        public ExceptionMetier(string code, string message, bool estWarning)
            : base(message, code)
        {
            _estWarning = estWarning;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionMetier" /> class.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="message">The message.</param>
        public ExceptionMetier(string code, string message)
            : base(message, code)
        {
        }

        #endregion
    }
}
