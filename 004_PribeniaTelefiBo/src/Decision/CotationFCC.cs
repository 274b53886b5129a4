/*
 * Data contract made only of optional values, two nullable doubles and three nullable dates, each
 * staying null when absent instead of taking a default.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
	[DataContract]
	public class CotationFCC
	{
		[DataMember]
		public double? MontantFichage { get; set; }

		[DataMember]
		public double? NbRefusCheque { get; set; }

		[DataMember]
		public DateTime? DateFinInterditBancaire { get; set; }

		[DataMember]
		public DateTime? DateFinInterditJudiciaire { get; set; }

		[DataMember]
		public DateTime? DateDernierRetraitCarte { get; set; }
	}
}
