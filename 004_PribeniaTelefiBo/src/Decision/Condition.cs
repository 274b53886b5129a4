/*
 * Data contract holding one sequence-numbered code and label pair, all three sent as strings.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
	[DataContract]
	public class Condition
	{
		[DataMember]
		public string NumeroSequence { get; set; }

		[DataMember]
		public string CodeCondition { get; set; }

		[DataMember]
		public string LibelleCondition { get; set; }
	}
}
