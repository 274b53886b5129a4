using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    /// <summary>
    /// Parcours de signature électronique choisi
    /// </summary>
    [DataContract(Namespace = "")]
    public enum TypeParcoursSignatureElectroniqueEnum
    {
    }
}
