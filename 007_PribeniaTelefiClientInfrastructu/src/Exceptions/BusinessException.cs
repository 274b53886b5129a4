/*
 * Represents a business-rule error that writes itself to the error log as soon as it is
 * constructed. At the service boundary it becomes a fault carrying its code, message and inner
 * exception type name, under the reason "Erreur métier".
 */
using System;
using System.Reflection;
using System.ServiceModel.Channels;
using Common.Logging;

namespace Pribenia.Telefi.Client.Infrastructure.Exceptions
{
    /// <summary>
    /// Exception used to indicate a business level error
    /// </summary>
    public class BusinessException : ExceptionBase
    {
        private bool _estWarning;
        /// <summary>
        /// One logger, named after this class, is shared by all instances.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public BusinessException(string classe, string methode, string message)
            : base(message)
        {
            LogException(classe, methode);
        }

        public BusinessException(string classe, string methode, string code, string message)
            : base(message)
        {
            Code = code;
            LogException(classe, methode);
        }

        public BusinessException(string classe, string methode)
        {
            LogException(classe, methode);
        }

        /// <summary>
        /// Only the cause is kept; the message passed to the base is empty.
        /// </summary>
        public BusinessException(string classe, string methode, Exception exception)
            : base(string.Empty, exception)
        {
            LogException(classe, methode);
        }

        public BusinessException(string classe, string methode, string message, Exception exception)
            : base(message, exception)
        {
            LogException(classe, methode);
        }

        public BusinessException(string classe, string methode, string code, string message, Exception exception)
            : base(message, exception)
        {
            Code = code;
            LogException(classe, methode);
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="code">Code message</param>
        /// <param name="message">Message</param>
        /// <param name="estWarning">Warning ?</param>
        /// <param name="exception">Exception</param>
        public BusinessException(string classe, string methode, string code, string message, bool estWarning, Exception exception)
            : this(classe, methode, code, message, exception)
        {
            Code = code;
            EstWarning = estWarning;
            LogException(classe, methode);
        }

        /// <summary>
        /// Stays null unless a constructor that takes a code sets it.
        /// </summary>
        public string Code { get; protected set; }

        /// <summary>
        /// False unless set by the constructor that takes estWarning; it is not copied into the
        /// fault.
        /// </summary>
        public bool EstWarning
        {
            get
            {
                return _estWarning;
            }
            protected set
            {
                _estWarning = value;
            }
        }

        public override void TranslateToFault(MessageVersion version, ref Message faultMessage)
        {
            // "no inner" replaces a missing inner exception, so the fault field is never null.
            string innerExceptionName = (InnerException == null) ? "no inner" : InnerException.GetType().Name;
            BusinessFault businessFault = new BusinessFault(Code, Message, innerExceptionName);
            DoTranslateToFault(version, ref faultMessage, "Erreur métier", businessFault);
        }

        private void LogException(string classe, string methode)
        {
            // The check skips the call when error logging is off. The exception object is passed
            // together with its message, so both are logged.
            if (logger.IsErrorEnabled)
            {
                logger.Error(Message, this);
            }
        }
    }
}
