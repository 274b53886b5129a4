/*
 * Serialized channel record that ties a campaign, its descriptive record and an Origine to a
 * validity period, with creation audit fields and a type from ECanalType.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class Canal
    {
        [DataMember]
        public virtual Campagne Campagne { get; set; }

        [DataMember]
        public virtual string CodeApporteurEkip { get; set; }

        [DataMember]
        public virtual string CodeLoginCreation { get; set; }

        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        /// <summary>
        /// The start date is required, while DateFinValidite is nullable, so a null end leaves the
        /// channel without an end date.
        /// </summary>
        [DataMember]
        public virtual DateTime DateDebutValidite { get; set; }

        [DataMember]
        public virtual DateTime? DateFinValidite { get; set; }

        [DataMember]
        public virtual DescriptifCampagne DescriptifCampagne { get; set; }

        [DataMember]
        public virtual string Id { get; set; }

        [DataMember]
        public virtual Origine Origine { get; set; }

        [DataMember]
        public ECanalType Type { get; set; }
    }
}
