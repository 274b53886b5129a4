/*
 * Serializable record pairing a numeric IdException with a CodeApporteur string, and both values
 * appear in the debugger summary.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    [DebuggerDisplay("ExceptionLA11SansEntretien[IdException='{IdException}' / CodeApporteur='{CodeApporteur}']")]
    [DataContract(IsReference = true, Namespace = "")]
    public class ExceptionLA11SansEntretien
    {
        [DataMember]
        public virtual long IdException { get; set; }

        [DataMember]
        public virtual string CodeApporteur { get; set; }
    }
}
