using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Représente les conditions du critère delta
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class CritereDeltaConditions
    {
        /// <summary>
        /// code du critère delta
        /// </summary>
        [DataMember]
        public virtual string Code { get; set; }

        /// <summary>
        /// Borne mini
        /// </summary>
        [DataMember]
        public virtual double? BorneMini { get; set; }

        /// <summary>
        /// Borne maxi
        /// </summary>
        [DataMember]
        public virtual double? BorneMaxi { get; set; }

        /// <summary>
        /// code valeur
        /// </summary>
        [DataMember]
        public virtual string CodeValeur { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        [DataMember]
        public virtual TypeCritereDelta Type { get; set; }

        /// <summary>
        /// Gets or sets the critere delta.
        /// </summary>
        /// <value>The critere delta.</value>
        [DataMember]
        public virtual CritereDelta CritereDelta { get; set; }        
    }
}
