/*
 * Extends CodeLibelle with a name and with start and end dates held as strings, not as DateTime
 * values.
 */
using System.Runtime.Serialization;
using log4net;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// BO des Phase
    /// </summary>
    [DataContract(Namespace = "")]
    public class Phase : CodeLibelle
    {
        [DataMember]
        public string DateDebut { get; set; }

        [DataMember]
        public string DateFin { get; set; }

        [DataMember]
        public string Nom { get; set; }
    }
}
