/*
 * Links one ContratAjustementPlus to an IdPolitiquePrix and a ProduitCommercialCode, with creation
 * and modification audit fields, as a data contract.
 */
namespace Pribenia.Telefi.Bo.PolPrix
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// classe intermediaire
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    public class ContratAjustementPlusAssociation
    {
        /// <summary>
        /// Holds the contract object itself; because ContratAjustementPlus is also an IsReference
        /// data contract, a contract shared by several associations in one graph is serialized once
        /// and then referenced.
        /// </summary>
        [DataMember]
        public virtual ContratAjustementPlus ContratAjustementPlus { get; set; }

        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        [DataMember]
        public string IdContratAjustementPlusAssociation { get; set; }

        [DataMember]
        public virtual string IdPolitiquePrix { get; set; }

        [DataMember]
        public virtual string LoginCreation { get; set; }

        [DataMember]
        public virtual string LoginModification { get; set; }

        [DataMember]
        public virtual string ProduitCommercialCode { get; set; }
    }
}
