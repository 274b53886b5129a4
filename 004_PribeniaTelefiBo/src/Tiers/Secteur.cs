/*
 * Sector code and label with the sub-type codes it applies to, serialized through a concrete List
 * wrapper.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    public class Secteur : CodeLibelle 
    {

        public virtual IList<string> ListCodeSousTypeTiers { get; set; }

        [DataMember(Name = "ListCodeSousTypeTiers")]
        public virtual List<string> _NotUse_CodeSousTypeTiers { get { return this.ListCodeSousTypeTiers.ConvertToList<string>(); } set { this.ListCodeSousTypeTiers = value; } }

    }
}
