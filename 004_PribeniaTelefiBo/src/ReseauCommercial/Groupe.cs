/*
 * Serialized group with a code, a label and a list of rights. The rights are held in an IList and
 * serialized as ListDroits through a List-typed wrapper property. ToString joins the code and
 * label with a space, so code G1 and label Nord give G1 Nord.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using Pribenia.Telefi.Bo.Habilitation;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class Groupe
    {
        [DataMember]
        public virtual string Code { get; set; }

        [DataMember]
        public virtual string Libelle { get; set; }

        [DataMember(Name = "ListDroits")]
        public virtual List<DroitGroupe> _NotUse_ListDroits
        {
            get => this.ListDroits.ConvertToList();
            set => this.ListDroits = value;
        }

        public virtual IList<DroitGroupe> ListDroits { get; set; }

        public override string ToString()
        {
            return this.Code + " " + this.Libelle;
        }
    }
}
