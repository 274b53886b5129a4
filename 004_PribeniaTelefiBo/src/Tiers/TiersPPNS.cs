using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Tiers Personne Physique non Salarié
    /// </summary>
    [DataContract(Namespace = "")]
    public class TiersPPNS : TiersParticulier
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public TiersPPNS()
        {
            // Marks this instance as the PPNS tiers type; the code is set here rather than in the
            // base class, so a subclass constructor that sets another code would override it.
            CodeTypeTiers = "PPNS";
        }

        /// <summary>
        /// Capital ou Patrimoine professionnel suffisant
        /// </summary>
        [DataMember]
        public virtual bool? TaxePro { get; set; }

        /// <summary>
        /// Assujetti TVA
        /// </summary>
        [DataMember]
        public virtual bool? AssujetiTva { get; set; }

        /// <summary>
        /// Ville R.C.S.
        /// </summary>
        [DataMember]
        public virtual string VilleRCS { get; set; }

        /// <summary>
        /// Code Siren
        /// </summary>
        [DataMember]
        public virtual string CodeSIREN { get; set; }

        /// <summary>
        /// Complément Siren
        /// </summary>
        [DataMember]
        public virtual string ComplementSIREN { get; set; }

        /// <summary>
        /// Code APE
        /// </summary>
        [DataMember]
        public virtual string CodeAPE { get; set; }

        /// <summary>
        /// Code Secteur
        /// </summary>
        [DataMember]
        public virtual string CodeSecteur { get; set; }

        /// <summary>
        /// Code profession
        /// </summary>
        [DataMember]
        public virtual string CodeProfession { get; set; }

        /// <summary>
        /// Titre professionnel
        /// </summary>
        [DataMember]
        public virtual string TxtProfession { get; set; }

        /// <summary>
        /// Code pays d’immatricluation
        /// </summary>
        [DataMember]
        public virtual string CodePaysImmatriculation { get; set; }
    }
}
