using System.Runtime.Serialization;
using log4net;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Reponse de la cotation
    /// </summary>
    [DataContract(Namespace = "")]
    public class ReponseCotationAjustement
    {
        /// <summary>
        /// Adjustment amounts excluding tax, one per adjustment entry.
        /// </summary>
        [DataMember]
        public double AjustementDepreciationHt { get; set; }

        [DataMember]
        public double AjustementMaintenanceHt { get; set; }

        /// <summary>
        /// Depassement Km maximum
        /// </summary>
        [DataMember]
        public int DepassementKmMax { get; set; }

        /// <summary>
        /// Depassemnet Km minimum
        /// </summary>
        [DataMember]
        public int DepassementKmMin { get; set; }
    }
}
