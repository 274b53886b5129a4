using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Every role subtype must be listed here to be sent where a TiersIntervenant is declared.
    /// CodeRole is set by each subtype's constructor.
    /// </summary>
    [DataContractAttribute(IsReference = true, Namespace = "")]
    [KnownTypeAttribute(typeof(TiersVendeurEKIPFM))]
    [KnownTypeAttribute(typeof(TiersVendeurExterne))]
    [KnownTypeAttribute(typeof(TiersFournisseur))]
    [KnownTypeAttribute(typeof(TiersRepreneur))]
    [KnownTypeAttribute(typeof(TiersVendeur))]
    [KnownTypeAttribute(typeof(TiersApporteur))]
    [KnownTypeAttribute(typeof(TiersAgentSG))]
    [KnownTypeAttribute(typeof(TiersVendeurEKIP))]
    [KnownTypeAttribute(typeof(TiersGestionnaire))]
    [KnownTypeAttribute(typeof(TiersIntermediaireVente))]
    [KnownTypeAttribute(typeof(TiersConseiller))]
    [KnownTypeAttribute(typeof(TiersAgenceSG))]
    public class TiersIntervenant
    {
        [DataMember]
        public virtual int Id { get; set; }
        [DataMember]
        public virtual Pribenia.Telefi.Bo.Tarification.Tarif Tarification { get; set; }
        [DataMember]
        public virtual string CodeRole { get; set; }
    }
}
