/*
 * Sample technical exception that translates into a FaultTechnique detail with its message, code
 * and inner exception type name. It also serves as the wrapper for unknown exceptions in
 * ExceptionMapper.
 */
using System;
using System.ServiceModel.Channels;

namespace Pribenia.Tortetec.Technique.Exceptions.Samples
{
    class ExceptionTechnique : ExceptionBase
    {
        public ExceptionTechnique(string message) : base(message) { }
        public ExceptionTechnique(string message, string code)
            : base(message, code)
        {}

        public ExceptionTechnique(string message, Exception innerException) : base(message, innerException) { }
        public ExceptionTechnique(string message, string code, Exception innerException)
            : base(message, code, innerException)
        {}

        public ExceptionTechnique(int code, string message)
            : base(message)
        {
            // The numeric code is stored as text, e.g. 404 becomes "404".
            this.Code = code.ToString();
        }

        public ExceptionTechnique(Exception innerException)
            : base(innerException.Message, innerException) { }

        public override void TranslateToFault(Exception ex, MessageVersion version, ref Message faultMessage)
        {
            FaultTechnique fault = new FaultTechnique(base.Message, Code, base.InnerName);
            DoTranslateToFault(version, ref faultMessage, Message, fault);
        }
    }
}
