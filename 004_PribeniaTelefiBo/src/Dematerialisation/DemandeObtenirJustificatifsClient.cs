using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
	/// <summary>
	/// BO pour les demandes justificatifs dématérialisés
	/// </summary>
	[DataContract]
	public class DemandeObtenirJustificatifsClient
	{
		/// <summary>
		/// Identifiant de tarification telefi
		/// </summary>
		[DataMember]
		public long? IdTarification { get; set; }

		/// <summary>
		/// Numéro de l'affaire du côté EKIP
		/// </summary>
		[DataMember]
		public string NumAffaireEkip { get; set; }

		/// <summary>
		/// CleInfoTrace
		/// </summary>
		[DataMember]
		public string CleInfoTrace { get; set; }

		/// <summary>
		/// Login de l'utilisateur
		/// </summary>
		[DataMember]
		public string Login { get; set; }
	}
}
