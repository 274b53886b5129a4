using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Classe métier TypeFraisDossier
    /// </summary>
    [DataContract(Namespace = "")]

    public class TypeFraisDossier
    {
        /// <summary>
        /// IdTypeFraisDossier
        /// </summary>
        [DataMember]
        public virtual int IdTypeFraisDossier { get; set; }
        /// <summary>
        /// Libelle
        /// </summary>
        [DataMember]
        public virtual string Libelle { get; set; }

    }
}
