using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.Tarification;

namespace Pribenia.Telefi.Bo.Habilitation.Authentification
{
	/// <summary>
	/// Classe représentant le contexte du jeton d'authentification
	/// à destination du client.
	/// </summary>
	[DataContract]
	public class AuthentificationTokenContexte
	{
		/// <summary>
		/// Tarif du jeton
		/// </summary>
		[DataMember]
		public Tarif Tarif { get; set; }

		/// <summary>
		/// Utilisateur du jeton
		/// </summary>
		[DataMember]
		public Utilisateur Utilisateur { get; set; }
	}
}
