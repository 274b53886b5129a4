using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
	/// <summary>
	/// BO pour les demandes de cloture d'espaces de stockage (en vue d'une demande de cloture telefi)
	/// </summary>
	[DataContract]
	public class DemandeClotureEspaceDepotClient
	{
		/// <summary>
		/// CleInfoTrace
		/// </summary>
		[DataMember]
		public string CleInfoTrace { get; set; }

		/// <summary>
		/// Utilisateur
		/// </summary>
		[DataMember]
		public string Utilisateur { get; set; }

		/// <summary>
		/// Identifiant de la tarification telefi qui est demandée pour cloture.
		/// </summary>
		[DataMember]
		public long IdTarificationTelefi { get; set; }
	}
}
