/*
 * Serializable pair of a CodePrestation string and an IsOption flag, and both appear in the
 * debugger summary.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    [DebuggerDisplay("PrestaPresentee[CodePrestation='{CodePrestation}' / IsOption='{IsOption}'")]
    [DataContract(Namespace = "")]
    public class PrestaPresentee
    {
        [DataMember]
        public string CodePrestation { get; set; }
    
        [DataMember]
        public bool IsOption { get; set; }
    }
}
