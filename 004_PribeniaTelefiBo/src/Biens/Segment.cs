/*
 * Extends CodeLibelle with two more segment codes, each a virtual string data member.
 */
using System.Runtime.Serialization;
using log4net;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// BO des Segment
    /// </summary>
    [DataContract(Namespace = "")]
    public class Segment : CodeLibelle
    {
        [DataMember]
        public virtual string CodePRS { get; set; }

        [DataMember]
        public virtual string CodeMIREREX { get; set; }
    }
}
