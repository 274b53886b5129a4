using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo
{
    /// <summary>
    /// Sens de tri d'une recherche
    /// </summary>
    [DataContract(Namespace = "")]
    public enum ESortDirection
    {
        [EnumMember]
        Ascending
    }
}
