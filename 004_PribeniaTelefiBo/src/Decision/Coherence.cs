/*
 * Data contract carrying three string members, a sequence number, a code and a label, for
 * serialized exchange.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
	[DataContract]
	public class Coherence
	{
		[DataMember]
		public string NumeroSequence { get; set; }

		[DataMember]
		public string CodeCoherence { get; set; }

		[DataMember]
		public string LibelleCoherence { get; set; }
	}
}
