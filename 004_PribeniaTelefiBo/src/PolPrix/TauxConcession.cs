using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Dealership rate valid over a dated period, with creation and change audit data.
    /// CodeConcession ties it to a dealership and CodeGuid identifies the row. DateFinValidite null
    /// leaves the period open ended.
    /// </summary>
    [DataContract(Namespace = "")]
    public class TauxConcession
    {

        /// <summary>
        /// TauxConcession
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
        /// Code Concession
        /// </summary>
        [DataMember]
        public virtual string CodeConcession { get; set; }

        /// <summary>
        /// Code Guid
        /// </summary>
        [DataMember]
        public virtual string CodeGuid { get; set; }
    }
}
