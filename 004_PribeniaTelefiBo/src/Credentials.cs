/*
 * Serializable base for login data (Login, LoginDau, IdPoste). The KnownType attributes let a data
 * contract serializer send or receive any of the three subclasses wherever Credentials is
 * declared.
 */
namespace Pribenia.Telefi.Bo
{
    using System.Runtime.Serialization;

    /// <summary>
    ///  Représente une classe Credentials.
    /// </summary>
    [DataContract]
    [KnownType(typeof(WindowsCredentials))]
    [KnownType(typeof(UserNameCredentials))]
    [KnownType(typeof(DauUserNameCredentials))]
    public class Credentials
    {
        [DataMember]
        public string Login { get; set; }

        [DataMember]
        public string LoginDau { get; set; }

        [DataMember]
        public string IdPoste { get; set; }
    }
}
