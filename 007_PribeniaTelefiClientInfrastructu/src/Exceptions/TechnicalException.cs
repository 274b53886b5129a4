/*
 * Represents a technical error that logs itself when constructed and becomes a fault with the
 * reason "Erreur technique", holding its message and inner exception type name. ExceptionHandler
 * also uses it to wrap exceptions that are not ExceptionBase.
 */
using System;
using System.Reflection;
using System.ServiceModel.Channels;
using Common.Logging;

namespace Pribenia.Telefi.Client.Infrastructure.Exceptions
{
    /// <summary>
    /// Exception used to indicate a technical level error
    /// </summary>
    public class TechnicalException : ExceptionBase
    {
        /// <summary>
        /// Logger named after this class and shared by all instances.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #region Constructor
        public TechnicalException(string classe, string methode, string message)
            : base(message)
        {
            LogException(classe, methode);
        }

        public TechnicalException(string classe, string methode, string message, Exception innerException)
            : base(message, innerException)
        {
            LogException(classe, methode);
        }

        #endregion Constructor

        public override void TranslateToFault(MessageVersion version, ref Message faultMessage)
        {
            // A missing inner exception is reported as "no inner".
            string innerExceptionName = (InnerException == null) ? "no inner" : InnerException.GetType().Name;
            TechnicalFault technicalFault = new TechnicalFault(Message, innerExceptionName);
            DoTranslateToFault(version, ref faultMessage, "Erreur technique", technicalFault);
        }

        private void LogException(string classe, string methode)
        {
            // Skips logging when the error level is disabled; otherwise logs the message together
            // with this exception.
            if (logger.IsErrorEnabled)
            {
                logger.Error(Message, this);
            }
        }
    }
}
