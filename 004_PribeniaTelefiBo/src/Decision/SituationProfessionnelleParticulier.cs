/*
 * Professional situation of a private person: contract, profession and sector codes with their
 * labels, employment dates, employer and a salaried flag.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class SituationProfessionnelleParticulier
    {
        /// <summary>
        /// Each code has a matching Libelle property, but the two are set separately and nothing
        /// here checks that they agree.
        /// </summary>
        [DataMember]
        public string CodeContrat { get; set; }

        [DataMember]
        public string CodeProfession { get; set; }

        [DataMember]
        public string CodeSecteurActivite { get; set; }
        
        /// <summary>
        /// Information sur la profession.
        /// </summary>
        [DataMember]
        public string CommentaireDetailProfession { get; set; }
        
        [DataMember]
        public DateTime? DateDebutEmploi { get; set; }
        
        /// <summary>
        /// Nullable like DateDebutEmploi, and no check here puts the two dates in order.
        /// </summary>
        [DataMember]
        public DateTime? DateFinEmploi { get; set; }
        
        /// <summary>
        /// May be null, and its address fields are separate from the tiers' own Adresses.
        /// </summary>
        [DataMember]
        public Employeur EmployeurPrincipal { get; set; }
        
        /// <summary>
        /// Nullable, so an unknown answer stays distinct from false.
        /// </summary>
        [DataMember]
        public bool? IsSalarie { get; set; }
        
        /// <summary>
        /// Libellé du contrat
        /// </summary>
        [DataMember]
        public string LibelleContrat { get; set; }
        
        /// <summary>
        /// Libellé profession
        /// </summary>
        [DataMember]
        public string LibelleProfession { get; set; }
        
        /// <summary>
        ///  Libellé secteur d'activité
        /// </summary>
        [DataMember]
        public string LibelleSecteur { get; set; }
  
    }    
}
