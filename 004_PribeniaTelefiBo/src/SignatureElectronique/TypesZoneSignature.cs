using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{

    /// <summary>
    /// Enumération des différents types de zones de signature
    /// </summary>
    [DataContract(Namespace = "")]
    public enum TypesZoneSignature
    {
        /// <summary>
        /// Paraphes
        /// </summary>
        [EnumMember]
        Paraphes,

        /// <summary>
        /// Signature
        /// </summary>
        [EnumMember]
        Signature
    }
}
