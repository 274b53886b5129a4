/*
 * Assigns a marque to a concession on a date. IsReference makes the serializer write each
 * Panonceau once and refer back to it afterwards, which stops the Concession-to-Panonceau loop
 * from recursing.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(IsReference = true, Namespace = "")]
    public class Panonceau
    {
        [DataMember]
        public long IdPanonceau { get; set; }

        [DataMember]
        public Pribenia.Telefi.Bo.Biens.Marque Marque { get; set; }

        [DataMember]
        public Concession Concession { get; set; }

        [DataMember]
        public DateTime DateAffectation { get; set; }
    }
}
