/*
 * Abstract base shared by the tiers kinds: addresses, banks, history per role, reference codes,
 * contact data and identifiers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public abstract class TiersPRIBENIA
    {
        /// <summary>
        /// The lists may be null because nothing here initializes them.
        /// </summary>
        [DataMember]
        public List<Adresse> Adresses { get; set; }

        /// <summary>
        /// There is one DonneesAnteriorite for each role the tiers can take, and each is set
        /// independently.
        /// </summary>
        [DataMember]
        public DonneesAnteriorite AnterioriteCaution { get; set; }

        [DataMember]
        public DonneesAnteriorite AnterioriteClient { get; set; }

        [DataMember]
        public DonneesAnteriorite AnterioriteCoEmprunteur { get; set; }

        [DataMember]
        public List<Banque> Banques { get; set; }
        
        /// <summary>
        /// Currency, language and nationality are free string codes with no validation here.
        /// </summary>
        [DataMember]
        public string CodeDevise { get; set; }
        
        [DataMember]
        public string CodeLangue { get; set; }
        
        [DataMember]
        public string CodeNationalite { get; set; }
        
        [DataMember]
        public string CodeProvenance { get; set; }

        [DataMember]
        public string CodeSocieteCreation { get; set; }
        
        [DataMember]
        public string CodeSousTypePersonne { get; set; }
        
        /// <summary>
        /// The type and subtype codes are plain strings, and nothing here checks that they match
        /// the concrete subclass.
        /// </summary>
        [DataMember]
        public string CodeTypePersonne { get; set; }

        [DataMember]
        public string CodiceFiscaleItalien { get; set; }
        
        [DataMember]
        public string Commentaire { get; set; }

        [DataMember]
        public Contact DonneesContact { get; set; }

        /// <summary>
        /// Two identifiers of different types, int? and string, held independently.
        /// </summary>
        [DataMember]
        public int? IdentifiantTiersAnteriorite { get; set; }

        [DataMember]
        public string IdentifiantTiersEkip { get; set; }
    }
}
