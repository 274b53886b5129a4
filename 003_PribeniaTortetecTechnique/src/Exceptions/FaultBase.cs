/*
 * Data contract base for fault details: message, code and inner exception name travel as
 * serialized members. Each subclass names the SOAP action of its fault through the abstract action
 * property, which DoTranslateToFault uses as the reply's action.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Tortetec.Technique.Exceptions
{
    [DataContract(Namespace = "PRIBENIA.Model.FWKN")]
    public abstract class FaultBase
    {
        public const string Action = "http://www.lender.example/faultBase";

        private string _msg;
        private string _code;
        private string _inner;

        public FaultBase(string message){ _msg = message; }

        public FaultBase(string msg, string code){ _code = code; _msg = msg;}

        public FaultBase(string msg, string code, string inner) { _code = code; _msg = msg; _inner = inner; }

        public abstract string action{ get; }

        /// <summary>
        /// The protected setters let the data contract serializer fill members on deserialization
        /// while callers set them only through constructors.
        /// </summary>
        [DataMember]
        public string msg { get { return _msg; } protected set { _msg = value; } }

        [DataMember]
        public string code { get { return _code; } protected set { _code = value; } }

        [DataMember]
        public string innerException { get { return _inner; } protected set { _inner = value; } }
    }
}
