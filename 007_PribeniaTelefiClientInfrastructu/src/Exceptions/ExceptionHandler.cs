/*
 * WCF error handler that turns exceptions into fault messages. ExceptionBase subclasses build
 * their own fault; anything else is first wrapped in a TechnicalException.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace Pribenia.Telefi.Client.Infrastructure.Exceptions
{
    public sealed class ExceptionHandler : IErrorHandler
    {
        #region IErrorHandler Members

        /// <summary>
        /// Executed on server side to handle the error
        /// </summary>
        private void HandleUnknownException(Exception exception, MessageVersion version, ref Message erreur)
        {
            string exceptionName = (exception != null) ? exception.GetType().Name : "Null Exception";
            // The exception's source becomes the class argument and its type name becomes the
            // message; building the TechnicalException also logs it.
            new TechnicalException((exception != null) ? exception.Source : null, null, exceptionName, exception).TranslateToFault(version, ref erreur);
        }

        bool IErrorHandler.HandleError(Exception ex)
        {
            // Returning true tells WCF the error has been dealt with, so it need not abort the
            // session or instance context.
            return true;
        }

        void IErrorHandler.ProvideFault(Exception ex, MessageVersion version, ref Message fault)
        {
            ExceptionBase exceptToTranslate = ex as ExceptionBase;
            if (exceptToTranslate != null)
            {
                exceptToTranslate.TranslateToFault(version, ref fault);
            }
            else
            {
                HandleUnknownException(ex, version, ref fault);
            }
        }

        #endregion
    }
}
