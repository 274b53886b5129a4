using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Messagerie
{
    /// <summary>
    /// One typed key/value entry attached to an email; Type is the key and at most one Value field
    /// is expected to be set.
    /// </summary>
    [DataContract]
    public class EmailMetadata
    {
        #region PROPRIETE
        /// <summary>
        /// Obtient ou défini l'identifiant de l'email parent.
        /// </summary>
        [DataMember]
        public virtual string EmailId { get; set; }

        /// <summary>
        /// Obtient ou défini l'identifiant de la métadonnée.
        /// </summary>
        [DataMember]
        public virtual string Id { get; set; }

        /// <summary>
        /// Obtient ou défini le type de la métadonnée.
        /// </summary>
        [DataMember]
        public virtual string Type { get; set; }

        /// <summary>
        /// Obtient ou défini la valeur de la métadonnée de type date.
        /// </summary>
        [DataMember]
        public virtual DateTime? ValueDate { get; set; }

        /// <summary>
        /// Obtient ou défini la valeur de la métadonnée de type numérique.
        /// </summary>
        [DataMember]
        public virtual double? ValueNumeric { get; set; }

        /// <summary>
        /// Obtient ou défini la valeur de la métadonnée de type texte.
        /// </summary>
        [DataMember]
        public virtual string ValueText { get; set; }
        #endregion
    }
}
