/*
 * Sample technical fault detail; its action property returns the technical fault URI, which
 * becomes the SOAP action of the fault message.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Tortetec.Technique.Exceptions.Samples
{
    [DataContract(Namespace = "PRIBENIA.Model.FWKN")]
    class FaultTechnique : FaultBase
    {
        public const string Action = "http://www.lender.example/faultTechnique";
        public FaultTechnique(string message) : base(message) { }
        public FaultTechnique(string msg, string code) : base(msg, code) { }
        public FaultTechnique(string msg, string code, string inner) : base(msg, code, inner) { }

        public override string action
        {
            get
            {
                return Action;
            }
        }
    }
}
