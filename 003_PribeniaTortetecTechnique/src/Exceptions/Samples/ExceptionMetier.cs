/*
 * Sample business exception whose fault detail is a FaultMetier carrying its message, code and
 * inner exception type name, sent under the business fault action.
 */
using System;

using System.ServiceModel.Channels;

namespace Pribenia.Tortetec.Technique.Exceptions.Samples
{
    class ExceptionMetier : ExceptionBase
    {
        public ExceptionMetier(string message) : base(message){}
        public ExceptionMetier(string message, string code) : base(message, code) 
        {
        }

        public ExceptionMetier(string message, Exception innerException) : base(message, innerException){}
        public ExceptionMetier(string message, string code, Exception innerException)
            : base(message, code, innerException) 
        {
        }

        public override void TranslateToFault(Exception ex, MessageVersion version, ref Message faultMessage)
        {
            FaultMetier fault = new FaultMetier(base.Message, this.Code, this.InnerName);
            // The exception message serves both as fault reason and as the detail's msg.
            DoTranslateToFault(version, ref faultMessage, Message, fault);
        }
    }
}
