using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Taux de références
    /// </summary>
    [DataContract(Namespace = "")]
    public class TauxMarche
    {

        /// <summary>
        /// CodeMarche
        /// </summary>
        [DataMember]
        public virtual string CodeMarche { get; set; }

        /// <summary>
        /// Taux
        /// </summary>
        [DataMember]
        public virtual double Taux { get; set; }
    }
}
