/*
 * Full recommendation read for a deal: source, date, labels, one rating per party and
 * complementary data.
 */
using System;
using Pribenia.Telefi.Bo;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class LecturePrecoComplete
    {
        [DataMember]
        public string IdentifiantSpot { get; set; }

        [DataMember]
        public string Origine { get; set; }

        /// <summary>
        /// Not nullable, so an unset date serializes as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DatePreconisation { get; set; }

        [DataMember]
        public string LibelleAppo { get; set; }

        [DataMember]
        public string LibelleAgen { get; set; }
        
        /// <summary>
        /// Four fixed slots rather than a list hold the contractant, the co-contractant and at most
        /// two cautions; an absent party leaves its slot null.
        /// </summary>
        [DataMember]
        public TiersCote TiersContractant { get; set; }

        [DataMember]
        public TiersCote TiersCoContractant { get; set; }

        [DataMember]
        public TiersCote TiersCaution1 { get; set; }

        [DataMember]
        public TiersCote TiersCaution2 { get; set; }

        [DataMember]
        public ComplementPreco ComplementPreconisation { get; set; }
    }
}
