/*
 * Base exception that carries an optional string code and can turn itself into a WCF fault
 * message. Subclasses implement TranslateToFault, usually by building a FaultBase detail and
 * passing it to DoTranslateToFault, which wraps it as a "Receiver" fault whose message action
 * comes from the detail's action property.
 */
using Pribenia.Tortetec.Technique;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;

namespace Pribenia.Tortetec.Technique.Exceptions
{
    public abstract class ExceptionBase : Exception
    {

        /// <summary>
        /// Stays "" when a constructor without a code is used.
        /// </summary>
        private string _code = "";
        public ExceptionBase(string message) : base(message){}
        public ExceptionBase(string message, string code) : base(message) 
        {
            _code = code;
        }

        public ExceptionBase(string message, Exception innerException) : base(message, innerException){}
        public ExceptionBase(string message, string code, Exception innerException)
            : base(message, innerException) 
        {
            _code = code;
        }

        public string Code { get { return _code; }set { _code = value;}}

        /// <summary>
        /// Gives "no inner" or the inner exception's type name, e.g. "NullReferenceException", as
        /// plain text for the fault detail.
        /// </summary>
        public string InnerName
        {
            get
            {
                if (InnerException == null) return "no inner";
                else return InnerException.GetType().Name;
            }
        }

        public abstract void TranslateToFault(Exception ex, MessageVersion version, ref Message faultMessage);

        protected static void DoTranslateToFault(MessageVersion version, ref Message erreur, string raison, FaultBase instanceErreur)
        {
            // raison becomes the fault reason text and instanceErreur is serialized as the fault
            // detail.
            MessageFault fault = System.ServiceModel.Channels.MessageFault.CreateFault(new FaultCode("Receiver"), new FaultReason(raison), instanceErreur);
            erreur = System.ServiceModel.Channels.Message.CreateMessage(version, fault, instanceErreur.action);
        }
    }
}
