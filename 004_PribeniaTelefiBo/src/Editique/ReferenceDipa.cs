using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Editique
{
	/// <summary>
	/// Classe - Référence Dipa.
	/// </summary>
	[DataContract(Namespace = "")]
	public class ReferenceDipa
	{
		#region Properties

		/// <summary>
		/// Code du type de l'objet (rct,docproduitfinancier,...).
		/// </summary>
		[DataMember]
		public virtual string CodeTypeObjet { get; set; }

		/// <summary>
		/// Nom de l'objet selon l'editique (à la place de TEC_4).
		/// </summary>
		[DataMember]
		public virtual string LibelleObjet { get; set; }

		/// <summary>
		/// Code editique à concaténer lors de la récupération dans DIPA.
		/// </summary>
		[DataMember]
		public virtual string CodeEditique { get; set; }

		/// <summary>
		/// Code externe en faisant le lien avec l'editique	(à la place de TEC_5).
		/// </summary>
		[DataMember]
		public virtual string CodeReferenceExterne { get; set; }

		/// <summary>
		/// Référence dans DIPA (à la place du TEC_2).
		/// </summary>
		[DataMember]
		public virtual string RefDipa { get; set; }

		/// <summary>
		/// Ordre de classement des objets pour l'affichage.
		/// </summary>
		[DataMember]
		public virtual string OrdreClassement { get; set; }

		#endregion Properties
	}
}
