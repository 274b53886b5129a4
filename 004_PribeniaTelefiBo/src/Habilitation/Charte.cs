using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Bo.Habilitation
{
    /// <summary>
    /// Graphic charter with its validity period, production state and obsolete attachments to the
    /// commercial network.
    /// </summary>
    [DataContract(Namespace = "")]
    public class Charte : ValidationDateObject
    {
        #region PROPRIETes
        /// <summary>
        ///  Obtient ou défini l'identifiant de la charte
        /// </summary>
        [DataMember]
        public virtual int IdCharte { get; set; }

        /// <summary>
        ///  Obtient ou défini le libellé de la charte
        /// </summary>
        [DataMember]
        public virtual string Libelle { get; set; }

        /// <summary>
        ///  Obtient ou défini le lien vers le fichier CSS de la charte
        /// </summary>
        [DataMember]
        public virtual string LienVersFichierCSS { get; set; }

        /// <summary>
        ///  Obtient ou défini le commentaire de la charte
        /// </summary>
        [DataMember]
        public virtual string Commentaire { get; set; }

        /// <summary>
        ///  Obtient ou défini la date de création de la charte
        /// </summary>
        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        /// <summary>
        ///  Obtient ou défini la date de modification de la charte
        /// </summary>
        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        /// <summary>
        ///  Obtient ou défini le login de la création de la charte
        /// </summary>
        [DataMember]
        public virtual string LoginCreation { get; set; }

        /// <summary>
        ///  Obtient ou défini le login de la modification de la charte
        /// </summary>
        [DataMember]
        public virtual string LoginModification { get; set; }

        /// <summary>
        ///  Obtient ou définil la date de début de validité de la charte
        /// </summary>
        [DataMember]
        public override DateTime DateDebutValidite { get; set; }

        /// <summary>
        ///  Obtient ou définil la date de fin de validité de la charte
        /// </summary>
        [DataMember]
        public override DateTime? DateFinValidite { get; set; }

        /// <summary>
        ///  Obtient ou défini la mise en production en cours
        /// </summary>
        [DataMember]
        public virtual bool AMettreEnProduction { get; set; }

        /// <summary>
        ///  Obtient ou défini la valeur indiquant si la charte est en production
        /// </summary>
        [DataMember]
        public virtual bool EnProduction { get; set; }

        /// <summary>
        ///  Obtient ou défini le login d'initialisation de la mise en production
        /// </summary>
        [DataMember]
        public virtual string LoginAMettreEnProd { get; set; }

        /// <summary>
        ///  Obtient ou défini le login qui a mis en vigueur le début de validité de la charte
        /// </summary>
        [DataMember]
        public override string LoginDebutValidite { get; set; }

        /// <summary>
        ///  Obtient ou défini le login qui a mis la fin de validité de la charte
        /// </summary>
        [DataMember]
        public override string LoginFinValidite { get; set; }

        /// <summary>
        /// Obtient ou défini la liste des societes de gestion rattachés de la charte
        /// </summary>
        [Obsolete]
        public virtual IList<SocieteGestion> ListSocieteGestion { get; set; }

        /// <summary>
        /// Obtient ou défini la liste des societes de gestion rattachés de la charte
        /// </summary>
        [Obsolete]
        [DataMember(Name = "ListSocieteGestion")]
        public virtual List<SocieteGestion> _NotUse_ListSocieteGestion
        {
            // Each _NotUse_ property serializes the matching IList as a concrete List under the
            // original member name.
            get { return ListSocieteGestion.ConvertToList(); }
            set { ListSocieteGestion = value; }
        }

        /// <summary>
        /// Obtient ou défini la liste des groupes rattachés de la charte
        /// </summary>
        [Obsolete]
        public virtual IList<Groupe> ListGroupe { get; set; }

        /// <summary>
        /// Obtient ou défini la liste des groupes rattachés de la charte
        /// </summary>
        [Obsolete]
        [DataMember(Name = "ListGroupe")]
        public virtual List<Groupe> _NotUse_ListGroupe
        {
            get { return ListGroupe.ConvertToList(); }
            set { ListGroupe = value; }
        }

        /// <summary>
        /// Obtient ou défini la liste des regroupements rattachés de la charte
        /// </summary>
        [Obsolete]
        public virtual IList<Regroupement> ListRegroupement { get; set; }

        /// <summary>
        /// Obtient ou défini la liste des regroupements rattachés de la charte
        /// </summary>
        [Obsolete]
        [DataMember(Name = "ListRegroupement")]
        public virtual List<Regroupement> _NotUse_ListRegroupement
        {
            get { return ListRegroupement.ConvertToList(); }
            set { ListRegroupement = value; }
        }

        /// <summary>
        /// Obtient ou défini la liste des marque rattachés de la charte
        /// </summary>
        [Obsolete]
        public virtual IList<Marque> ListMarque { get; set; }

        /// <summary>
        /// Obtient ou défini la liste des marque rattachés de la charte
        /// </summary>
        [Obsolete]
        [DataMember(Name = "ListMarque")]
        public virtual List<Marque> _NotUse_ListMarque
        {
            get { return ListMarque.ConvertToList(); }
            set { ListMarque = value; }
        }

        /// <summary>
        /// Obtient ou défini la liste des marche rattachés de la charte
        /// </summary>
        [Obsolete]
        public virtual IList<Marche> ListMarche { get; set; }

        /// <summary>
        /// Obtient ou défini la liste des marche rattachés de la charte
        /// </summary>
        [Obsolete]
        [DataMember(Name = "ListMarche")]
        public virtual List<Marche> _NotUse_ListMarche
        {
            get { return ListMarche.ConvertToList(); }
            set { ListMarche = value; }
        }
        #endregion
    }
}
