/*
 * Flat serializable record of a dossier's two numbers, broker and seller contacts, agency, and
 * borrower, co-borrower and guarantor names with a status, all held as ints or strings.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
	/// <summary>
	/// An empty Namespace makes the serialized elements unqualified. The Obsolete mark raises a
	/// compiler warning at every use.
	/// </summary>
	[DataContract(Namespace = "")]
	[System.Obsolete("[REFACTO-DEMAT-LOT2] Cette classe est peut être amenée à disparaitre...")]
	public class DossierJustificatifs
	{
		#region Version 2

		[DataMember]
		public int NumAffaireTelefi { get; set; }
		[DataMember]
		public string NumAffaireEKIP { get; set; }
		[DataMember]
		public string NomApporteur { get; set; }
		[DataMember]
		public string EmailApporteur { get; set; }
		[DataMember]
		public string NomVendeur { get; set; }
		[DataMember]
		public string EmailVendeur { get; set; }
		[DataMember]
		public int IdAgence { get; set; }
		[DataMember]
		public string Emprunteur { get; set; }
		[DataMember]
		public string CoEmprunteur { get; set; }
		[DataMember]
		public string Caution { get; set; }
		[DataMember]
		public string Statut { get; set; }

		#endregion Version 2
	}
}
