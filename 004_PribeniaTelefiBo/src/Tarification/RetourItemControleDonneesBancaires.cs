/*
 * One checked bank entry: IBAN, bank code, branch code and country code.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract()]
    public class RetourItemControleDonneesBancaires
    {

        [DataMember()]
        public string IBAN { get; set; }

        [DataMember()]
        public string CodeBanque { get; set; }

        [DataMember()]
        public string CodeGuichet { get; set; }

        [DataMember()]
        public string CodePays { get; set; }
    }
}
