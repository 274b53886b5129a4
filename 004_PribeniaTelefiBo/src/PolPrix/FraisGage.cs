using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Représente les paramètres du frais gage
    /// </summary>
    [DataContract(Namespace = "")]
    [System.Diagnostics.DebuggerDisplay("FraisGage[IdFraisGage={IdFraisGage} / Libelle={Libelle} / Montant={Montant} / NombreMois={NombreMois} / DateValiditeDebut={DateValiditeDebut} / DateValiditeFin={DateValiditeFin}]")]
    public class FraisGage
    {
        /// <summary>
        /// date de début de validité
        /// </summary>
        [DataMember]
        public virtual DateTime DateValiditeDebut { get; set; }
        
        /// <summary>
        /// date de fin de validité
        /// </summary>
        [DataMember]
        public virtual DateTime? DateValiditeFin { get; set; }
        
        /// <summary>
        /// identifiant du frais de gage
        /// </summary>
        [DataMember]
        public virtual string IdFraisGage { get; set; }
        
        /// <summary>
        /// libelle
        /// </summary>
        [DataMember]
        public virtual string Libelle { get; set; }
        
        /// <summary>
        /// montant du frais de gage
        /// </summary>
        [DataMember]
        public virtual double Montant { get; set; }
        
        /// <summary>
        /// nombre de mois de validité
        /// </summary>
        [DataMember]
        public virtual int NombreMois { get; set; }
    }
}
