/*
 * Sample business fault detail; its action property returns the business fault URI, which becomes
 * the SOAP action of the fault message.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Tortetec.Technique.Exceptions.Samples
{
    [DataContract(Namespace = "PRIBENIA.Model.FWKN")]
    class FaultMetier : FaultBase
    {
        public const string Action = "http://www.lender.example/faultMetier";

        public FaultMetier(string message) : base(message) { }
        public FaultMetier(string msg, string code) : base(msg, code) { }
        public FaultMetier(string msg, string code, string inner) : base(msg, code, inner) { }
        public override string action
        {
            get
            {
                return Action;
            }
        }
    }
}
