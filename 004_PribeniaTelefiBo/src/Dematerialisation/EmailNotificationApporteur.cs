/*
 * Defines the serializable record of a broker notification email for one tarification: subject,
 * body, header, footer, sender, recipients and expected documents. It also defines a small error
 * holder that pairs a message with an optional exception.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
	[DataContract]
	public class EmailNotificationApporteur
	{
		[DataMember]
		public virtual long Id { get; set; }

		[DataMember]
		public virtual long IdTarification { get; set; }

		[DataMember]
		public virtual string Objet { get; set; }

		[DataMember]
		public virtual string Body { get; set; }

		[DataMember]
		public virtual string EnteteMail { get; set; }

		[DataMember]
		public virtual string PiedMail { get; set; }

		[DataMember]
		public DateTime DateCreation { get; set; }

		[DataMember]
		public virtual string Utilisateur { get; set; }

		[DataMember]
		public virtual string Destinataires { get; set; }

		[DataMember]
		public virtual string DestinatairesCopie { get; set; }

		[DataMember]
		public virtual string Expediteur { get; set; }

		/// <summary>
		/// NombrePiecesAttendues is set separately, and nothing here keeps it equal to this array's
		/// length.
		/// </summary>
		[DataMember]
		public NotificationApporteurPieceAttendue[] PiecesAttendues { get; set; }

		[DataMember]
		public int NombrePiecesAttendues { get; set; }
	}


	public class ErreurEmailNotification
	{
		public string MessageErreur { get; set; }
		public Exception InnerException { get; set; }

		/// <summary>
		/// The empty constructor leaves both properties null. The other sets only the message.
		/// </summary>
		public ErreurEmailNotification() { }

		public ErreurEmailNotification(string messageErreur)
		{
			this.MessageErreur = messageErreur;
		}
	}
}
