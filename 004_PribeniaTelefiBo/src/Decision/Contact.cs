/*
 * Data contract with four string contact fields, each serialized as a member and null when not
 * set.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
	[DataContract]
	public class Contact
	{
		[DataMember]
		public string EmailPersonnel { get; set; }

		[DataMember]
		public string NumTelFaxPersonnel { get; set; }

		[DataMember]
		public string NumTelFixePersonnel { get; set; }

		[DataMember]
		public string NumTelMobilePersonnel { get; set; }
	}
}
