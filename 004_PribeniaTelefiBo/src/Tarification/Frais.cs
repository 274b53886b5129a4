using System.Xml.Serialization;
using Pribenia.Telefi.Bo.PolPrix;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    /// <summary>
    /// Classe représentant les données de Tarification.Frais.Frais
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class Frais
    {
        /// <summary>
        /// ContratFraisDossier
        /// </summary>
        [DataMember]
        public virtual FraisDossier ContratFraisDossier { get; set; }  // Ne NULL jamais MAJ 13/01/2011

        /// <summary>
        /// Montant des Frais de ce financement
        /// </summary>
        [DataMember]
        public virtual double MontantFraisDossiers { get; set; }  // Ne NULL jamais MAJ 13/01/2011

        /// <summary>
        /// Pre-tax counterpart of MontantFraisDossiers; both are non-nullable, so an unset fee
        /// reads as 0.
        /// </summary>
        [DataMember]
        public virtual double MontantFraisDossiersHT { get; set; } // Ne NULL jamais MAJ 13/01/2011

        /// <summary>
        /// Nullable so that the absence of an initial amount is distinct from a zero fee.
        /// </summary>
        [DataMember]
        public virtual double? MontantFraisDossiersInitial { get; set; }

        /// <summary>
        /// Etalement des Frais de dossiers
        /// </summary>
        [DataMember]
        public virtual int EtalementFrais { get; set; }

        /// <summary>
        /// EcheanceDebut and EcheanceFin bound the instalments over which the fee is spread.
        /// </summary>
        [DataMember]
        public virtual int EcheanceDebut { get; set; }

        [DataMember]
        public virtual int EcheanceFin { get; set; }

        [DataMember]
        public virtual int Periodicite { get; set; }

        [DataMember]
        public virtual bool IsFraisDossierTx { get; set; }

        [DataMember]
        public virtual bool IsEcretementFraisDossier { get; set; } // Ne NULL jamais MAJ 13/01/2011

        /// <summary>
        /// Minimum, maximum, flat amount and rate entered by the user are all nullable; null means
        /// not entered.
        /// </summary>
        [DataMember]
        public virtual double? MontantMiniFraisSaisie { get; set; }

        [DataMember]
        public virtual double? MontantMaxiFraisSaisie { get; set; }

        [DataMember]
        public virtual double? MontantForfaitaireSaisie { get; set; }

        [DataMember]
        public virtual double? TauxFraisSaisie { get; set; }

        [DataMember]
        public virtual bool IsFraisModifie { get; set; } // Ne NULL jamais MAJ 13/01/2011

        public Frais()
        {

        }
    }
}
