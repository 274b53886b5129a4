namespace Pribenia.Telefi.Bo.PolPrix
{
    using System;
    using Pribenia.Telefi.Bo.ReseauCommercial;
    using System.Runtime.Serialization;


    /// <summary>
    /// Light projection of PolitiquePrix for listings: it holds only identity, market, label,
    /// validity, production flags and the rate delta code, without the scope or fee lists.
    /// </summary>
    [DataContract(Namespace = "")]
    public class PolitiquePrixList
    {
        /// <summary>
        /// Parameterless constructor, needed alongside the full constructor so the object can be
        /// built empty and filled by property setters.
        /// </summary>
        public PolitiquePrixList()
        { }

        /// <summary>
        /// Copies the arguments one to one into the properties of the same names; no check or
        /// default is applied, so null dates stay null.
        /// </summary>
        public PolitiquePrixList(string idPolitiquePrix, Marche marche, string libelle, DateTime dateDebutValidite, DateTime? dateFinValidite,
            DateTime? dateFinCommercialisation, bool aMettreEnProduction, bool enProduction, string codeDeltaTaux)
        {
            this.IdPolitiquePrix = idPolitiquePrix;
            this.Marche = marche;
            this.Libelle = libelle;
            this.DateDebutValidite = dateDebutValidite;
            this.DateFinValidite = dateFinValidite;
            this.DateFinCommercialisation = dateFinCommercialisation;
            this.AMettreEnProduction = aMettreEnProduction;
            this.EnProduction = enProduction;
            this.CodeDeltaTaux = codeDeltaTaux;
        }

        /// <summary>
        /// Identifiant de la politque prix (correspond a l'id de l'operation)
        /// </summary>
        [DataMember]
        public virtual string IdPolitiquePrix { get; set; }
        /// <summary>
        /// Marche
        /// </summary>
        [DataMember]
        public virtual Marche Marche { get; set; }
        /// <summary>
        /// libelle
        /// </summary>
        [DataMember]
        public virtual string Libelle { get; set; }

        /// <summary>
        /// Date de début de validité
        /// </summary>
        [DataMember]
        public virtual DateTime DateDebutValidite { get; set; }

        /// <summary>
        /// Date de fin de validité
        /// </summary>
        [DataMember]
        public virtual DateTime? DateFinValidite { get; set; }

        /// <summary>
        /// Date de fin de la commercialisation
        /// </summary>
        [DataMember]
        public virtual DateTime? DateFinCommercialisation { get; set; }

        /// <summary>
        /// Flag à mettre en production
        /// </summary>
        [DataMember]
        public virtual bool AMettreEnProduction { get; set; }

        /// <summary>
        /// Flag en production
        /// </summary>
        [DataMember]
        public virtual bool EnProduction { get; set; }

        /// <summary>
        /// Code de la politique de Delta_Taux
        /// </summary>
        [DataMember]
        public virtual string CodeDeltaTaux { get; set; }


    }
}
