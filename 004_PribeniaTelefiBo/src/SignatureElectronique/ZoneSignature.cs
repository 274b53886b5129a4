using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    /// <summary>
    /// Classe représentant une zone de signature (un emplacement prévu dans un document PDF pour y apposer soit une image, soit du texte, soit les deux).
    /// </summary>
    [DataContract(Namespace = "")]
    public class ZoneSignature
    {
        /// <summary>
        /// Name of the form field in the PDF where the signature goes.
        /// </summary>
        [DataMember]
        public string NomAcroform { get; set; }


        /// <summary>
        /// Whether the zone takes an image, text or both.
        /// </summary>
        [DataMember]
        public TypesZoneSignature TypeZoneSignature { get; set; }
    }
}
