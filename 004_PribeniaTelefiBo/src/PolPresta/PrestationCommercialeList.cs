/*
 * Holds a serializable summary of a commercial prestation for listing: code, label, market,
 * family, validity dates, production flag and two counts. The full constructor sets every property
 * at once, while the empty one leaves them at their defaults for later assignment through the
 * setters.
 */
using Pribenia.Telefi.Bo.ReseauCommercial;
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    [DataContract(Namespace = "")]
    public class PrestationCommercialeList
    {

        public PrestationCommercialeList()
        {
        }

        public PrestationCommercialeList(string codePrestationCommerciale, string libelle, Marche marche, string codeFamillePrestation, DateTime dateDebutValidite,
                                          DateTime? dateFinValidite, bool enProduction, long nbPrestations, long utilisations)
        {
            this.CodePrestationCommerciale = codePrestationCommerciale;
            // Assigning through the property applies the Libelle setter's 60-character cut to the
            // incoming label.
            this.Libelle = libelle;
            this.Marche = marche;
            this.CodeFamillePrestation = codeFamillePrestation;
            this.DateDebutValidite = dateDebutValidite;
            this.DateFinValidite = dateFinValidite;
            this.EnProduction = enProduction;
            // Both counts arrive as long and are narrowed to int by an explicit cast.
            this.NbPrestations = (int)nbPrestations;
            this.Utilisations = (int)utilisations;                      
        }

        /// <summary>
        /// Code de la prestation commerciale
        /// </summary>
        [DataMember]
        public virtual string CodePrestationCommerciale { get; set; }        
        

        /// <summary>
        /// Holds the label after the setter has applied its length limit.
        /// </summary>
        private string _libelle;

        /// <summary>
        /// Libellé de la prestation
        /// </summary>
        [DataMember]
        public virtual string Libelle
        {
            get { return this._libelle; }
            set
            {
                // Only non-null values over 60 characters are cut. A 75-character label keeps its
                // first 60 characters, while null and shorter strings are stored unchanged.
                if (value != null && value.Length > 60)
                    this._libelle = value.Substring(0, 60);
                else
                    this._libelle = value;
            }
        }


        /// <summary>
        /// Marché commercial
        /// </summary>
        [DataMember]
        public virtual Marche Marche { get; set; }

        /// <summary>
        /// Code de la famille de produit
        /// </summary>
        [DataMember]
        public virtual string CodeFamillePrestation { get; set; }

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
        /// Flag en production
        /// </summary>
        [DataMember]
        public virtual bool EnProduction { get; set; }

        

        /// <summary>
        /// Nb Prestations rattachées
        /// </summary>
        [DataMember]
        public virtual int NbPrestations { get; set; }

        /// <summary>
        /// Filled from the utilisations argument of the full constructor.
        /// </summary>
        [DataMember]
        public virtual int Utilisations { get; set; }

       
    }
}
