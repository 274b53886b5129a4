/*
 * Records one document deposit: its identifier, tarification id, tiers code and provenance, plus
 * the creation login and date and the deposit login. Every property is virtual, so subclasses or
 * proxies can override them.
 */
using System;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [DataContract]
    public class HistoriqueDepotDocument
    {
        [DataMember]
        public virtual string Identifiant { get; set; }

        [DataMember]
        public virtual long IdTarification { get; set; }

        [DataMember]
        public virtual string CodeLoginCreation { get; set; }

        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        [DataMember]
        public virtual string CodeTiers { get; set; }

        [DataMember]
        public virtual string CodeLoginDepot { get; set; }

        [DataMember]
        public virtual string Provenance { get; set; }
    }
}
