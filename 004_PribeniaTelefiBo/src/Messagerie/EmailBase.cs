/*
 * Base e-mail model shared by EmailLight and Email. All addresses live in a single Adresses list
 * and all typed key/value metadata in a single Metadatas list. The role properties Destinataires,
 * DestinatairesCopie, DestinatairesCopieCache and Expediteur are filtered views over Adresses.
 * Their setters replace every address of that role, tagging the new ones with a type code and the
 * current Id. The AddOrUpdate overloads and the Get...ValueOrDefault readers all locate entries
 * through GetMetadata. Set Id before adding addresses or metadata, because it is copied into each
 * child's EmailId at the moment of adding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Messagerie
{
    /// <summary>
    /// Modèle de base représentant l'objet Email.
    /// </summary>
    [DataContract]
    [KnownType(typeof(EmailLight))]
    [KnownType(typeof(Email))]
    public abstract class EmailBase
    {
        #region CONSTANTS
        /// <summary>
        /// Statut : A envoyer.
        /// </summary>
        public const int STATUT_A_ENVOYER = 0;

        /// <summary>
        /// Statut : En erreur.
        /// </summary>
        public const int STATUT_EN_ERREUR = 2;

        /// <summary>
        /// Statut : Envoyé.
        /// </summary>
        public const int STATUT_ENVOYE = 1;
        #endregion

        #region CONSTRUCTEUR
        /// <summary>
        /// Both lists start empty here, because the private helpers use Adresses and Metadatas
        /// without null checks.
        /// </summary>
        protected EmailBase()
        {
            Metadatas = new List<EmailMetadata>();
            Adresses = new List<EmailAdresse>();
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Serialization bridge exposed under the wire name "Adresses". DataContractSerializer does
        /// not run constructors, so after deserialization Adresses is null unless this member was
        /// present, which is why the role getters guard against null.
        /// </summary>
        [DataMember(Name = "Adresses")]
        public virtual List<EmailAdresse> _NotUse_Adresses
        {
            get { return Adresses.ConvertToList(); }
            set { Adresses = value; }
        }

        [DataMember(Name = "Metadatas")]
        public virtual List<EmailMetadata> _NotUse_Metadatas
        {
            get { return Metadatas.ConvertToList(); }
            set { Metadatas = value; }
        }

        /// <summary>
        /// One list for every role; the role is told apart by the Type code written by
        /// AddEmailAdresses ("A", "CC", "CCI" or "EXP").
        /// </summary>
        public virtual IList<EmailAdresse> Adresses { get; set; }

        [IgnoreDataMember]
        public virtual List<EmailAdresse> Destinataires
        {
            get
            {
                if (Adresses == null) return new List<EmailAdresse>();

                // Returns a new list sorted by Ordre, so adding to or removing from the result
                // leaves Adresses unchanged; only the elements themselves are shared.
                return Adresses.Where(ea => ea.EstDestinataire()).OrderBy(ea => ea.Ordre).ToList();
            }
            set
            {
                // Replaces rather than appends: all current recipients are removed first, so
                // assigning null or an empty list simply clears them. Requires Adresses to be
                // non-null.
                RemoveEmailAdresses(ea => ea.EstDestinataire());

                AddEmailAdresses("A", value);
            }
        }

        [IgnoreDataMember]
        public virtual List<EmailAdresse> DestinatairesCopie
        {
            get
            {
                if (Adresses == null) return new List<EmailAdresse>();

                return Adresses.Where(ea => ea.EstDestinataireCopie()).OrderBy(ea => ea.Ordre).ToList();
            }
            set
            {
                RemoveEmailAdresses(ea => ea.EstDestinataireCopie());

                AddEmailAdresses("CC", value);
            }
        }

        [IgnoreDataMember]
        public virtual List<EmailAdresse> DestinatairesCopieCache
        {
            get
            {
                if (Adresses == null) return new List<EmailAdresse>();

                return Adresses.Where(ea => ea.EstDestinataireCopieCachee()).OrderBy(ea => ea.Ordre).ToList();
            }
            set
            {
                RemoveEmailAdresses(ea => ea.EstDestinataireCopieCachee());

                AddEmailAdresses("CCI", value);
            }
        }

        [DataMember]
        public virtual string EmailTypeCode { get; set; }

        [DataMember]
        public virtual DateTime? EnvoiDate { get; set; }

        [DataMember]
        public bool EstCorpsHtml { get; set; }

        [IgnoreDataMember]
        public virtual EmailAdresse Expediteur
        {
            get
            {
                EmailAdresse expediteur = null;

                if (Adresses != null)
                {
                    // If several addresses match, the first one in list order wins.
                    expediteur = Adresses.FirstOrDefault(ea => ea.EstExpediteur());
                }

                return expediteur;
            }
            set
            {
                // Every existing sender is removed; assigning null leaves the e-mail with no
                // sender.
                RemoveEmailAdresses(ea => ea.EstExpediteur());

                if (value != null)
                {
                    AddEmailAdresses("EXP", new[] { value });
                }
            }
        }

        [DataMember]
        public virtual DateTime GenerationDate { get; set; }

        [DataMember]
        public virtual string GenerationLogin { get; set; }

        [DataMember]
        public virtual string Id { get; set; }

        [DataMember]
        public virtual long? IdTarif { get; set; }

        public virtual IList<EmailMetadata> Metadatas { get; set; }

        [DataMember]
        public virtual string Objet { get; set; }

        [DataMember]
        public virtual int Statut { get; set; }
        #endregion
        #region METHODS
        /// <summary>
        /// Empty or null keys throw. A null value still keeps the key, with all three slots null.
        /// </summary>
        public EmailMetadata AddOrUpdate(string key, string value)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            // GetOrAddEmailMetadata inserts a new entry into Metadatas when the key was
            // absent.
            EmailMetadata metadata = GetOrAddEmailMetadata(key);

            // Only one typed slot is filled at a time; clearing the other two means a key
            // rewritten from date to text no longer answers date reads.
            metadata.ValueText = value;
            metadata.ValueDate = null;
            metadata.ValueNumeric = null;

            return metadata;
        }

        public EmailMetadata AddOrUpdate(string key, Int32? value)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            EmailMetadata metadata = GetOrAddEmailMetadata(key);

            // Integers are stored as doubles, e.g. 42 becomes 42.0; GetInt32ValueOrDefault
            // converts them back.
            metadata.ValueNumeric = (value.HasValue) ? Convert.ToDouble(value.Value) : (double?)null;
            metadata.ValueDate = null;
            metadata.ValueText = null;

            return metadata;
        }

        public EmailMetadata AddOrUpdate(string key, double? value)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            EmailMetadata metadata = GetOrAddEmailMetadata(key);

            metadata.ValueNumeric = value;
            metadata.ValueDate = null;
            metadata.ValueText = null;

            return metadata;
        }

        public EmailMetadata AddOrUpdate(string key, DateTime? value)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            EmailMetadata metadata = GetOrAddEmailMetadata(key);

            metadata.ValueDate = value;
            metadata.ValueText = null;
            metadata.ValueNumeric = null;

            return metadata;
        }

        public DateTime? GetDateTimeValueOrDefault(string key, DateTime? defaultValue = null)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            EmailMetadata metadata = GetMetadata(key);

            // The default applies only when the key is absent. For example, a key stored as text
            // "x" makes GetDoubleValueOrDefault(key, 5) return null, not 5.
            if (metadata != null)
            {
                return metadata.ValueDate;
            }

            return defaultValue;
        }

        public double? GetDoubleValueOrDefault(string key, double? defaultValue = null)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            EmailMetadata metadata = GetMetadata(key);

            if (metadata != null)
            {
                return metadata.ValueNumeric;
            }

            return defaultValue;
        }

        public int? GetInt32ValueOrDefault(string key, int? defaultValue = null)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            EmailMetadata metadata = GetMetadata(key);

            if (metadata != null)
            {
                // Convert.ToInt32 rounds to the nearest even integer, so 2.5 gives 2 and 3.5 gives
                // 4; values outside the Int32 range throw OverflowException.
                return (metadata.ValueNumeric.HasValue) ? Convert.ToInt32(metadata.ValueNumeric) : (int?)null;
            }

            return defaultValue;
        }

        public string GetTextValueOrDefault(string key, string defaultValue = null)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            EmailMetadata metadata = GetMetadata(key);

            if (metadata != null)
            {
                return metadata.ValueText;
            }

            return defaultValue;
        }

        /// <summary>
        /// Each added address is mutated in place: its Type and EmailId are overwritten. Null
        /// entries are skipped, and new addresses are appended after the existing ones without
        /// changing Ordre.
        /// </summary>
        private void AddEmailAdresses(string type, ICollection<EmailAdresse> emailAdresses)
        {
            if ((emailAdresses == null) || (emailAdresses.Count == 0))
            {
                return;
            }

            foreach (EmailAdresse emailAdresse in emailAdresses)
            {
                if (emailAdresse != null)
                {
                    emailAdresse.Type = type;
                    emailAdresse.EmailId = Id;

                    Adresses.Add(emailAdresse);
                }
            }
        }

        private EmailMetadata GetMetadata(string key)
        {
            // Keys match exactly (ordinal, case-sensitive), and the first entry with that Type
            // wins.
            return Metadatas.FirstOrDefault(m => string.Equals(m.Type, key, StringComparison.Ordinal));
        }

        private EmailMetadata GetOrAddEmailMetadata(string key)
        {
            EmailMetadata metadata = GetMetadata(key);

            if (metadata == null)
            {
                // A new entry gets a fresh GUID string as its Id and the e-mail's current Id as
                // EmailId.
                metadata = new EmailMetadata
                {
                    Id = Guid.NewGuid().ToString(),
                    EmailId = Id,
                    Type = key,
                    ValueDate = null,
                    ValueNumeric = null,
                    ValueText = null,
                };

                Metadatas.Add(metadata);
            }

            return metadata;
        }

        private void RemoveEmailAdresses(Func<EmailAdresse, bool> predicate)
        {
            // The loop runs backwards so RemoveAt never shifts an index not yet visited. Going
            // forward over [A, A, CC] while removing "A" would skip the second A.
            for (int i = (Adresses.Count - 1); i >= 0; i--)
            {
                EmailAdresse emailAdresse = Adresses[i];

                if (predicate(emailAdresse))
                {
                    Adresses.RemoveAt(i);
                }
            }
        }
        #endregion
    }
}
