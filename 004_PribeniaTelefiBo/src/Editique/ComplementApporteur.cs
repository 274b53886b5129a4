using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Editique
{
    /// <summary>
    /// BO pour les complements de l'apporteur Edit
    /// </summary>
    [DataContract(Namespace = "")]
    public class ComplementApporteur
    {
        /// <summary>
        /// PK. Le code d'immatriculation 
        /// </summary>
        [DataMember]
        public virtual string CodeConcession { get; set; }

        /// <summary>
        /// L'adresse normalisée 1.
        /// </summary>
        [DataMember]
        public virtual string AdresseNormalisee1 { get; set; }

        /// <summary>
        /// L'adresse normalisée 2.
        /// </summary>
        [DataMember]
        public virtual string AdresseNormalisee2 { get; set; }

        /// <summary>
        /// L'adresse normalisée 3.
        /// </summary>
        [DataMember]
        public virtual string AdresseNormalisee3 { get; set; }

        /// <summary>
        /// L'adresse normalisée 4.
        /// </summary>
        [DataMember]
        public virtual string AdresseNormalisee4 { get; set; }

        /// <summary>
        /// L'adresse normalisée 5.
        /// </summary>
        [DataMember]
        public virtual string AdresseNormalisee5 { get; set; }

        /// <summary>
        /// Le code NPAI.
        /// </summary>
        [DataMember]
        public virtual string CodeNPAI { get; set; }

        /// <summary>
        /// Le numero ORIAS.
        /// </summary>
        [DataMember]
        public virtual string NumeroORIAS { get; set; }

        /// <summary>
        /// La date de l'immatriculation du type OA.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateImmatIOA { get; set; }

        /// <summary>
        /// La date de la radiation d'immatriculation du type OA.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateRadiationIOA { get; set; }

        /// <summary>
        /// La date de l'immatriculation du type OB.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateImmatIOB { get; set; }

        /// <summary>
        /// La date de la radiation d'immatriculation du type OB.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateRadiationIOB { get; set; }
    }
}
