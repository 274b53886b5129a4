using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    /// <summary>
    /// Prestation proposée au client
    /// </summary>
    [DataContract(Namespace = "")]
    public enum SDClient_PropositionPrestation
    {
    }
}
