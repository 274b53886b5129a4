/*
 * Kinds of alert, serialized through a data contract, with explicit values starting at 1.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract]
    public enum EAlerteType
    {
        [EnumMember]
        Flag = 1,
        [EnumMember]
        Texte = 2,
        [EnumMember]
        Date = 3
    }
}
