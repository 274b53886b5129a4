using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
	/// <summary>
	/// Définit un objet de transfert de données utilisateur provenant d'ekip.
	/// </summary>
	[DataContract(Namespace = "", IsReference = true)]
	public class UtilisateurEkip
	{
		/// <summary>
		/// Le code utilisateur ekip.
		/// </summary>
		[DataMember]
		public virtual string CodeUtilisateurEkip { get; set; }

		/// <summary>
		///   Le nom de l'utilisateur.
		/// </summary>
		[DataMember]
		public virtual string Nom { get; set; }

		/// <summary>
		/// Le prenom de l'utilisateur.
		/// </summary>
		[DataMember]
		public virtual string Prenom { get; set; }

		/// <summary>
		/// Le code du service d'affectation de l'utilisateur.
		/// </summary>
		[DataMember]
		public virtual string CodeService { get; set; }

		/// <summary>
		/// Indique si l'utilisateur est responsable du service.
		/// </summary>
		[DataMember]
		public virtual string EstResponsableService { get; set; }
	}
}
