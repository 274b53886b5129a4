/*
 * Rating of one tiers: history codes, a code for each credit file with matching detail objects,
 * and a debt ratio.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class TiersCote
    {
        /// <summary>
        /// Numeric, while the per-role codes below are strings.
        /// </summary>
        [DataMember]
        public int? CodeTiersAnteriorite { get; set; }

        [DataMember]
        public string CodeTiersAnterioriteClient { get; set; }

        [DataMember]
        public string CodeTiersAnterioriteCoemprunteur { get; set; }

        [DataMember]
        public string CodeTiersAnterioriteCaution { get; set; }

        /// <summary>
        /// Each file is reported as a string code, and only FICP, FCCN, FCCS, ORT and WDC also get
        /// a detail object; FBES and FBEN have codes alone.
        /// </summary>
        [DataMember]
        public string CodeFichageFICP { get; set; }

        [DataMember]
        public CotationFICP DetailCotationFICP { get; set; }

        [DataMember]
        public string CodeFichageFBES { get; set; }

        [DataMember]
        public string CodeFichageFCCN { get; set; }

        [DataMember]
        public string CodeFichageFCCS { get; set; }

        [DataMember]
        public CotationFCC DetailCotationFCCN { get; set; }

        [DataMember]
        public CotationFCC DetailCotationFCCS { get; set; }

        [DataMember]
        public string CodeFichageFBEN { get; set; }

        [DataMember]
        public string CodeFichageORT { get; set; }

        [DataMember]
        public string CodeFichageWDC { get; set; }

        /// <summary>
        /// A second WDC slot with its own code and detail, shaped like the first.
        /// </summary>
        [DataMember]
        public string CodeFichageWDC2 { get; set; }

        [DataMember]
        public CotationORT DetailCotationORT { get; set; }

        [DataMember]
        public CotationWDC DetailCotationWDC { get; set; }

        [DataMember]
        public CotationWDC DetailCotationWDC2 { get; set; }

        /// <summary>
        /// Held as a string rather than a number, and no parsing happens here.
        /// </summary>
        [DataMember]
        public string TauxEndettement { get; set; }

    }
}
