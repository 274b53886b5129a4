/*
 * Groups the models matched for one SIV identifier with the VIN and the first-circulation date.
 * IsReference makes the serializer write a shared instance once and refer to it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// BO des ModelesSIV
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    public class ModelesSIV
    {
        [DataMember]
        public virtual string IdentifiantSIV { get; set; }

        [DataMember]
        public virtual List<Modele> Modeles { get; set; }

        [DataMember]
        public virtual DateTime? DateMiseEnCirculation { get; set; }

        [DataMember]
        public virtual string CodeVIN { get; set; }
    }
}
