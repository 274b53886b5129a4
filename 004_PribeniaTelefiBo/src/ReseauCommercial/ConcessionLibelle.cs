/*
 * Serialized pair of a concession code and its first raison sociale, without the rest of
 * Concession.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class ConcessionLibelle
    {
        [DataMember]
        public virtual string CodeConcession { get; set; }

        [DataMember]
        public virtual string RaisonSociale1 { get; set; }
    }
}
