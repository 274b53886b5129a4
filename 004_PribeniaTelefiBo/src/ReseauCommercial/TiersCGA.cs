using System;
using Pribenia.Telefi.Bo.Tiers;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    /// <summary>
    /// KnownType lets Concession and Fournisseur instances be serialized where a TiersCGA is
    /// declared.
    /// </summary>
    [DataContract(Namespace = "")]
    [KnownType(typeof(Concession))]
    [KnownType(typeof(Fournisseur))]
    public class TiersCGA
    {
        private string codConcession;

        /// <summary>
        /// Code de la concession.
        /// </summary>
        [DataMember]
        public virtual string CodeConcession
        {
            get
            {
                return codConcession;
            }

            set
            {
                // The code is stored in upper case (invariant culture), so lookups by code do not
                // depend on the case given. Null is kept as null.
                if (value != null)
                {
                    codConcession = value.ToUpperInvariant();
                }
                else
                {
                    codConcession = value;
                }
            }
        }

        /// <summary>
        /// Qualite de l'apporteur
        /// </summary>
        [DataMember]
        public virtual string CodeQualite { get; set; }

        /// <summary>
        /// Code type de personne
        /// </summary>
        [DataMember]
        public virtual string CodeTypePersonne { get; set; }

        /// <summary>
        /// Coordonnées.
        /// </summary>
        [DataMember]
        public virtual AdresseConcession Coordonnees { get; set; }

        /// <summary>
        /// Email
        /// </summary>
        [DataMember]
        public virtual string Email { get; set; }

        /// <summary>
        /// Numéro de fax.
        /// </summary>
        [DataMember]
        public virtual string NumeroFax { get; set; }

        /// <summary>
        /// Telephone
        /// </summary>
        [DataMember]
        public virtual string NumeroTelephone { get; set; }

        /// <summary>
        /// Raison sociale
        /// </summary>
        [DataMember]
        public virtual string RaisonSociale1 { get; set; }

        /// <summary>
        /// Siret1.
        /// </summary>
        [DataMember]
        public virtual string Siret1 { get; set; }

        /// <summary>
        /// Siret2.
        /// </summary>
        [DataMember]
        public virtual string Siret2 { get; set; }

        /// <summary>
        /// Siret3.
        /// </summary>
        [DataMember]
        public virtual string Siret3 { get; set; }

        /// <summary>
        /// Siret4.
        /// </summary>
        [DataMember]
        public virtual string Siret4 { get; set; }
    }
}
