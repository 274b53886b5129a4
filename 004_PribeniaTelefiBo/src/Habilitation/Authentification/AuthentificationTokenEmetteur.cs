/*
 * Issuer of an authentication token. Because no Namespace is given, the data contract keeps its
 * default namespace.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation.Authentification
{
    /// <summary>
    /// Emetteur d'un jeton d'authentification
    /// </summary>
    [DataContract]
    public enum AuthentificationTokenEmetteur
    {
        [EnumMember]
        Cynonix,

        [EnumMember]
        TelefiCorporate
    }
}
