namespace Pribenia.Telefi.Bo
{
    using System.Runtime.Serialization;

    /// <summary>
    ///  Représente une classe UserNameCredentials.
    /// </summary>
    [DataContract]
    public class UserNameCredentials : Credentials
    {
        /// <summary>
        /// Carried alongside the inherited Login, LoginDau and IdPoste members when serialized.
        /// </summary>
        [DataMember]
        public string Password { get; set; }
    }
}
