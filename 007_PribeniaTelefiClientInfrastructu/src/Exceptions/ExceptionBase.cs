using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;

namespace Pribenia.Telefi.Client.Infrastructure.Exceptions
{
    /// <summary>
    /// Base exception for all handled exceptions that will be handled and logged and translated 
    /// for the client at each service boundary 
    /// </summary>
    /// <summary>
    /// Abstract class describing a server side Exception
    /// </summary>
    public abstract class ExceptionBase : Exception
    {
        #region Constructor

        public ExceptionBase()
            : base()
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="message">message</param>
        public ExceptionBase(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        public ExceptionBase(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        public ExceptionBase(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion Constructor

        /// <summary>
        /// Each subclass builds its own fault detail and reason, then replaces faultMessage.
        /// </summary>
        public abstract void TranslateToFault(MessageVersion version, ref Message faultMessage);

        /// <summary>
        /// Overwrites erreur. raison becomes the fault reason text.
        /// </summary>
        protected static void DoTranslateToFault(MessageVersion version, ref Message erreur, string raison, object instanceErreur)
        {
            // "Receiver" marks the fault as a server-side error. The detail is serialized by the
            // data contract serializer, so it must be a data contract type.
            var messageFaulte = MessageFault.CreateFault(new FaultCode("Receiver"), new FaultReason(raison), instanceErreur);
            // Every fault uses the same FaultAction, so clients match all of these faults by that
            // one action.
            erreur = global::System.ServiceModel.Channels.Message.CreateMessage(version, messageFaulte, FaultBase.FaultAction);
        }
    }

    [DataContract()]
    public abstract class FaultBase
    {
        /// <summary>
        /// Shared by every fault built here. Changing it changes the action clients see on all
        /// faults.
        /// </summary>
        public const string FaultAction = "http://CustomService/Fault";

        protected FaultBase(string message)
        {
            Message = message;
        }

        [DataMember()]
        public string Message { get; protected set; }
    }
}
