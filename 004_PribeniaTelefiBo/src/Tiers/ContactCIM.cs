using Pribenia.Telefi.Bo.Tiers.CIM;
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Contact data exchanged with Telefi CIM; IsReference keeps object identity when the same
    /// instance appears twice in a graph.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class ContactCIM
    {
        /// <summary>
        /// Code anteriorite du contact
        /// </summary>
        [DataMember]
        public virtual int IdTiersAnteriorite { get; set; }
        /// <summary>
        /// Action à réaliser
        /// </summary>
        [DataMember]
        public ContactCimAction Action { get; set; }
        /// <summary>
        /// Si Vrai le contact est un particulier
        /// </summary>
        [DataMember]
        public bool EstParticulier { get; set; }
        /// <summary>
        /// Nom du contact
        /// Obligatoire pour Particulier
        /// </summary>
        [DataMember]
        public virtual string Nom { get; set; }
        /// <summary>
        /// Obligatoire pour Particulier
        /// </summary>
        [DataMember]
        public virtual string Prenom { get; set; }
        /// <summary>
        /// Landline number, kept as given with no formatting applied here.
        /// </summary>
        [DataMember]
        public virtual string NumTelephoneFixe { get; set; }
        /// <summary>
        /// Mobile number, kept as given with no formatting applied here.
        /// </summary>
        [DataMember]
        public virtual string NumTelephonePortable { get; set; }
        /// <summary>
        /// Adresse email du contact
        /// </summary>
        [DataMember]
        public virtual string AdresseEmail { get; set; }
        /// <summary>
        /// 9 caracteres uniquements (pas d'espace)
        /// </summary>
        [DataMember]
        public string CodeSIREN { get; set; }

        /// <summary>
        /// Date de naissance du client
        /// format : yy-mm-dd
        /// </summary>
        [DataMember]
        public virtual Nullable<DateTime> DateNaissance { get; set; }
        /// <summary>
        /// Birth town as free text, alongside CodePaysNaissance.
        /// </summary>
        [DataMember]
        public virtual string CommuneNaissance { get; set; }
        /// <summary>
        /// Code pays au format 3 caractère alpha
        /// </summary>
        [DataMember]
        public virtual string CodePaysNaissance { get; set; }
        /// <summary>
        /// Street number, kept apart from Adresse1 so it can be sent as its own field.
        /// </summary>
        [DataMember]
        public virtual string NumeroRue { get; set; }
        /// <summary>
        /// Adresse
        /// </summary>
        [DataMember(Name = "Adresse")]
        public virtual string Adresse1 { get; set; }
        /// <summary>
        /// Adresse2
        /// </summary>
        [DataMember]
        public virtual string Adresse2 { get; set; }
        /// <summary>
        /// Code postal
        /// </summary>
        [DataMember]
        public virtual string CodePostal { get; set; }
        /// <summary>
        /// Libelle de la commune correspondant au CodePostal
        /// </summary>
        [DataMember]
        public virtual string LibelleCommune { get; set; }

        /// <summary>
        /// Identifiant de l'affaire CIM associée au client (Besoin d'Envoi dans Telefi CIM)
        /// </summary>
        [DataMember]
        public long IdProjet { get; set; }
        /// <summary>
        /// Statut de l'affaire CIM associée au client
        /// </summary>
        [DataMember]
        public string StatutAffaire { get; set; }

        /// <summary>
        /// Agence associée à l'apporteur
        /// </summary>
        [DataMember]
        public string LibelleAgence { get; set; }

        /// <summary>
        /// Raison sociale de l'agence sg de l'apporteur
        /// </summary>
        [DataMember]
        public string RaisonSocialeAgence { get; set; }

        /// <summary>
        /// Site description
        /// </summary>
        [DataMember]
        public string SiteDescription { get; set; }

        /// <summary>
        /// Login de l'apporteur
        /// </summary>
        [DataMember]
        public string GestionnaireLogin { get; set; }

        /// <summary>
        /// Nom du conseiller SG
        /// </summary>
        [DataMember]
        public string ConseillerSgNom { get; set; }
        /// <summary>
        /// Prénom du ConseillerSg
        /// </summary>
        [DataMember]
        public string ConseillerSgPrenom { get; set; }
        /// <summary>
        /// Compte du conseillerSg
        /// </summary>
        [DataMember]
        public string ConseillerSgCompte { get; set; }
        /// <summary>
        /// Addresse email du conseillerSg
        /// </summary>
        [DataMember]
        public virtual string ConseillerSgAdresseEmail { get; set; }
        /// <summary>
        /// Téléphone du portable du conseillerSg
        /// </summary>
        [DataMember]
        public virtual string ConseillerSgTelephone { get; set; }
    }
}
