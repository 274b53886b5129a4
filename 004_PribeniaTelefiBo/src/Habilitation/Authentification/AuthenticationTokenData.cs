using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation.Authentification
{
	/// <summary>
	/// Classe représentant le contenu d'un jetton d'authentification
	/// </summary>
	[DataContract]
	public class AuthenticationTokenData
	{
		/// <summary>
		/// Date de création
		/// </summary>
		[DataMember]
		public virtual DateTime DateCreation { get; set; }

		/// <summary>
		/// Date de modification
		/// </summary>
		[DataMember]
		public virtual DateTime? DateModification { get; set; }

		/// <summary>
		/// Emetteur
		/// </summary>
		[DataMember]
		public virtual AuthentificationTokenEmetteur Emetteur { get; set; }

		/// <summary>
		/// Expiration
		/// </summary>
		[DataMember]
		public virtual DateTime? Expiration { get; set; }

		/// <summary>
		/// Identifiant auto-incrémenté
		/// </summary>
		[DataMember]
		public virtual Int32 Id { get; set; }

		/// <summary>
		/// Date d'émission
		/// </summary>
		[DataMember]
		public virtual DateTime Emission { get; set; }

		/// <summary>
		/// Identifiant utilisateur
		/// </summary>
		[DataMember]
		public virtual string Login { get; set; }

		/// <summary>
		/// Login de l'utilisateur ayant créé la ligne en base de données.
		/// </summary>
		[DataMember]
		public virtual string LoginCreation { get; set; }

		/// <summary>
		/// Login de l'utilisateur ayant modifié la ligne en base de données.
		/// </summary>
		[DataMember]
		public virtual string LoginModification { get; set; }

		/// <summary>
		/// Identifiant de tarification dans le jeton
		/// </summary>
		[DataMember]
		public virtual long? TarificationId { get; set; }

		/// <summary>
		/// Données chiffrées contenues dans le jeton
		/// </summary>
		[DataMember]
		public virtual string Token { get; set; }

		/// <summary>
		/// Retourne le nombre de tentatives restantes
		/// </summary>
		/// <remarks>
		/// Cette propriété est non persistée en base de données, elle est uniquement 
		/// utilisée pour l'affichage.
		/// </remarks>
		[DataMember]
		public int? NombreTentativesRestantes { get; set; }

		/// <summary>
		/// Utilisation du jeton
		/// </summary>
		[DataMember]
		public virtual AuthentificationTokenUsage Usage { get; set; }
	}
}
