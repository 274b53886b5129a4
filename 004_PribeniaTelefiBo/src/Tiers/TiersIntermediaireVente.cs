/*
 * Intervenant in the "INVE" role whose constructor calls the base constructor and then sets
 * CodeRole. It carries civilité, name, email, telephone and Compte as plain strings; these are
 * separate from the list-backed contact properties of TiersBase.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    [DataContractAttribute(Namespace = "")]
    public class TiersIntermediaireVente : TiersIntervenant
    {
        public const string CODE_ROLE = "INVE";

        public TiersIntermediaireVente()
            : base()
        {
            this.CodeRole = CODE_ROLE;
        }

        [DataMember]
        public virtual string Civilite { get; set; }
        
        [DataMember]
        public virtual string Nom { get; set; }

        [DataMember]
        public virtual string Prenom { get; set; }

        [DataMember]
        public virtual string Email { get; set; }

        [DataMember]
        public virtual string Telephone { get; set; }

        [DataMember]
        public virtual string Compte { get; set; }
    }
}
