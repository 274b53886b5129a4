using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Prestation Commerciale et Prestation
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class PrestationCommercialePrestationTechnique
    {
        /// <summary>
        /// Prestation Commerciale
        /// </summary>
        [DataMember]
        public virtual PrestationCommerciale PrestationCommerciale { get; set; }

        /// <summary>
        /// Prestation
        /// </summary>
        [DataMember]
        public virtual Prestation Prestation { get; set; }

        /// <summary>
        /// Liste des règles d'arbitrages
        /// </summary>
        public virtual IList<RegleArbitrage> ListeRegleArbitrage { get; set; }

        /// <summary>
        /// Liste des regles d'arbitrages
        /// </summary>
        [DataMember(Name = "ListeRegleArbitrage")]
        public virtual List<RegleArbitrage> _NotUse_ListeRegleArbitrage { get { return this.ListeRegleArbitrage.ConvertToList(); } set { this.ListeRegleArbitrage = value; } }

        /// <summary>
        /// Identifiant
        /// </summary>
        [DataMember]
        public virtual string IdePrestationCommercialePrestationTechnique { get; set; }
    }
}
