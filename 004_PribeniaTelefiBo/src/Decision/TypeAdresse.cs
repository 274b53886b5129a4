using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    /// <summary>
    /// Type d'une adresse
    /// </summary>
    [DataContract(Namespace = "")]
    public enum TypeAdresse
    {
    }
}
