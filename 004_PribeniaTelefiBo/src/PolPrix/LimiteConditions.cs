using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Représente les conditions d'une limite
    /// </summary>
    [DataContract(Namespace = "")]
    public class LimiteConditions
    {
        /// <summary>
        /// code de la condition
        /// </summary>
        [DataMember]
        public virtual string CodeCond { get; set; }

        /// <summary>
        /// limite parent
        /// </summary>
        [DataMember]
        public virtual Limite Limite { get; set; }

        /// <summary>
        /// borne mini sur l'âge de demande
        /// </summary>
        [DataMember]
        public virtual int? AgeMini { get; set; }

        /// <summary>
        /// borne maxi sur l'âge de demande
        /// </summary>
        [DataMember]
        public virtual int? AgeMaxi { get; set; }

        /// <summary>
        /// Âge fixé à la fin du contrat
        /// </summary>
        [DataMember]
        public virtual int? AgeFinContrat { get; set; }

        /// <summary>
        /// cylindrée minimale
        /// </summary>
        [DataMember]
        public virtual int? CylindreeMini { get; set; }

        /// <summary>
        /// Cylindrée maximale
        /// </summary>
        [DataMember]
        public virtual int? CylindreeMaxi { get; set; }

        /// <summary>
        /// prix d'achat mini
        /// </summary>
        [DataMember]
        public virtual double? PrixAchatMini { get; set; }

        /// <summary>
        /// prix d'achat maxi
        /// </summary>
        [DataMember]
        public virtual double? PrixAchatMaxi { get; set; }

        /// <summary>
        /// Durée minimale du dossier
        /// </summary>
        [DataMember]
        public virtual int? DureeMini { get; set; }

        /// <summary>
        /// Durée maximale du dossier
        /// </summary>
        [DataMember]
        public virtual int? DureeMaxi { get; set; }

        /// <summary>
        /// Montant minimal de la VP TTC
        /// </summary>
        [DataMember]
        public virtual double? VpMini { get; set; }

        /// <summary>
        /// Montant maximal de la VP TTC
        /// </summary>
        [DataMember]
        public virtual double? VpMaxi { get; set; }

        /// <summary>
        /// le taux de loyer minimal
        /// </summary>
        [DataMember]
        public virtual double? TauxLoyerMin { get; set; }

        /// <summary>
        /// le taux de loyer maximal
        /// </summary>
        [DataMember]
        public virtual double? TauxLoyerMax { get; set; }

        /// <summary>
        /// le taux d'apport minimal
        /// </summary>
        [DataMember]
        public virtual double? TauxApportMin { get; set; }

        /// <summary>
        /// le taux d'apport maximal
        /// </summary>
        [DataMember]
        public virtual double? TauxApportMax { get; set; }

        /// <summary>
        /// le taux de dépot minimal
        /// </summary>
        [DataMember]
        public virtual double? TauxDepotMin { get; set; }

        /// <summary>
        /// le taux de dépot maximal
        /// </summary>
        [DataMember]
        public virtual double? TauxDepotMax { get; set; }

        /// <summary>
        /// le taux de vr minimal
        /// </summary>
        [DataMember]
        public virtual double? TauxVrMin { get; set; }

        /// <summary>
        /// le taux de vr maximal
        /// </summary>
        [DataMember]
        public virtual double? TauxVrMax { get; set; }

        /// <summary>
        /// Code de l'usage du bien.
        /// </summary>
        /// <value>Code de l'usage du bien.</value>
        [DataMember]
        public virtual string CodeUsageBien { get; set; }

        /// <summary>
        /// produit commercial éligible
        /// </summary>
        [DataMember]
        public virtual string ProduitCommercial { get; set; }

        /// <summary>
        /// produit financier éligible
        /// </summary>
        [DataMember]
        public virtual string ProduitFinancier { get; set; }

        /// <summary>
        /// code du type de tarification
        /// </summary>
        [DataMember]
        public virtual string TypeTarifcation { get; set; }

        /// <summary>
        /// type d'engagement de reprise
        /// </summary>
        [DataMember]
        public virtual string TypeEngagementReprise { get; set; }

        /// <summary>
        /// code de la nature du bien
        /// </summary>
        [DataMember]
        public virtual string CodeNatureBien { get; set; }

        /// <summary>
        /// filtre sur l'utilisation du bien : optimum en promotion ou non
        /// </summary>
        [DataMember]
        public virtual string FiltreUtilisation { get; set; }

        /// <summary>
        /// kilométrage minimum du bien (clause VO)
        /// </summary>
        [DataMember]
        public virtual int? KmMini { get; set; }

        /// <summary>
        /// kilométrage maximum du bien (clause VO)
        /// </summary>
        [DataMember]
        public virtual int? KmMaxi { get; set; }

        /// <summary>
        /// Gets or sets the limite condition soustypetierss.
        /// </summary>
        /// <value>The limite condition soustypetierss.</value>
        public virtual IList<string> ListCodeSousTypeTiers { get; set; }

        /// <summary>
        /// Gets or sets the _not use code soustypetierss.
        /// </summary>
        /// <value>The _not use code soustypetierss.</value>
        [DataMember(Name = "ListCodeSousTypeTiers")]
        public virtual List<string> _NotUse_CodeSousTypeTiers
        {
            // Sub-type codes travel as "ListCodeSousTypeTiers". The IList property is the one to
            // use in code.
            get { return this.ListCodeSousTypeTiers.ConvertToList(); }
            // The deserialized list becomes the backing collection without a copy.
            set { ListCodeSousTypeTiers = value; }
        }
    }
}
