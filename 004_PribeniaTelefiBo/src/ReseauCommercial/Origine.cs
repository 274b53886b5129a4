/*
 * Serialized Origine record scoped by CodeSocieteGestion and CodeReseau, with an EstSelectionnable
 * flag and EKIP and provenance codes alongside its code and label.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class Origine
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public string CodeSocieteGestion { get; set; }

        [DataMember]
        public string CodeReseau { get; set; }

        [DataMember]
        public bool EstSelectionnable { get; set; }

        [DataMember]
        public string CodeInfoEkip { get; set; }

        [DataMember]
        public string CodeProvenance { get; set; }
    }
}
