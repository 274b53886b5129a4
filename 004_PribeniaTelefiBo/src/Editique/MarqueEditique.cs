using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Editique
{
	/// <summary>
	/// BO pour les marques d'un apporteur Edit
	/// </summary>
	[DataContract(Namespace = "")]
	public class MarqueEditique
	{
		/// <summary>
		/// Clé primaire
		/// </summary>
		public virtual TripleIdComponent Id { get; set; }

		/// <summary>
		/// La société.
		/// </summary>
		[DataMember]
		public virtual string SOCIETE { get; set; }
		/// <summary>
		/// Le marché.
		/// </summary>
		[DataMember]
		public virtual string MARCHE { get; set; }
		/// <summary>
		/// Le reseau.
		/// </summary>
		[DataMember]
		public virtual string RESEAU { get; set; }
		/// <summary>
		/// Le type de client.
		/// </summary>
		[DataMember]
		public virtual string TYPECLIENT { get; set; }
		/// <summary>
		/// L'usage du bien.
		/// </summary>
		[DataMember]
		public virtual string USAGEBIEN { get; set; }
		/// <summary>
		/// Le code offre de la marque.
		/// </summary>
		[DataMember]
		public virtual string CODEMARQUEOFFRE { get; set; }
		/// <summary>
		/// Le libelle offre de la marque.
		/// </summary>
		[DataMember]
		public virtual string LIBELLEMARQUEOFFRE { get; set; }
		/// <summary>
		/// Le code du courrier.
		/// </summary>
		[DataMember]
		public virtual string CODEMARQUECOURRIER { get; set; }
		/// <summary>
		/// Le libelle du courrier.
		/// </summary>
		[DataMember]
		public virtual string LIBELLEMARQUECOURRIER { get; set; }
	}
}
