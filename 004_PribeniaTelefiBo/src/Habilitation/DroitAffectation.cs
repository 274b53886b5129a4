/*
 * Data carriers that pair a Droit with the concessions, groups and regroupements it is assigned
 * to. Only DroitAffectation is marked as a data contract; the three entry classes have no
 * serialization attributes. Each entry has a nullable Actif flag, so null is a third state
 * alongside true and false.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Bo.Habilitation
{
    [DataContract]
    public class DroitAffectation
    {
        [DataMember]
        public virtual Droit Droit { get; set; }

        [DataMember]
        public virtual List<DroitAffectationConcession> ListConcession { get; set; }

        [DataMember]
        public virtual List<DroitAffectationGroupe> ListGroupe { get; set; }

        [DataMember]
        public virtual List<DroitAffectationRegroupement> ListRegroupement { get; set; }
    }

	public class DroitAffectationGroupe
	{
		public Groupe Groupe { get; set; }
		public bool? Actif { get; set; }
	}

	public class DroitAffectationRegroupement
	{
        public Regroupement Regroupement { get; set; }
		public bool? Actif { get; set; }
	}

	public class DroitAffectationConcession
	{
		public string CodeConcession { get; set; }
		public bool? Actif { get; set; }
	}

}
