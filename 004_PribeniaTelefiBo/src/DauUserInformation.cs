/*
 * Data contract holding DauLogin, DauProfileCode, TiersMid, DauAccountType and SubjectId. All five
 * properties are serialized, and this class neither checks nor sets defaults for any of them.
 */
namespace Pribenia.Telefi.Bo
{
    using System.Runtime.Serialization;

    /// <summary>
    ///  Représente une classe DauUserInformation
    /// </summary>
    [DataContract]
    public class DauUserInformation
    {
        [DataMember]
        public string DauLogin { get; set; }

        [DataMember]
        public string DauProfileCode { get; set; }

        [DataMember]
        public string TiersMid { get; set; }

        [DataMember]
        public DauAccountType DauAccountType { get; set; }

        [DataMember]
        public string SubjectId { get; set; }
    }
}
