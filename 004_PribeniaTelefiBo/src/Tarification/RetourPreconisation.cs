/*
 * Returns a recommendation outcome: its label, the resulting tarification status code and a
 * supporting-documents relief code.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class RetourPreconisation
    {
        [DataMember]
        public String LibellePreconisation { get; set; }

        [DataMember]
        public String CodeStatutTarification { get; set; }

        [DataMember]
        public string CodeAllegementJustificatifs { get; set; }
    }
}
