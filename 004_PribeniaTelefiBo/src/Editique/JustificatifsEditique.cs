using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Editique
{
	/// <summary>
	/// BO pour les justificatifs Editique
	/// </summary>
	[DataContract(Namespace = "")]
	public class JustificatifsEditique
	{
		/// <summary>
		/// Code du Justificatif.
		/// </summary>
		[DataMember]
		public virtual long CodeJustificatif { get; set; }

		/// <summary>
		/// Nom du numero du Justificatif.
		/// </summary>
		[DataMember]
		public virtual string NumJustificatif { get; set; }

		/// <summary>
		/// Nom du Justificatif.
		/// </summary>
		[DataMember]
		public virtual string LibelleJustificatif { get; set; }

		/// <summary>
		/// Code depuis le Front Office
		/// </summary>
		[DataMember]
		public virtual string CodeTypeTiers { get; set; }

		/// <summary>
		/// Code depuis le Front Office
		/// </summary>
		[DataMember]
		public virtual string CodeRoleTiers { get; set; }

		/// <summary>
		/// Code depuis le Front Office
		/// </summary>
		[DataMember]
		public virtual string CodeProduitFinancier { get; set; }

		/// <summary>
		/// Code depuis le Front Office
		/// </summary>
		[DataMember]
		public virtual string CodeCategorieAffaire { get; set; }

		/// <summary>
		/// Code depuis le Front Office
		/// </summary>
		[DataMember]
		public virtual string CodeNatureBien { get; set; }

		/// <summary>
		/// Code depuis le Front Office
		/// </summary>
		[DataMember]
		public virtual bool? IsOccasion { get; set; }

		/// <summary>
		/// Tarification isPrecocher Serrure.
		/// </summary>
		[DataMember]
		public virtual bool IsPrecocher { get; set; }

		/// <summary>
		/// Tarification isSaisieLibre Serrure.
		/// </summary>
		[DataMember]
		public virtual bool IsSaisieLibre { get; set; }

		/// <summary>
		/// Code pays résidence fiscale
		/// </summary>
		[DataMember]
		public virtual string CodePaysResidenceFiscale { get; set; }
	}
}
