/*
 * Serializable code-and-label pair, and IsReference lets one instance be shared across a
 * serialized graph.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
	[DataContract(IsReference = true, Namespace = "")]
	public class FamillePrestation
	{
		[DataMember]
		public virtual string Code { get; set; }

		[DataMember]
		public virtual string Libelle { get; set; }
    }
}
