/*
 * Plain serialized record of an agency. AgentSG builds one from a Personne, putting the town in
 * both LibelleAgenceSG and Ville and leaving CodeEKIP empty.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class AgenceSG
    {
        [DataMember]
        public virtual string CodeAgenceSG { get; set; }

        [DataMember]
        public virtual string LibelleAgenceSG { get; set; }

        [DataMember]
        public virtual string Ville { get; set; }

        [DataMember]
        public virtual string CodeEKIP { get; set; }

        [DataMember]
        public virtual string DR { get; set; }

        [DataMember]
        public string SiteDesciption { get; set; }
    }
}
