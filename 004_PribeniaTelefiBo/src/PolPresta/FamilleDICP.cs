/*
 * Serializable record of five strings: a family code and label, a CodeStatut, and the texts
 * LibelleBesoin and LibelleDetaille.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
	/// <summary>
	/// IsReference keeps one serialized copy per instance, so repeated references come back as one
	/// object.
	/// </summary>
	[DataContract(IsReference = true, Namespace = "")]
	public class FamilleDICP
	{
		[DataMember]
		public virtual string CodeFamille { get; set; }

        [DataMember]
        public virtual string LibelleFamille { get; set; }

        [DataMember]
        public virtual string CodeStatut { get; set; }

        [DataMember]
        public virtual string LibelleBesoin { get; set; }

        [DataMember]
        public virtual string LibelleDetaille { get; set; }
    }
}
