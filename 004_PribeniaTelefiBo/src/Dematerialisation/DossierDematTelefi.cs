/*
 * Bundles what one dematerialised dossier needs to travel through a DataContractSerializer:
 * possible actions, archive rejection reasons, broker and client notification emails, discussion
 * notes, document categories and the wrapped tarification.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Messagerie;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [DataContract]
    public class DossierDematTelefi
    {
        [DataMember]
        public ActionsPossibles ActionsPossibles { get; set; }

        /// <summary>
        /// No list has an initializer, so each one stays null until it is assigned and callers must
        /// allow for that.
        /// </summary>
        [DataMember]
        public List<string> ArchivageMotifsRejet { get; set; }

        [DataMember]
        public List<EmailNotificationApporteur> EmailsNotificationApporteur { get; set; }

        [DataMember]
        public List<Note> FilDeDiscussion { get; set; }

        [DataMember]
        public List<GestionDocCategorie> GestionDocCategories { get; set; }

        [DataMember]
        public Email NotificationClientEmailRelancePrevisualise { get; set; }

        [DataMember]
        public List<EmailLight> NotificationClientEmails { get; set; }

        [DataMember]
        public TarifBOWrapper TarifBOWrapper { get; set; }
    }
}
