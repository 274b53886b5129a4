using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Employer of a private customer. Setters on the address and phone fields pass values through
    /// BoHelper.Sanitize before storing them.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class Employeur
    {
        /// <summary>
        /// Database identifier of the employer record.
        /// </summary>
        [DataMember]
        public virtual int IdEmployeur { get; set; }

        /// <summary>
        /// Backing field; it is only written through the setter, so it always holds the sanitized
        /// value.
        /// </summary>
        private string _numeroTelephone;
        /// <summary>
        /// Numéro de téléphone de l'employeur
        /// </summary>
        [DataMember]
        public virtual string NumeroTelephone
        {
            get { return this._numeroTelephone; }
            // Both deserialization and code assignments go through Sanitize, because DataMember is
            // on the property and not on the field.
            set { this._numeroTelephone = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Backing field for the second address line, holding the sanitized value.
        /// </summary>
        private string _adresse2;
        /// <summary>
        /// Adresse 2
        /// </summary>
        [DataMember]
        public virtual string Adresse2
        {
            get { return this._adresse2; }
            set { this._adresse2 = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Postal code, kept as a string so leading zeros survive.
        /// </summary>
        private string _codePostal;
        /// <summary>
        /// Code postal
        /// </summary>
        [DataMember]
        public virtual string CodePostal
        {
            get { return this._codePostal; }
            set { this._codePostal = BoHelper.Sanitize(value); }
        }


        /// <summary>
        /// INSEE code, kept as a string so leading zeros survive.
        /// </summary>
        private string _codeInseeCommune;
        /// <summary>
        /// Code insee de la Commune où est située l'entreprise
        /// </summary>
        [DataMember]
        public virtual string CodeInseeCommune
        {
            get { return  this._codeInseeCommune; }
            set { this._codeInseeCommune = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Code du sous type de tiers du contrat de travail =
        /// EMPOT - Contrat à durée indéterminée
        /// EMTEM - Contrat à durée déterminée
        /// </summary>
        [DataMember]
        public virtual string CodeContrat { get; set; }

        /// <summary>
        /// Street number, kept as a string because it can carry a suffix.
        /// </summary>
        private string _numeroRue;
        /// <summary>
        /// Numéro de rue
        /// </summary>
        [DataMember]
        public virtual string NumeroRue
        {
            get { return this._numeroRue; }
            set { this._numeroRue = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Code du secteur
        /// </summary>
        [DataMember]
        public virtual string CodeSecteur { get; set; }

        /// <summary>
        /// Name of the delivering post office, sanitized on assignment.
        /// </summary>
        private string _libelleBureauDistributeur;
        /// <summary>
        /// Libelle du bureau distributeur
        /// </summary>
        [DataMember]
        public virtual string LibelleBureauDistributeur
        {
            get { return this._libelleBureauDistributeur; }
            set { this._libelleBureauDistributeur = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Code de la profession
        /// (on prend le mapping dans le décodeur pour savoir si le row est valide)
        /// </summary>
        [DataMember]
        public virtual string CodeProfession { get; set; }

        /// <summary>
        /// First address line, sanitized on assignment.
        /// </summary>
        private string _adresse1;
        /// <summary>
        /// Adresse 1
        /// </summary>
        [DataMember]
        public virtual string Adresse1
        {
            get { return this._adresse1; }
            set { this._adresse1 = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Employer company name, sanitized on assignment.
        /// </summary>
        private string _raisonSociale;
        /// <summary>
        /// Nom de la société dans laquelle travail le client
        /// </summary>
        [DataMember]
        public virtual string RaisonSociale
        {
            get { return this._raisonSociale; }
            set { this._raisonSociale = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Date d'entrée dans la société (Date debut de l'emploi)
        /// </summary>
        [DataMember]
        public virtual DateTime? DateDebutEmploi { get; set; }

        /// <summary>
        /// Date de sortie de la société (Date à laquelle l'emploi se termine)
        /// </summary>
        [DataMember]
        public virtual DateTime? DateFinEmploi { get; set; }

        /// <summary>
        /// Town name, sanitized on assignment.
        /// </summary>
        private string _libelleCommune;
        /// <summary>
        /// Libelle de la commune
        /// </summary>
        [DataMember]
        public virtual string LibelleCommune
        {
            get { return this._libelleCommune; }
            set { this._libelleCommune = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Country code of the employer, sanitized on assignment.
        /// </summary>
        private string _codePays;
        /// <summary>
        /// Code Pays
        /// </summary>
        [DataMember]
        public virtual string CodePays
        {
            get { return this._codePays; }
            set { this._codePays = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Profession
        /// </summary>
        [DataMember]
        public virtual string Profession { get; set; }

        /// <summary>
        /// (Navigation) Tiers associé à l'employeur
        /// </summary>
        [DataMember]
        public virtual TiersBase Tiers { get; set; }
    }
}
