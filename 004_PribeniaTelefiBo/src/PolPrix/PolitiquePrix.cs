using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.ReseauCommercial;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.Tarification;


namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Business object for a pricing policy, serialized with IsReference so the back-references
    /// held by its child rows (PolitiquePrixFraisDossier, PolitiquePrixCritereDelta,
    /// PolitiquePrixNiveauPrix) point to one shared instance instead of being written again and
    /// looping. Members are virtual so they can be overridden by a proxy subclass.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    [DebuggerDisplay("PolitiquePrix[IdPolitiquePrix='{IdPolitiquePrix}' / TypePolitiquePrix='{TypePolitiquePrix}' / Libelle='{Libelle}' /  Marche='{Marche}'")]
    public class PolitiquePrix
    {
        /// <summary>
        /// Identifiant de la politque prix (correspond a l'id de l'operation)
        /// </summary>
        [DataMember]
        public virtual string IdPolitiquePrix { get; set; }

        /// <summary>
        /// Type de la politique
        /// </summary>
        [DataMember]
        public virtual TypePolitiquePrix TypePolitiquePrix { get; set; }

        /// <summary>
        /// Sous type de la politique
        /// Ce champ permet de preciser le sous type d'une police promotion par ex
        /// </summary>
        [DataMember]
        public virtual string SousTypePolitiquePrix { get; set; }

        /// <summary>
        /// Delta validé
        /// </summary>
        [DataMember]
        public virtual double DeltaValide { get; set; }

        /// <summary>
        /// Code de la politique de Delta_Taux
        /// </summary>
        [DataMember]
        public virtual string CodeDeltaTaux { get; set; }

        /// <summary>
        /// Type de taux
        /// </summary>
        [DataMember]
        public virtual TypeTaux TypeTaux { get; set; }

        /// <summary>
        /// Marche
        /// </summary>
        [DataMember]
        public virtual Marche Marche { get; set; }

        /// <summary>
        /// Limites de la politique de prix
        /// </summary>
        [DataMember]
        public virtual Limite LimitePolitiquePrix { get; set; }

        /// <summary>
        /// Périodicité de calcul du taux moyen financé
        /// </summary>
        [DataMember]
        public virtual Periodicite Periodicite { get; set; }

        /// <summary>
        /// libelle
        /// </summary>
        [DataMember]
        public virtual string Libelle { get; set; }

        /// <summary>
        /// Taux mini
        /// </summary>
        [DataMember]
        public virtual double TauxMini { get; set; }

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
        /// Login Creation
        /// </summary>
        [DataMember]
        public virtual string LoginCreation { get; set; }

        /// <summary>
        /// Login Modification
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
        /// login du demandeur de la date de début de validité
        /// </summary>
        [DataMember]
        public virtual string LoginDebutValidite { get; set; }

        /// <summary>
        /// login du demandeur de la date de fin de validité
        /// </summary>
        [DataMember]
        public virtual string LoginFinValidite { get; set; }

        /// <summary>
        /// Flag à mettre en production
        /// </summary>
        [DataMember]
        public virtual bool AMettreEnProduction { get; set; }

        /// <summary>
        /// login à mettre en production
        /// </summary>
        [DataMember]
        public virtual string LoginAMettreEnProduction { get; set; }

        /// <summary>
        /// Flag en production
        /// </summary>
        [DataMember]
        public virtual bool EnProduction { get; set; }

        /// <summary>
        /// Date de fin de la commercialisation
        /// </summary>
        [DataMember]
        public virtual DateTime? DateFinCommercialisation { get; set; }

        /// <summary>
        /// login du demandeur de la date de fin de commercialisation
        /// </summary>
        [DataMember]
        public virtual string LoginFinCommercialisation { get; set; }

        /// <summary>
        /// Nombre maximum de loyers offerts
        /// </summary>
        [DataMember]
        public virtual int? NombreLoyersOffers { get; set; }

        /// <summary>
        /// Nombre de decalages min
        /// </summary>
        [DataMember]
        public virtual int? NombreDecalagesMin { get; set; }

        /// <summary>
        /// Nombre de decalages max
        /// </summary>
        [DataMember]
        public virtual int? NombreDecalagesMax { get; set; }

        /// <summary>
        /// Nombre de decalages par defaut
        /// </summary>
        [DataMember]
        public virtual int? NombreDecalagesDef { get; set; }

        /// <summary>
        /// Liste des prestations commerciales obligatoires (propagée à partir du profil)
        /// </summary>
        public virtual IList<PrestationObligatoireRole> ListCodePrestationObligatoire { get; set; }

        /// <summary>
        /// codePrestationCommerciale
        /// </summary>
        [DataMember(Name = "ListCodePrestationObligatoire")]
        public virtual List<PrestationObligatoireRole> _NotUse_ListCodePrestationObligatoire
        {
            // Each _NotUse_ property is the serialized form of the IList beside it, sent under the
            // same name because the contract exposes a concrete List. The getter goes through
            // ConvertToList and the setter stores the deserialized list as is; code should read
            // and write the IList property, not this one.
            get { return ListCodePrestationObligatoire.ConvertToList(); }
            set { ListCodePrestationObligatoire = value; }
        }

        /// <summary>
        /// Liste des gammes de la politique
        /// </summary>
        public virtual IList<PolitiquePrixPrestationGamme> ListGamme { get; set; }

        /// <summary>
        /// PolitiquePrixPrestationGamme
        /// </summary>
        [DataMember(Name = "ListGamme")]
        public virtual List<PolitiquePrixPrestationGamme> _NotUse_ListGamme
        {
            // Same serialization wrapper pattern as the mandatory services list: exposed as
            // ListGamme, backed by the IList property.
            get { return ListGamme.ConvertToList(); }
            set { ListGamme = value; }
        }

        /// <summary>
        /// Liste des marques appartenant à la politique
        /// </summary>
        public virtual IList<Marque> ListMarque { get; set; }

        /// <summary>
        /// Marque
        /// </summary>
        [DataMember(Name = "ListMarque")]
        public virtual List<Marque> _NotUse_ListMarque
        {
            // Serialization wrapper for ListMarque; renaming either property changes the contract
            // name clients depend on.
            get { return ListMarque.ConvertToList(); }
            set { ListMarque = value; }
        }

        /// <summary>
        /// Liste des modeles appartenant à la politique
        /// </summary>
        public virtual IList<PolitiquePrixPrestationModele> ListModele { get; set; }

        /// <summary>
        /// Modele
        /// </summary>
        [DataMember(Name = "ListModele")]
        public virtual List<PolitiquePrixPrestationModele> _NotUse_ListModele
        {
            // Serialization wrapper for ListModele.
            get { return ListModele.ConvertToList(); }
            set { ListModele = value; }
        }

        /// <summary>
        /// Liste des natures appartenant à la politique
        /// </summary>
        public virtual IList<Nature> ListNature { get; set; }

        /// <summary>
        /// Nature
        /// </summary>
        [DataMember(Name = "ListNature")]
        public virtual List<Nature> _NotUse_ListNature
        {
            // Serialization wrapper for ListNature.
            get { return ListNature.ConvertToList(); }
            set { ListNature = value; }
        }
        /// <summary>
        /// Liste des groupes inclus
        /// </summary>
        public virtual IList<AffectationGroupe> ListGroupe { get; set; }


        /// <summary>
        /// Liste des groupes inclus
        /// </summary>
        [DataMember(Name = "ListGroupe")]
        public virtual List<AffectationGroupe> _NotUse_ListGroupe
        {
            // Serialization wrapper for the included groups; the excluded groups use the same type
            // under ListGroupeExclus, so the two must not be swapped.
            get { return ListGroupe.ConvertToList(); }
            set { ListGroupe = value; }
        }

        /// <summary>
        /// Liste des regroupements inclus
        /// </summary>
        public virtual IList<AffectationRegroupement> ListRegroupement { get; set; }


        /// <summary>
        /// Liste des regroupements inclus
        /// </summary>
        [DataMember(Name = "ListRegroupement")]
        public virtual List<AffectationRegroupement> _NotUse_ListRegroupement
       {
            // Serialization wrapper for the included groupings, paired with
            // ListRegroupementExclus.
            get { return ListRegroupement.ConvertToList(); }
            set { ListRegroupement = value; }
        }

        /// <summary>
        /// Liste des concessions inclus
        /// </summary>
        public virtual IList<AffectationConcession> ListConcession { get; set; }


        /// <summary>
        /// Liste des concessions inclus
        /// </summary>
        [DataMember(Name = "ListConcession")]
        public virtual List<AffectationConcession> _NotUse_ListConcession
        {
            // Serialization wrapper for the included dealerships, paired with
            // ListConcessionExclus.
            get { return ListConcession.ConvertToList(); }
            set { ListConcession = value; }
        }

        /// <summary>
        /// Liste des sociétés de gestion
        /// </summary>
        public virtual IList<SocieteGestion> ListSocieteGestion { get; set; }


        /// <summary>
        /// Liste des sociétés de gestion
        /// </summary>
        [DataMember(Name = "ListSocieteGestion")]
        public virtual List<SocieteGestion> _NotUse_ListSocieteGestion
        {
            // Serialization wrapper for ListSocieteGestion.
            get { return ListSocieteGestion.ConvertToList(); }
            set { ListSocieteGestion = value; }
        }
        /// <summary>
        /// Liste des réseau filtrés
        /// </summary>
        public virtual IList<Reseau> ListReseau { get; set; }

        /// <summary>
        /// Liste des réseaux filtrés
        /// </summary>
        [DataMember(Name = "ListReseau")]
        public virtual List<Reseau> _NotUse_ListReseau
        {
            // Serialization wrapper for ListReseau.
            get { return ListReseau.ConvertToList(); }
            set { ListReseau = value; }
        }

        /// <summary>
        /// Liste des origines des demandes  filtrées
        /// </summary>
        public virtual IList<Origine> ListOrigine { get; set; }

        /// <summary>
        /// Liste des origines  filtrées
        /// </summary>
        [DataMember(Name = "ListOrigine")]
        public virtual List<Origine> _NotUse_ListOrigine
        {
            // Serialization wrapper for ListOrigine.
            get { return ListOrigine.ConvertToList(); }
            set { ListOrigine = value; }
        }

        /// <summary>
        /// Liste des politiques de prix frais dossier
        /// </summary>
        public virtual IList<PolitiquePrixFraisDossier> ListPolitiquePrixFraisDossier { get; set; }

        /// <summary>
        /// Liste des politiques de prix frais dossier
        /// </summary>
        [DataMember(Name = "ListPolitiquePrixFraisDossier")]
        public virtual List<PolitiquePrixFraisDossier> _NotUse_ListPolitiquePrixFraisDossier
        {
            // Serialization wrapper for the file fee rows read by GetPolitiquePrixFraisDossier.
            get { return ListPolitiquePrixFraisDossier.ConvertToList(); }
            set { ListPolitiquePrixFraisDossier = value; }
        }

        /// <summary>
        /// Liste des critères pour un delta de taux
        /// </summary>
        public virtual IList<PolitiquePrixCritereDelta> ListPolitiquePrixCritereDelta { get; set; }

        /// <summary>
        /// Liste des critères pour un delta de taux
        /// </summary>
        [DataMember(Name = "ListPolitiquePrixCritereDelta")]
        public virtual List<PolitiquePrixCritereDelta> _NotUse_ListPolitiquePrixCritereDelta
        {
            // Serialization wrapper for ListPolitiquePrixCritereDelta.
            get { return ListPolitiquePrixCritereDelta.ConvertToList(); }
            set { ListPolitiquePrixCritereDelta = value; }
        }

        /// <summary>
        /// Liste des niveaux de prix pour un delta de taux
        /// </summary>
        public virtual IList<PolitiquePrixNiveauPrix> ListPolitiquePrixNiveauPrix { get; set; }

        /// <summary>
        /// Liste des niveaux de prix pour un delta de taux
        /// </summary>
        [DataMember(Name = "ListPolitiquePrixNiveauPrix")]
        public virtual List<PolitiquePrixNiveauPrix> _NotUse_ListPolitiquePrixNiveauPrix
        {
            // Serialization wrapper for ListPolitiquePrixNiveauPrix.
            get { return ListPolitiquePrixNiveauPrix.ConvertToList(); }
            set { ListPolitiquePrixNiveauPrix = value; }
        }


        /// <summary>
        /// Liste des groupes exclus
        /// </summary>
        public virtual IList<AffectationGroupe> ListGroupeExclus { get; set; }

        /// <summary>
        /// Liste des groupes exclus
        /// </summary>
        [DataMember(Name = "ListGroupeExclus")]
        public virtual List<AffectationGroupe> _NotUse_ListGroupeExclus
        {
            // Serialization wrapper for the excluded groups.
            get { return ListGroupeExclus.ConvertToList(); }
            set { ListGroupeExclus = value; }
        }

        /// <summary>
        /// Liste des regroupements exclus
        /// </summary>
        public virtual IList<AffectationRegroupement> ListRegroupementExclus { get; set; }

        /// <summary>
        /// Liste des regroupements exclus
        /// </summary>
        [DataMember(Name = "ListRegroupementExclus")]
        public virtual List<AffectationRegroupement> _NotUse_ListRegroupementExclus
        {
            // Serialization wrapper for the excluded groupings.
            get { return ListRegroupementExclus.ConvertToList(); }
            set { ListRegroupementExclus = value; }
        }

        /// <summary>
        /// Liste des concessions exclus
        /// </summary>
        public virtual IList<AffectationConcession> ListConcessionExclus { get; set; }

        /// <summary>
        /// Liste des concessions exclus
        /// </summary>
        [DataMember(Name = "ListConcessionExclus")]
        public virtual List<AffectationConcession> _NotUse_ListConcessionExclus
        {
            // Serialization wrapper for the excluded dealerships.
            get { return ListConcessionExclus.ConvertToList(); }
            set { ListConcessionExclus = value; }
        }

        /// <summary>
        /// Liste des Association à un contrat additionnel filtrées
        /// </summary>
        public virtual IList<ContratAjustementPlusAssociation> ListContratAjustementPlusAssociation { get; set; }

        /// <summary>
        /// Liste des Association à un contrat additionnel
        /// </summary>
        [DataMember(Name = "ListContratAjustementPlusAssociation")]
        public virtual List<ContratAjustementPlusAssociation> _NotUse_ListContratAjustementPlusAssociation
        {
            // Serialization wrapper for ListContratAjustementPlusAssociation.
            get { return ListContratAjustementPlusAssociation.ConvertToList(); }
            set { ListContratAjustementPlusAssociation = value; }
        }

        /// <summary>
        /// Recuperer la politique prix frais dossier d'une politique de prix, applicable selon des critères
        /// </summary>
        /// <param name="produitFinancier"></param>
        /// <param name="valeurPretee"></param>
        /// <param name="dureeFinancement"></param>
        /// <returns></returns>
        public virtual PolitiquePrixFraisDossier GetPolitiquePrixFraisDossier(string produitFinancier, double valeurPretee, int? dureeFinancement)
        {
            // Returns null when the list is null, the product code is null or empty, or no row
            // matches. A row needs a fee and a product whose code equals the argument. The lent
            // amount range is half-open: VPMini is inclusive and VPMaxi exclusive, so with bounds
            // 10000 and 20000 an amount of 20000 falls into the next band. Duration bounds are
            // both inclusive and are ignored when the duration is null. A null bound means no
            // limit on that side. When several rows match, the first one in list order wins, so
            // the order of the list decides overlaps.
            return ListPolitiquePrixFraisDossier?.Where(a => (a.FraisDossier != null)
                && (a.ProduitFinancier != null) && (!string.IsNullOrEmpty(produitFinancier)) && (a.ProduitFinancier.Code == produitFinancier)
                && ((!a.VPMini.HasValue || (a.VPMini <= valeurPretee))) && (!a.VPMaxi.HasValue || (valeurPretee < a.VPMaxi))
                && ((!a.DureeMini.HasValue || !dureeFinancement.HasValue || (a.DureeMini <= dureeFinancement)))
                && ((!a.DureeMaxi.HasValue || !dureeFinancement.HasValue || (dureeFinancement <= a.DureeMaxi))))
                .FirstOrDefault();
        }
    }
}
