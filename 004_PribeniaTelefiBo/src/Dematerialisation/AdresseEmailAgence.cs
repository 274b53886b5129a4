using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
	/// <summary>
	/// Entité contenant l'adresse mail à laquelle les centres de traitement
	/// autorisés pour une agence de rattachement donnée doivent être notifiés.
	/// </summary>
	[DataContract]
	[Obsolete("[REFACTO-DEMAT-LOT2] Cette classe est peut être amenée à disparaitre...",false)]
	public class AdresseEmailAgence
	{
		/// <summary>
		/// Code de l'agence.
		/// </summary>
		[DataMember]
		public string  CodeAgence { get; set; }

		/// <summary>
		/// Address to which the processing centres authorised for the agency in CodeAgence are
		/// notified.
		/// </summary>
		[DataMember]
		public string  AdresseEmail { get; set; }
	}
}
