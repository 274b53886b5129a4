/*
 * Purpose an authentication token is issued for. Each member name is the value exchanged in the
 * data contract.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation.Authentification
{
    /// <summary>
    /// Usage d'un jeton d'authentification
    /// </summary>
    [DataContract]
    public enum AuthentificationTokenUsage
    {
        [EnumMember]
        SignatureElectronique,

        [EnumMember]
        VivaContact
    }
}
