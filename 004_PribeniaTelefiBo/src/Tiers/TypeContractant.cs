using System.Diagnostics;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.Tiers;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Type d'un tiers (Ex : PPS, PPNS, PMP)
    /// </summary>
    [DataContract(Namespace = "")]
    [DebuggerDisplayAttribute("TypeContractant[CodeTypeTiers='{CodeTypeTiers}' / CodeSousTypeTiers='{CodeSousTypeTiers}' / Libelle='{Libelle}'")]
    public class TypeContractant : CodeLibelle
    {
        /// <summary>
        /// Code du type de tiers
        /// </summary>
        [DataMember]
        public string CodeTypeTiers { get; set; }

        /// <summary>
        /// Code du sous-type de tiers (SANS OBJET pour un PP)
        /// </summary>
        [DataMember]
        public string CodeSousTypeTiers { get; set; }

        /// <summary>
        /// Code is derived and read-only, so a deserialized value is not applied; it is always
        /// rebuilt from the two parts.
        /// </summary>
        [DataMember]
        public override string Code
        {
            // Example: CodeTypeTiers PPNS and a null sub-type give "PPNS-", since concatenation
            // turns null into an empty string.
            get { return CodeTypeTiers + "-" + CodeSousTypeTiers; }
            set { }
        }
    }
}
