/*
 * Flat serialized export row for a concession: code, first raison sociale, town, telephone, Groupe
 * and UtilisateurTelefi, all plain strings with no logic.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class ConcessionExport
    {
        [DataMember]
        public virtual string CodeConcession { get; set; }

        [DataMember]
        public virtual string RaisonSociale1 { get; set; }

        [DataMember]
        public virtual string Ville { get; set; }

        [DataMember]
        public virtual string NumeroTelephone { get; set; }

        [DataMember]
        public virtual string Groupe { get; set; }

        [DataMember]
        public virtual string UtilisateurTelefi { get; set; }
    }
}
