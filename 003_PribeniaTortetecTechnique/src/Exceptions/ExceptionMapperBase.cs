/*
 * Routes every exception raised by a WCF service into a fault message. ProvideFault lets
 * exceptions derived from ExceptionBase translate themselves and passes all others to the abstract
 * HandleUnknownException, which subclasses implement. Instances are registered on channel
 * dispatchers by ExceptionMappingBehaviorAttributeBase.
 */
using Pribenia.Tortetec.Technique;
using Pribenia.Tortetec.Technique.Logging.Log4net;
using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;

namespace Pribenia.Tortetec.Technique.Exceptions
{
    public abstract class ExceptionMapperBase : IErrorHandler
    {
        #region Log4NET
        private static readonly IPribeniaLog log = PribeniaLogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        #endregion

        #region IErrorHandler Membres

        Boolean IErrorHandler.HandleError(Exception error)
        {
            // Returning true tells WCF the error is handled, so it does not abort the session or
            // instance context.
            return (true);
        }

        void IErrorHandler.ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            ExceptionBase exceptionBase = error as ExceptionBase;
            if (exceptionBase != null)
            {
                // Passes error itself, so the subclass receives the same object it was cast from.
                exceptionBase.TranslateToFault(error, version, ref fault);
            }
            else
            {
                HandleUnknownException(error, version, ref fault);
            }
        }

        public abstract void HandleUnknownException(Exception exception, MessageVersion version, ref Message erreur);
        #endregion
    }
}
