/*
 * Serialized regroupement with a code, a label, rights and an optional TauxToleranceVR.
 * Concession.GroupeGrre exposes the first one in its list.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using Pribenia.Telefi.Bo.Habilitation;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class Regroupement
    {
        [DataMember]
        public virtual string Code { get; set; }

        [DataMember]
        public virtual string Libelle { get; set; }

        /// <summary>
        /// Serialized as ListDroits: the getter passes the IList through ConvertToList, and the
        /// setter stores the incoming List as is.
        /// </summary>
        [DataMember(Name = "ListDroits")]
        public virtual List<DroitRegroupement> _NotUse_ListDroits
        {
            get => this.ListDroits.ConvertToList();
            set => this.ListDroits = value;
        }

        public virtual IList<DroitRegroupement> ListDroits { get; set; }

        [DataMember]
        public double? TauxToleranceVR { get; set; }

        public override string ToString()
        {
            return this.Code + " " + this.Libelle;
        }
    }
}
