using System;
using System.Runtime.Serialization;

// ReSharper disable InconsistentNaming

namespace Pribenia.Telefi.Bo.Editique
{
	/// <summary>
	/// Banque de recopie.
	/// </summary>
	[DataContract(Namespace = "")]
	public class ComplementBanque
	{
		#region Properties

		/// <summary>
		/// Code de la banque.
		/// </summary>
		[DataMember]
		public virtual string CODEBANQUE { get; set; }

		/// <summary>
		/// Code du guichet.
		/// </summary>
		[DataMember]
		public virtual string CODEGUICHET { get; set; }

		/// <summary>
		/// Libellé de la banque.
		/// </summary>
		[DataMember]
		public virtual string LIBELLEBANQUE { get; set; }

		/// <summary>
		/// Libellé du guichet.
		/// </summary>
		[DataMember]
		public virtual string LIBELLEGUICHET { get; set; }

		/// <summary>
		/// Numéro de rue du guichet.
		/// </summary>
		[DataMember]
		public virtual string NUMERORUE { get; set; }

		/// <summary>
		/// Adresse du guichet.
		/// </summary>
		[DataMember]
		public virtual string ADRESSE1 { get; set; }

		/// <summary>
		/// Adresse du guichet.
		/// </summary>
		[DataMember]
		public virtual string ADRESSE2 { get; set; }

		/// <summary>
		/// Adresse du guichet.
		/// </summary>
		[DataMember]
		public virtual string ADRESSE3 { get; set; }

		/// <summary>
		/// Code postal du guichet.
		/// </summary>
		[DataMember]
		public virtual string CODEPOSTAL { get; set; }

		/// <summary>
		/// Ville du guichet.
		/// </summary>
		[DataMember]
		public virtual string VILLE { get; set; }

		/// <summary>
		/// Pays du guichet.
		/// </summary>
		[DataMember]
		public virtual string CODEPAYS { get; set; }

		/// <summary>
		/// A TRUE si la banque est une CCP (admise au remboursement).
		/// </summary>
		public virtual Boolean isCCP => CODEBANQUE == "20041" || CODEBANQUE == "30041";

		#endregion Properties
	}
}
