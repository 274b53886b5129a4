/*
 * Type of a distribution channel. Each member name is what the data contract exchanges.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    /// <summary>
    /// Type d'un canal de distribution
    /// </summary>
    [DataContract(Namespace = "")]
    public enum ECanalType
    {
        [EnumMember]
        Interne,

        [EnumMember]
        PersoFi,

        [EnumMember]
        Derogatoire,

        [EnumMember]
        WebIndirect
    }
}
