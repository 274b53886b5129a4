/*
 * Aggregates a decision: the cotation response, tariffs, the full recommendation and the qualified
 * tiers for each role.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Tarification;

namespace Pribenia.Telefi.Bo.Decision
{
    /// <summary>
    /// Caution, CoContractant and Contractant are declared as List&lt;ModeCreation&gt;, and these
    /// KnownType entries let the DataContractSerializer write and read the concrete subclasses; an
    /// instance of a subclass not listed here fails to serialize.
    /// </summary>
    [KnownType(typeof(ModeCreationEntreprise))]
    [KnownType(typeof(ModeCreationEntrepriseDirigeant))]
    [KnownType(typeof(ModeCreationParticulier))]
    [KnownType(typeof(ModeCreationPpns))]
    [DataContract]
    public class SyntheseDecision
    {
        [DataMember]
        public ReponseCotation Reponsecotation { get; set; }

        [DataMember]
        public Tarif Tarif { get; set; }

        [DataMember]
        public List<TarifListTiers> TarifDeLaJournee { get; set; }

        [DataMember]
        public LecturePrecoComplete PrecoComplete { get; set; }

        [DataMember]
        public List<ModeCreation> Caution { get; set; }
        
        [DataMember]
        public List<ModeCreation> CoContractant { get; set; }
        
        [DataMember]
        public List<ModeCreation> Contractant { get; set; }

        [DataMember]
        public string ProduitFinancier { get; set; }

        /// <summary>
        /// Nullable, so an absent answer stays distinct from false.
        /// </summary>
        [DataMember]
        public bool? IsAllegementJustificatifs { get; set; }

     }
}
