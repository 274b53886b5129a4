/*
 * Records one occurrence of an event on a tarification: event code, creator login and name, date,
 * and whether it was sent by mail.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class EvenementHisto
    {
        [DataMember]
        public virtual string Id { get; set; }

        [DataMember]
        public virtual string CodeEvenement { get; set; }

        [DataMember]
        public virtual long IdTarification { get; set; }

        [DataMember]
        public virtual string LoginCreation { get; set; }

        [DataMember]
        public virtual DateTime Date { get; set; }

        /// <summary>
        /// Stored as a string rather than a bool, so its values are whatever the producer writes.
        /// </summary>
        [DataMember]
        public virtual string AEteEnvoyeParMail { get; set; }

        [DataMember]
        public virtual string NomCreation { get; set; }

        public EvenementHisto()
        {
        }

    }
}
