using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo
{
    /// <summary>
    /// Type du compte DAU de l'utilisateur
    /// </summary>
    [DataContract]
    public enum DauAccountType
    {
    }
}
