using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Taux de références
    /// </summary>
    [DataContract(Namespace = "")]
    public class TauxHistorique
    {

        /// <summary>
        /// Valeur du taux des politiques
        /// </summary>
        [DataMember]
        public virtual double Valeur { get; set; }

        /// <summary>
        /// date début de validité
        /// </summary>
        [DataMember]
        public virtual DateTime DateDebutValidite { get; set; }

        /// <summary>
        /// date de fin de validité
        /// </summary>
        [DataMember]
        public virtual DateTime? DateFinValidite { get; set; }

        /// <summary>
        /// date de création
        /// </summary>
        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        /// <summary>
        /// date de modification
        /// </summary>
        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        /// <summary>
        /// login de la création
        /// </summary>
        [DataMember]
        public virtual string LoginCreation { get; set; }

        /// <summary>
        /// login de la modification
        /// </summary>
        [DataMember]
        public virtual string LoginModification { get; set; }

        /// <summary>
        /// login du dernier utilisateur à avoir demandé une date de début de validité
        /// </summary>
        [DataMember]
        public virtual string LoginDebutValidite { get; set; }

        /// <summary>
        /// login du dernier utilisateur à avoir demandé une date de fin de validité
        /// </summary>
        [DataMember]
        public virtual string LoginFinValidite { get; set; }

        /// <summary>
        /// Code du taux
        /// </summary>
        [DataMember]
        public virtual string CodeTaux { get; set; }

        /// <summary>
        /// Code Guid
        /// </summary>
        [DataMember]
        public virtual string CodeGuid { get; set; }
    }
}
