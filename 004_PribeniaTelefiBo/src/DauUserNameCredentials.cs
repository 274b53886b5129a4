namespace Pribenia.Telefi.Bo
{
    using System.Runtime.Serialization;

    /// <summary>
    ///  Représente une classe DauUserNameCredentials
    /// </summary>
    [DataContract]
    public class DauUserNameCredentials : Credentials
    {
        /// <summary>
        /// Carried alongside the inherited Login, LoginDau and IdPoste members when serialized.
        /// </summary>
        [DataMember]
        public string DauPassword { get; set; }
    }
}
