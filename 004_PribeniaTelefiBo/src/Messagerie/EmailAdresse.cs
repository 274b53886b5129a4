/*
 * Describes one address attached to an email, with a role code, an optional display name and an
 * order. Every static Construit* factory goes through one private builder, which requires an
 * address, stamps a new GUID Id and sets the role code. The Est* predicates read the role back by
 * comparing Type with the same literal codes. EmailId is not set by the factories and is left to
 * the caller.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Messagerie
{
    [DataContract]
    public class EmailAdresse
    {
        [DataMember]
        public virtual string Adresse { get; set; }

        [IgnoreDataMember]
        public virtual bool ANomAffiche => !string.IsNullOrEmpty(this.NomAffiche);

        /// <summary>
        /// These are the role codes stored in Type. The factories and predicates use matching
        /// string literals rather than these constants, so a code must be changed in both places.
        /// </summary>
        public const string TYPE_DESTINATAIRE = "A";

        public const string TYPE_DESTINATAIRE_COPIE = "CC";

        public const string TYPE_DESTINATAIRE_COPIE_CACHEE = "CCI";

        public const string TYPE_EXPEDITEUR = "EXP";

        [DataMember]
        public virtual string EmailId { get; set; }

        [DataMember]
        public virtual string Id { get; set; }

        [DataMember]
        public virtual string NomAffiche { get; set; }

        [DataMember]
        public virtual int Ordre { get; set; }

        [DataMember]
        public virtual string Type { get; set; }

        public static EmailAdresse ConstruitDestinataire(int ordre, string adresse, string nom = null)
        {
            return EmailAdresse.ConstruitEmailAdresse(ordre, "A", adresse, nom);
        }

        public static EmailAdresse ConstruitDestinataireEnCopie(int ordre, string adresse, string nom = null)
        {
            return EmailAdresse.ConstruitEmailAdresse(ordre, "CC", adresse, nom);
        }

        public static EmailAdresse ConstruitDestinataireEnCopieCache(int ordre, string adresse, string nom = null)
        {
            return EmailAdresse.ConstruitEmailAdresse(ordre, "CCI", adresse, nom);
        }

        /// <summary>
        /// The sender is always built with order 1.
        /// </summary>
        public static EmailAdresse ConstruitExpediteur(string adresse, string nom = null)
        {
            return EmailAdresse.ConstruitEmailAdresse(1, "EXP", adresse, nom);
        }

        /// <summary>
        /// Throws ArgumentNullException for a null address, but an empty address is accepted. Each
        /// call gets a distinct Id from a new GUID.
        /// </summary>
        private static EmailAdresse ConstruitEmailAdresse(int ordre, string type, string adresse, string nom = null)
        {
            if (adresse == null)
            {
                throw new ArgumentNullException("adresse");
            }
            EmailAdresse emailAdresse = new EmailAdresse
            {
                Id = Guid.NewGuid().ToString(),
                Adresse = adresse,
                NomAffiche = null,
                Ordre = ordre,
                Type = type
            };
            // An empty name is kept as null, so ANomAffiche is false for both a null and an empty
            // name.
            if (!string.IsNullOrEmpty(nom))
            {
                emailAdresse.NomAffiche = nom;
            }
            return emailAdresse;
        }

        /// <summary>
        /// string.Equals is ordinal and case-sensitive, so a Type of "a" matches none of the
        /// predicates.
        /// </summary>
        public virtual bool EstDestinataire()
        {
            return string.Equals(this.Type, "A");
        }

        public virtual bool EstDestinataireCopie()
        {
            return string.Equals(this.Type, "CC");
        }

        public virtual bool EstDestinataireCopieCachee()
        {
            return string.Equals(this.Type, "CCI");
        }

        public virtual bool EstExpediteur()
        {
            return string.Equals(this.Type, "EXP");
        }
    }
}
