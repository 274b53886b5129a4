using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Editique
{
	/// <summary>
	/// BO pour le destinateire d'un devis PFP
	/// </summary>
	[DataContract(Namespace = "")]
	public class DestinataireDevisPFP
	{
		/// <summary>
		/// Le numéro de fax du destinaire.
		/// </summary>
		[DataMember]
		public virtual string NumeroFax { get; set; }

		/// <summary>
		/// Le destinatire souhaite-t-il recevoir un devis PFP par fax.
		/// </summary>
		[DataMember]
		public virtual bool EnvoyerFax { get; set; }

		/// <summary>
		/// L'adresse e-mail du destinataire.
		/// </summary>
		[DataMember]
		public virtual string Email { get; set; }

		/// <summary>
		/// Le destinaire souhaite-il recevoir un devis PFP par mail.
		/// </summary>
		[DataMember]
		public virtual bool EnvoyerMail { get; set; }

		/// <summary>
		/// L'imprimante du destinataire.
		/// </summary>
		[DataMember]
		public virtual string Imprimante { get; set; }

		/// <summary>
		/// Les devisPFP de acquièreur ou de l'établissement doivent êtres directement
		/// envoyés à l'imprimante du destinataire.
		/// </summary>
		[DataMember]
		public virtual bool EnvoyerSurImprimante { get; set; }

		/// <summary>
		/// Le code du destinataire (concession, banque, etc.)
		/// </summary>
		[DataMember]
		public virtual string Destinataire { get; set; }

		/// <summary>
		/// La personne chargée du traitement du dossier.
		/// </summary>
		[DataMember]
		public virtual string ALAttentionDe { get; set; }

		/// <summary>
		/// Une note sur l'envoi d'un document à ce destinataire.
		/// </summary>
		[DataMember]
		public virtual string Commentaire { get; set; }
	}
}
