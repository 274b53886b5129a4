/*
 * Describes an event type by code, with its label, language, free-use flag, validity period, mail
 * body text and EEvenementType.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class Evenement
    {
        public Evenement()
        {
        }

        /// <summary>
        /// Sets only CodeEvenement; every other property keeps its default.
        /// </summary>
        public Evenement(string codeEvenement )
        {
            this.CodeEvenement = codeEvenement;
        }


        [DataMember]
        public virtual string CodeEvenement { get; set; }

        [DataMember]
        public virtual string LibelleEvenement { get; set; }

        [DataMember]
        public virtual string CodeLangue { get; set; }

        [DataMember]
        public virtual bool UsageLibre { get; set; }

        [DataMember]
        public virtual DateTime DateDebutValidite { get; set; }

        /// <summary>
        /// Nullable, unlike DateDebutValidite, so an event may have no end of validity.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateFinValidite { get; set; }

        [DataMember]
        public virtual string LibelleCorpsMail { get; set; }

        [DataMember]
        public virtual EEvenementType Type {get;set;}

    }
}
