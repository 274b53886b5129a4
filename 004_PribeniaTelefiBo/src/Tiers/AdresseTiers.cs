namespace Pribenia.Telefi.Bo.Tiers
{
    using System;

    using System.Runtime.Serialization;

    /// <summary>
    ///  Représente une classe AdresseTiers.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class AdresseTiers
    {
        /// <summary>
        /// Every text field backed here passes through BoHelper.Sanitize in its setter, so both
        /// assignment and deserialization store the sanitized value.
        /// </summary>
        private string _libelleBureauDistributeur;
        private string _numeroRue;
        private string _adresse1;
        private string _adresse2;
        private string _codeInseeCommune;
        private string _codePostal;
        private string _libelleCommune;
        private string _codePays;
        private string _codePaysResidenceFiscale;
        private string _addresseNormaliseLigne2;
        private string _addresseNormaliseLigne3;
        private string _addresseNormaliseLigne4;
        private string _addresseNormaliseLigne5;
        private string _addresseNormaliseLigne6;


        /// <summary>
        /// Called when [deserializing].
        /// </summary>
        /// <param name="context">The context.</param>
        [OnDeserializing]
        protected static void OnDeserializing(StreamingContext context) { }

        #region Propriétés
        /// <summary>
        /// Gets or sets the libellé bureau distributeur.
        /// </summary>
        /// <value>The libelle bureau distributeur.</value>
        [DataMember]
        public virtual string LibelleBureauDistributeur
        {
            get { return _libelleBureauDistributeur; }
            // Sanitized on every set, including during deserialization; a read may differ from
            // what was assigned.
            set { _libelleBureauDistributeur = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Gets or sets the id adresse.
        /// </summary>
        /// <value>The id adresse.</value>
        [DataMember]
        public virtual Int32 IdAdresse { get; set; }

        /// <summary>
        /// Gets or sets the numero rue.
        /// </summary>
        /// <value>The numero rue.</value>
        [DataMember]
        public virtual System.String NumeroRue
        {
            get { return _numeroRue; }
            // Sanitized on every set, so a read may differ from what was assigned.
            set { _numeroRue = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Gets or sets the adresse.
        /// </summary>
        /// <value>The adresse.</value>
        [DataMember(Name = "Adresse")]
        public virtual System.String Adresse1
        {
            // Serialized under the name "Adresse"; renaming the property keeps the contract only
            // if that Name stays.
            get { return _adresse1; }
            // Sanitized on every set, so a read may differ from what was assigned.
            set { _adresse1 = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Gets or sets the adresse2.
        /// </summary>
        /// <value>The adresse2.</value>
        [DataMember]
        public virtual System.String Adresse2
        {
            get { return _adresse2; }
            // Sanitized on every set, so a read may differ from what was assigned.
            set { _adresse2 = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Gets or sets the code insee commune.
        /// </summary>
        /// <value>The code insee commune.</value>
        [DataMember]
        public virtual System.String CodeInseeCommune
        {
            get { return _codeInseeCommune; }
            // Sanitized on every set, so a read may differ from what was assigned.
            set { _codeInseeCommune = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Gets or sets the code postal.
        /// </summary>
        /// <value>The code postal.</value>
        [DataMember]
        public virtual System.String CodePostal
        {
            get { return _codePostal; }
            // Sanitized on every set, so a read may differ from what was assigned.
            set { _codePostal = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Gets or sets the libelle commune.
        /// </summary>
        /// <value>The libelle commune.</value>
        [DataMember]
        public virtual System.String LibelleCommune
        {
            get { return _libelleCommune; }
            // Sanitized on every set, so a read may differ from what was assigned.
            set { _libelleCommune = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Gets or sets the code pays.
        /// </summary>
        /// <value>The code pays.</value>
        [DataMember]
        public virtual System.String CodePays
        {
            get { return _codePays; }
            // Sanitized on every set, so a read may differ from what was assigned.
            set { _codePays = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Gets or sets the code pays residence fiscale.
        /// </summary>
        /// <value>The code pays residence fiscale.</value>
        [DataMember]
        public virtual System.String CodePaysResidenceFiscale
        {
            get { return _codePaysResidenceFiscale; }
            // Sanitized on every set, so a read may differ from what was assigned.
            set { _codePaysResidenceFiscale = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Gets or sets the numero ordre.
        /// </summary>
        /// <value>The numero ordre.</value>
        [DataMember]
        public virtual System.Int32 NumeroOrdre { get; set; }

        /// <summary>
        /// Gets or sets the addresse normalise ligne2.
        /// </summary>
        /// <value>The addresse normalise ligne2.</value>
        [DataMember]
        public virtual System.String AddresseNormaliseLigne2
        {
            get { return _addresseNormaliseLigne2; }
            // Sanitized on every set, like the other normalized lines 3 to 6.
            set { _addresseNormaliseLigne2 = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Gets or sets the addresse normalise ligne3.
        /// </summary>
        /// <value>The addresse normalise ligne3.</value>
        [DataMember]
        public virtual System.String AddresseNormaliseLigne3
        {
            get { return _addresseNormaliseLigne3; }
            set { _addresseNormaliseLigne3 = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Gets or sets the addresse normalise ligne4.
        /// </summary>
        /// <value>The addresse normalise ligne4.</value>
        [DataMember]
        public virtual System.String AddresseNormaliseLigne4
        {
            get { return _addresseNormaliseLigne4; }
            set { _addresseNormaliseLigne4 = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Gets or sets the addresse normalise ligne5.
        /// </summary>
        /// <value>The addresse normalise ligne5.</value>
        [DataMember]
        public virtual System.String AddresseNormaliseLigne5
        {
            get { return _addresseNormaliseLigne5; }
            set { _addresseNormaliseLigne5 = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Gets or sets the addresse normalise ligne6.
        /// </summary>
        /// <value>The addresse normalise ligne6.</value>
        [DataMember]
        public virtual System.String AddresseNormaliseLigne6
        {
            get { return _addresseNormaliseLigne6; }
            set { _addresseNormaliseLigne6 = BoHelper.Sanitize(value); }
        }

        /// <summary>
        /// Gets or sets the principale.
        /// </summary>
        /// <value>The principale.</value>
        [DataMember]
        public virtual System.Nullable<System.Boolean> Principale { get; set; }

        /// <summary>
        /// Gets or sets the date entree logement.
        /// </summary>
        /// <value>The date entree logement.</value>
        [DataMember]
        public virtual System.Nullable<System.DateTime> DateEntreeLogement { get; set; }

        /// <summary>
        /// Gets or sets the date sortie logement.
        /// </summary>
        /// <value>The date sortie logement.</value>
        [DataMember]
        public virtual System.Nullable<System.DateTime> DateSortieLogement { get; set; }

        /// <summary>
        /// Gets or sets the code proprietaire.
        /// </summary>
        /// <value>The code proprietaire.</value>
        [DataMember]
        public virtual System.String CodeProprietaire { get; set; }

        /// <summary>
        /// Gets or sets the habite adresse indiquee.
        /// </summary>
        /// <value>The habite adresse indiquee.</value>
        [DataMember]
        public virtual System.Nullable<System.Boolean> HabiteAdresseIndiquee { get; set; }
        
        /// <summary>
        /// Gets or sets the adresse valide.
        /// </summary>
        /// <value>The adresse valide.</value>
        [DataMember]
        public virtual System.Nullable<System.Boolean> AdresseValide { get; set; }

        /// <summary>
        /// Gets or sets the date adresse valide.
        /// </summary>
        /// <value>The date adresse valide.</value>
        [DataMember]
        public virtual System.Nullable<System.DateTime> DateAdresseValide { get; set; }
        
        /// <summary>
        /// Gets or sets the tiers.
        /// </summary>
        /// <value>The tiers.</value>
        [DataMember]
        public virtual TiersBase Tiers { get; set; }
        #endregion
    }
}
