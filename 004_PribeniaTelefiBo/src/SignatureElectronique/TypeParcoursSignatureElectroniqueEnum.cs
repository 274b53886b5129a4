using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    /// <summary>
    /// Parcours de signature électronique choisi
    /// </summary>
    [DataContract(Namespace = "")]
    public enum TypeParcoursSignatureElectroniqueEnum
    {
        /// <summary>Le signataire signe en face à face avec l'apporteur.</summary>
        [EnumMember]
        FaceAface,

        /// <summary>Le signataire signe seul, à distance, depuis le lien reçu.</summary>
        [EnumMember]
        Adistance,

        /// <summary>Le signataire signe à distance, accompagné par l'apporteur.</summary>
        [EnumMember]
        FaceAfaceAdistance
    }
}
