using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    /// <summary>
    /// Type d'un RIB
    /// </summary>
    [DataContract(Namespace = "")]
    public enum TypeRIB
    {
    }
}
