using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// <para>Type du bien pour le questionnaire santé.</para>
    /// </summary>
    [DataContract(Namespace = "")]
    public class BienQuestionnaireSante
    {
        /// <summary>
        /// Nature du bien.
        /// </summary>
        [DataMember]
        public String NatureBien { get; set; }

        /// <summary>
        /// Montant du bien financé (TTC).
        /// </summary>
        [DataMember]
        public double MontantBienFinanceTTC { get; set; }
    }
}
