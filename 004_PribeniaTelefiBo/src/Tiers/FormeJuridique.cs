using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Legal form from the reference list, tied to a single tiers sub-type.
    /// </summary>
    public class FormeJuridique : CodeLibelle 
    {
        /// <summary>
        /// Code du sous type de tiers auquel est rattaché la forme juridique
        /// </summary>
        [DataMember]
        public virtual string CodeSousTypeTiers { get; set; }
       
    }
}
