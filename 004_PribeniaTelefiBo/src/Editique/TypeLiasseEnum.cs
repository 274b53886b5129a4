using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Editique
{
    /// <summary>
    /// Type de liasse éditée
    /// </summary>
    [DataContract(Namespace = "")]
    public enum TypeLiasseEnum
    {
        [EnumMember]
        NormalElectronique
    }
}
