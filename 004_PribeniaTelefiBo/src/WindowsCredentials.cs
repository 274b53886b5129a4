namespace Pribenia.Telefi.Bo
{
    using System.Runtime.Serialization;

    /// <summary>
    ///  Représente une classe WindowsCredentials.
    /// </summary>
    [DataContract]
    public class WindowsCredentials : Credentials
    {
    }
}
