/*
 * Data contract with two nullable doubles and one nullable date, each null when not supplied.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
	[DataContract]
	public class CotationFICP
	{
		[DataMember]
		public double? NbIncidents { get; set; }

		[DataMember]
		public double? NbEtablissements { get; set; }

		[DataMember]
		public DateTime? DateRadiationMesure { get; set; }
	}
}
