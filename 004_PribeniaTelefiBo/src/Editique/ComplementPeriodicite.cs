using System.Runtime.Serialization;

// ReSharper disable InconsistentNaming

namespace Pribenia.Telefi.Bo.Editique
{
    /// <summary>
    /// BO pour les complements de Periodicite Edit
    /// </summary>
    [DataContract(Namespace = "")]
    public class ComplementPeriodicite
    {
        /// <summary>
        /// Le code de la periodicite.
        /// </summary>
        [DataMember]
        public virtual int CodePeriodicite { get; set; }

        /// <summary>
        /// Le libellé de la periodicite.
        /// </summary>
        [DataMember]
        public virtual string LibellePeriodicite { get; set; }
    }
}
