/*
 * Sample error mapper that logs any exception not derived from ExceptionBase and converts it into
 * a technical fault. The exception is wrapped in an ExceptionTechnique so it follows the same
 * translation path as known technical errors.
 */
using Pribenia.Tortetec.Technique;
using Pribenia.Tortetec.Technique.Logging.Log4net;
using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;

namespace Pribenia.Tortetec.Technique.Exceptions.Samples
{
    class ExceptionMapper : ExceptionMapperBase
    {

        #region Log4NET
        private static readonly IPribeniaLog log =
        PribeniaLogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        #endregion

        public override void HandleUnknownException(Exception exception, MessageVersion version, ref Message erreur)
        {
            log.Fatal(exception.Message, exception);
            string raison;
            if (exception != null)
            {
                raison = exception.Message;
            }
            else
            {
                raison = "Null Exception";
            }

            // The original is kept as inner exception, so the fault detail's innerException holds
            // its type name, e.g. "InvalidOperationException", while code stays "".
            ExceptionTechnique exceptionTechnique = new ExceptionTechnique(raison, exception);
            exceptionTechnique.TranslateToFault(exception, version, ref erreur);
        }
    }
}
