using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Représente les paramètres d'un frais de dossier applicable
    /// </summary>
    [DataContract(Namespace = "")]
    public class FraisDossier
    {
        /// <summary>
        /// identifiant du frais de dossier applicable
        /// </summary>
        [DataMember]
        public virtual string IdFraisApplicableDossier { get; set; }
        
        /// <summary>
        /// code écrétement prévu pour le frais
        /// </summary>
        [DataMember]
        public virtual string CodeEcretement { get; set; }
        
        /// <summary>
        /// libellé du frais
        /// </summary>
        [DataMember]
        public virtual string Libelle { get; set; }
        
        /// <summary>
        /// Indique si le frais doit être lissé
        /// </summary>
        [DataMember]
        public virtual bool Lisse { get; set; }
        
        /// <summary>
        /// Première échéance à laquelle on peut appliquer les frais
        /// </summary>
        [DataMember]
        public virtual int PremiereEcheancePrelevement { get; set; }
        
        /// <summary>
        /// Dernière échéance à laquelle on peut appliquer les frais
        /// </summary>
        [DataMember]
        public virtual int DerniereEcheancePrelevement { get; set; }
        
        /// <summary>
        /// Montant mini des frais
        /// </summary>
        [DataMember]
        public virtual double? MontantMiniFrais { get; set; }
        
        /// <summary>
        /// Montant maxi des frais
        /// </summary>
        [DataMember]
        public virtual double? MontantMaxiFrais { get; set; }
        
        /// <summary>
        /// Montant fixé pour les frais forfaitaires
        /// </summary>
        [DataMember]
        public virtual double MontantForfaitaire { get; set; }
        
        /// <summary>
        /// le taux de l'assiette pour l'application des frais
        /// </summary>
        [DataMember]
        public virtual double TauxFrais { get; set; }
        
        /// <summary>
        /// assiette pour l'application des frais (au taux)
        /// </summary>
        [DataMember]
        public virtual string CodeBaseCalcul { get; set; }
        
        /// <summary>
        /// Commentaire
        /// </summary>
        [DataMember]
        public virtual string Commentaire { get; set; }

        /// <summary>
        /// DateCreation
        /// </summary>
        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        /// <summary>
        /// DateModification
        /// </summary>
        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        /// <summary>
        /// login de création
        /// </summary>
        [DataMember]
        public virtual string LoginCreation { get; set; }

        /// <summary>
        /// login de modification
        /// </summary>
        [DataMember]
        public virtual string LoginModification { get; set; }
        
        /// <summary>
        /// Gets or sets the date debut validite.
        /// </summary>
        /// <value>The date debut validite.</value>
        [DataMember]
        public virtual DateTime DateDebutValidite { get; set; }
        
        /// <summary>
        /// Gets or sets the date fin validite.
        /// </summary>
        /// <value>The date fin validite.</value>
        [DataMember]
        public virtual DateTime? DateFinValidite { get; set; }
        
        /// <summary>
        /// Gets or sets the login debut validite.
        /// </summary>
        /// <value>The login debut validite.</value>
        [DataMember]
        public virtual string LoginDebutValidite { get; set; }
        
        /// <summary>
        /// Gets or sets the login fin validite.
        /// </summary>
        /// <value>The login fin validite.</value>
        [DataMember]
        public virtual string LoginFinValidite { get; set; }        
        
        /// <summary>
        /// Gets or sets the code prestation mnt.
        /// </summary>
        /// <value>The code prestation mnt.</value>
        [DataMember]
        public virtual string CodePrestationMnt { get; set; }
        
        /// <summary>
        /// Gets or sets the code prestation tx.
        /// </summary>
        /// <value>The code prestation tx.</value>
        [DataMember]
        public virtual string CodePrestationTx { get; set; }
        
        /// <summary>
        /// Gets or sets the nombre duree defaut etalement.
        /// </summary>
        /// <value>The nombre duree defaut etalement.</value>
        [DataMember]
        public virtual int NombreDureeDefautEtalement { get; set; }
        
        /// <summary>
        /// Gets or sets the nombre duree max etalement.
        /// </summary>
        /// <value>The nombre duree max etalement.</value>
        [DataMember]
        public virtual int NombreDureeMaxEtalement { get; set; }
        
        /// <summary>
        /// Gets or sets the code taxe.
        /// </summary>
        /// <value>The code taxe.</value>
        [DataMember]
        public virtual string CodeTaxe { get; set; }
        
        /// <summary>
        /// Gets or sets the code type ecretement.
        /// </summary>
        /// <value>The code type ecretement.</value>
        [DataMember]
        public virtual string CodeTypeEcretement { get; set; }
        
        /// <summary>
        /// Gets or sets the list of societe gestion.
        /// </summary>
        /// <value>The list of societe gestion.</value>
        public virtual IList<SocieteGestion> ListSocieteGestion { get; set; }
        
        /// <summary>
        /// Gets or sets the _not use of societe gestion.
        /// </summary>
        /// <value>The _not use of societe gestion.</value>
        [DataMember(Name = "ListSocieteGestion")]
        public virtual List<SocieteGestion> _NotUse_ListSocieteGestion
        {
            // Serialized under the name "ListSocieteGestion", because ListSocieteGestion itself is
            // not a data member. Code should go through the IList property.
            get { return this.ListSocieteGestion.ConvertToList(); }
            // On deserialization the received List replaces the collection entirely rather than
            // merging into it.
            set { ListSocieteGestion = value; }
        }
        
        /// <summary>
        /// Gets or sets the list of marche.
        /// </summary>
        /// <value>The list of marche.</value>
        public virtual IList<Marche> ListMarche { get; set; }
        
        /// <summary>
        /// Gets or sets the _not use of marche.
        /// </summary>
        /// <value>The _not use of marche.</value>
        [DataMember(Name = "ListMarche")]
        public virtual List<Marche> _NotUse_ListMarche
        {
            // Same wire mapping for markets: exposed as "ListMarche" through a concrete List.
            get { return this.ListMarche.ConvertToList(); }
            // The incoming List becomes ListMarche directly; no copy is made here.
            set { ListMarche = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="FraisDossier"/> a mettre en production.
        /// </summary>
        /// <value><c>true</c> if a mettre en production; otherwise, <c>false</c>.</value>
        [DataMember]
        public virtual bool AMettreEnProduction { get; set; }

        /// <summary>
        /// Gets or sets the login a mettre en production.
        /// </summary>
        /// <value>The login a mettre en production.</value>
        [DataMember]
        public virtual string LoginAMettreEnProduction { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="FraisDossier"/> is production.
        /// </summary>
        /// <value><c>true</c> if is production; otherwise, <c>false</c>.</value>
        [DataMember]
        public virtual bool EnProduction { get; set; }
    }
}
