/*
 * Links a supporting document from the editique catalogue to both a tarification and a project for
 * a third-party role, with optional free-text label.
 */
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.Editique;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class JustificatifDevisPFP
    {
        [DataMember]
        public int IdJustificatifDevisPFP { get; set; }

        [DataMember]
        public long IdTarification { get; set; }

        [DataMember]
        public long IdProjet { get; set; }

        [DataMember]
        public string CodeRoleTiers { get; set; }

        [DataMember]
        public JustificatifsEditique JustificatifsEditique { get; set; }

        [DataMember]
        public string LibelleSaisieLibre { get; set; }
    }
}
