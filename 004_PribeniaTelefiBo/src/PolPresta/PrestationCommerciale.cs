using System.Collections.Generic;
using System;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Prestation commerciale
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    [System.Diagnostics.DebuggerDisplay("PrestationCommerciale[CodePrestationCommerciale='{CodePrestationCommerciale}' / Libelle='{Libelle}'")]
    public class PrestationCommerciale
    {

        /// <summary>
        /// Backing field for Libelle, which never holds more than 60 characters.
        /// </summary>
        private string _libelle;

        /// <summary>
        /// Code de la prestation commerciale
        /// </summary>
        [DataMember]
        public virtual string CodePrestationCommerciale { get; set; }

        /// <summary>
        /// Identifiant du type de règle d'arbitrage
        /// </summary>
        [DataMember]
        public virtual int? IdTypeRegleArbitrage { get; set; }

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
        /// Libellé de la prestation
        /// </summary>
        [DataMember]
        public virtual string Libelle
        {
            // Returns the value as already cut to length by the setter.
            get { return this._libelle; }
            set
            {
                // Labels over 60 characters are cut to their first 60 characters. Null and shorter
                // values are stored unchanged.
                if (value != null && value.Length > 60)
                    this._libelle = value.Substring(0, 60);
                else
                    this._libelle = value;
            }
        }

        /// <summary>
        /// Commentaire
        /// </summary>
        [DataMember]
        public virtual string Commentaire { get; set; }

        /// <summary>
        /// Date de création
        /// </summary>
        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        /// <summary>
        /// Date de modification
        /// </summary>
        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        /// <summary>
        /// Login de création
        /// </summary>
        [DataMember]
        public virtual string LoginCreation { get; set; }

        /// <summary>
        /// Login de modification
        /// </summary>
        [DataMember]
        public virtual string LoginModification { get; set; }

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
        /// Login de début de validité
        /// </summary>
        [DataMember]
        public virtual string LoginDebutValidite { get; set; }

        /// <summary>
        /// Login de fin de validité
        /// </summary>
        [DataMember]
        public virtual string LoginFinValidite { get; set; }

        /// <summary>
        /// Flag en production
        /// </summary>
        [DataMember]
        public virtual bool EnProduction { get; set; }

      

        /// <summary>
        /// Liste des prestations
        /// </summary>
        public virtual IList<PrestationCommercialePrestationTechnique> ListPrestations { get; set; }
        
        /// <summary>
        /// Liste des prestations
        /// </summary>
        [DataMember(Name = "ListPrestations")]
        public virtual List<PrestationCommercialePrestationTechnique> _NotUse_ListPrestations { get { return ListPrestations.ConvertToList(); } set { ListPrestations = value; } }

        /// <summary>
        /// Liste des codes prestation commerciale incompatibles
        /// </summary>
        public virtual IList<string> ListCodePrestationCommercialeIncompatible { get; set; }
        
        /// <summary>
        /// Liste des codes prestation commerciale incompatibles
        /// </summary>
        [DataMember(Name = "ListCodePrestationCommercialeIncompatible")]
        public virtual List<string> _NotUse_ListCodePrestationCommercialeIncompatible { get { return ListCodePrestationCommercialeIncompatible.ConvertToList(); } set { ListCodePrestationCommercialeIncompatible = value; } }

        /// <summary>
        /// Liste des marques
        /// </summary>
        public virtual IList<Marque> ListMarque { get; set; }

        /// <summary>
        /// Liste des marques
        /// </summary>
        [DataMember(Name = "ListMarque")]
        public virtual List<Marque> _NotUse_ListMarque { get { return ListMarque.ConvertToList(); } set { ListMarque = value; } }

        /// <summary>
        /// Liste des réseaux
        /// </summary>
        public virtual IList<Reseau> ListReseau { get; set; }
        
        /// <summary>
        /// Liste des réseaux
        /// </summary>
        [DataMember(Name = "ListReseau")]
        public virtual List<Reseau> _NotUse_ListReseau { get { return ListReseau.ConvertToList(); } set { ListReseau = value; } }

        /// <summary>
        /// Contrôle la cohérence des données saisies
        /// </summary>
        /// <returns>OK => Retourne true / KO => Retourne false</returns>
        public virtual bool Controler()
        {
            // Because && binds tighter than ||, this reads: not yet started, or an end date set
            // and reached. Example: a start of tomorrow fails. An end date of today also fails,
            // since the end day itself counts as expired.
            if (DateTime.Today < this.DateDebutValidite || DateFinValidite <= DateTime.Today && DateFinValidite != null)
            {
                // The service is outside its validity period as of today.
                return false;
            }
            // Valid when the start is today or earlier and the end is either unset or strictly
            // after today.
            return true;
        }

        /// <summary>
        /// Retourne le le type de rôle de tiers par défaut en fonction de la famille de prestation.
        /// Par défaut le rôle renvoyé est le demandeur.
        /// </summary>
        public ETypeRoleTiers GetTypeRoleTiersParDefaut()
        {
            //Par défaut le demandeur est le propriétaire du bien
            ETypeRoleTiers typeRoleParDefaut = ETypeRoleTiers.BIEN;
            // Any family code not listed below, including null, throws instead of falling back to
            // the default role.
            switch (CodeFamillePrestation)
            {
                // These families default to the client as the role.
                case "ADP":
                case "PE":
                    typeRoleParDefaut = ETypeRoleTiers.CLIENT;
                    break;
                // These families default to the owner of the asset, which is the same role as the
                // initial value.
                case "GCR":
                case "PKG":
                case "PK50":
                case "PK51":
                case "PK52":
                case "PK53":
                case "FAP":
                case "FA":
                case "FM":
                case "MA":
                case "PN":
                case "GLD":
                case "EN":
                case "FV":
                case "GVA":
                case "F2R":
                case "PP":
                    typeRoleParDefaut = ETypeRoleTiers.BIEN;
                    break;
                default:
                    // A new family code must be added to one of the groups above, or every call
                    // for it fails.
                    throw new Exception(string.Format("La famille de prestation {0} n'est pas gérée ici.", CodeFamillePrestation));
            }
            return typeRoleParDefaut;
        }

        /// <summary>
        /// Retourne la prestation en tant que string
        /// </summary>
        /// <returns>CodePrestationCommerciale + Libelle</returns>
        public override string ToString()
        {
            // A null code or label prints as an empty part, for example " - Libelle".
            return $"{CodePrestationCommerciale} - {Libelle}";
        }
    }
}
