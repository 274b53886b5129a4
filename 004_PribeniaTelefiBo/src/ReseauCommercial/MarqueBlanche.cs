/*
 * Serialized MarqueBlanche record that ties a CodeMarque to a CodeGroupe, with short and full
 * labels. Its DataContract keeps the default namespace rather than an empty one.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System.Runtime.Serialization;

    [DataContract]
    public class MarqueBlanche
    {
        [DataMember]
        public string CodeGroupe { get; set; }

        [DataMember]
        public string CodeMarque { get; set; }

        [DataMember]
        public string LibelleCourt { get; set; }

        [DataMember]
        public string Libelle { get; set; }
    }
}
