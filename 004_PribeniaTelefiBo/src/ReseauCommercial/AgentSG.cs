/*
 * Copies a directory Personne into a serialized agent record and builds the nested AgenceSG from
 * the same entry.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using Pribenia.Tortetec.AnnuaireSG;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class AgentSG
    {
        /// <summary>
        /// personne must not be null, because every field is read from it. DataContractSerializer
        /// does not run constructors, so deserialized instances get their values only from the
        /// data.
        /// </summary>
        public AgentSG(Personne personne)
        {
            // LibelleAgenceSG is filled from personne.Ville, the same value as Ville, and CodeEKIP
            // starts as an empty string rather than null.
            this.Agence = new AgenceSG()
            {
                CodeAgenceSG = personne.CodeAgence,
                CodeEKIP = string.Empty,
                DR = personne.DR,
                LibelleAgenceSG = personne.Ville,
                Ville = personne.Ville,
                SiteDesciption = personne.SiteDescription
            };

            this.Compte = personne.Compte;
            this.Mail = personne.Mail;
            this.Matricule = personne.Matricule;
            this.Nom = personne.Nom;
            this.Prenom = personne.Prenom;
            this.Sigle = personne.Sigle;
            this.Telephone = personne.Telephone;
            this.Titre = personne.Titre;
            this.Ville = personne.Ville;
        }

        [DataMember]
        public virtual string Compte { get; set; }

        [DataMember]
        public virtual string Nom { get; set; }

        [DataMember]
        public virtual string Prenom { get; set; }

        [DataMember]
        public virtual string Matricule { get; set; }

        [DataMember]
        public virtual string Sigle { get; set; }

        [DataMember]
        public virtual string Titre { get; set; }

        [DataMember]
        public virtual AgenceSG Agence { get; set; }

        [DataMember]
        public virtual string Mail { get; set; }

        [DataMember]
        public virtual string Telephone { get; set; }

        [DataMember]
        public virtual string Ville { get; set; }
    }
}
