using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    /// <summary>
    /// Etat d'une adresse
    /// </summary>
    [DataContract(Namespace = "")]
    public enum EtatAdresse
    {
    }
}
