using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Représente la classe Prestation objet léger.
    /// Utilisée dans le cadre des propositions pour alléger les requêtes.
    /// </summary> 
    [DataContract(IsReference = true, Namespace = "")]
    public class PrestationLight
    {
        /// <summary>
        /// Code Taxe
        /// </summary>
        [DataMember]
        public virtual string CodeTaxe { get; set; }

        /// <summary>
        /// Code Assureur
        /// </summary>
        [DataMember]
        public virtual string CodeContrat { get; set; }

        /// <summary>
        /// Identifiant de la prestation
        /// </summary>
        [DataMember]
        public virtual long IdPrestation { get; set; }


        /// <summary>
        /// Code de la prestation
        /// </summary>
        [DataMember]
        public virtual string CodePrestation { get; set; }

        /// <summary>
        /// Code de l'attribut alternatif de Conditions d'application
        /// </summary>
        [DataMember]
        public virtual string IdGroupeConditionApplication { get; set; }

        /// <summary>
        /// Code de la famille de prestation
        /// </summary>
        [DataMember]
        public virtual string CodeFamillePrestation { get; set; }

        /// <summary>
        /// Libellé des prestations commerciale
        /// </summary>
        [DataMember]
        public virtual string LibellePrestationEKIP { get; set; }

        /// <summary>
        /// Libellé Court Commercial
        /// </summary>
        [DataMember]
        public virtual string LibelleCourtCommercial { get; set; }

        /// <summary>
        /// Libellé Commercial.
        /// </summary>
        [DataMember]
        public virtual string LibelleCommercial { get; set; }

        /// <summary>
        /// Code du type de la prestation
        /// </summary>
        [DataMember]
        public virtual string CodeTypePrestation { get; set; }

        /// <summary>
        /// Code de la couverture de la prestation
        /// </summary>
        [DataMember]
        public virtual string CodeCouverture { get; set; }

        /// <summary>
        /// Code du statut de la prestation
        /// </summary>
        [DataMember]
        public virtual string CodeStatut { get; set; }

        /// <summary>
        /// Date de début de validité
        /// </summary>        
        [DataMember]
        public virtual DateTime? DateDebutValidite { get; set; }

        /// <summary>
        /// Date de fin de validité
        /// </summary>    
        [DataMember]
        public virtual DateTime? DateFinValidite { get; set; }

        /// <summary>
        /// Date de fin de validité Ekip
        /// </summary>   
        [DataMember]
        public virtual DateTime? DateFinValiditeEkip { get; set; }

        /// <summary>
        /// Flag taxe
        /// </summary>
        [DataMember]
        public virtual bool FlagTaxe { get; set; }

        /// <summary>
        /// Référence Prestataire
        /// </summary>
        [DataMember]
        public virtual string ReferencePrestataire { get; set; }

        /// <summary>
        /// Montant de la Prime
        /// </summary>
        [DataMember]
        public virtual double? MontantPrime { get; set; }

        /// <summary>
        /// Taux de la Prime
        /// </summary>        
        [DataMember]
        public virtual double? TauxPrime { get; set; }

        /// <summary>
        /// Durée Maximum
        /// </summary>
        [DataMember]
        public virtual int? DureeMaxMois { get; set; }

        /// <summary>
        /// Flag Prime dans le loyer
        /// </summary>
        [DataMember]
        public virtual bool FlagDansLoyer { get; set; }

        /// <summary>
        /// Flag flat de la prestation
        /// </summary>
        [DataMember]
        public virtual bool FlagFlat { get; set; }

        /// <summary>
        /// Code Niveau du prix 
        /// </summary>
        [DataMember]
        public virtual string CodeNiveauPrix { get; set; }

        /// <summary>
        /// Code Hiérarchie du produit auquel est rattaché la prestation
        /// </summary>
        [DataMember]
        public virtual string CodeHierarchie { get; set; }

        /// <summary>
        /// Libellé du type de garantie
        /// </summary>
        [DataMember]
        public virtual string LibelleTypeGarantie { get; set; }

        /// <summary>
        /// Libellé de la durée de garantie
        /// </summary>
        [DataMember]
        public virtual string LibelleDureeGarantie { get; set; }

        /// <summary>
        /// Durée de garantie
        /// </summary>
        [DataMember]
        public virtual int? DureeGarantie { get; set; }

        /// <summary>
        /// Libellé de la durée de franchise
        /// </summary>
        [DataMember]
        public virtual string LibelleDureeFranchise { get; set; }

        /// <summary>
        /// Durée de la franchise
        /// </summary>
        [DataMember]
        public virtual int? DureeFranchise { get; set; }

        /// <summary>
        /// Code de la méthode de montant de la prime
        /// </summary>
        [DataMember]
        public virtual string CodeMethodeMontant { get; set; }

        /// <summary>
        /// Code de la base de calcul du montant de la prime
        /// </summary>
        [DataMember]
        public virtual string CodeBaseCalcul { get; set; }

        /// <summary>
        /// Référence Pretstation
        /// </summary>
        [DataMember]
        public virtual string ReferencePrestation { get; set; }

        /// <summary>
        /// Référence Noitce
        /// </summary>
        [DataMember]
        public virtual string ReferenceNotice { get; set; }

        /// <summary>
        /// Nom de l'assureur
        /// </summary>
        [DataMember]
        public virtual string NomAssureur { get; set; }

        /// <summary>
        /// Only CodeSousFamille of this object is a data member, so only the code crosses
        /// serialization.
        /// </summary>
        [DataMember]
        public virtual SousFamilleDICP SousFamilleDICP { get; set; }

        /// <summary>
        /// Serialized as a plain non-virtual property, unlike the members around it.
        /// </summary>
        [DataMember]
        public string TypeOption { get; set; }

        /// <summary>
        /// Libelle de la garantie.
        /// </summary>
        [DataMember]
        public virtual string LibelleGarantie { get; set; }

        /// <summary>
        /// Type asurrance
        /// </summary>
        [DataMember]
        public virtual string TypeAssurance { get; set; }

        /// <summary>
        /// Package de la prestation
        /// </summary>
        [DataMember]
        public virtual string PackagePrestation { get; set; }

        /// <summary>
        /// Code dipa de la garantie
        /// </summary>
        [DataMember]
        public virtual string ReferenceDipa { get; set; }

        /// <summary>
        /// Permet de renvoyer le code et le libelle de prestation
        /// </summary>
        public override string ToString()
        {
            // Shows the code followed by the commercial label, for example "CODE - Libellé". A
            // null label leaves the text after the dash empty.
            return $"{CodePrestation} - {LibelleCommercial}";
        }
    }

    

}
