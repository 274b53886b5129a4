/*
 * Holds a work-contract code and label together with the sub-type codes it applies to and default
 * sector and profession codes; the sub-type list reaches serialization only through a concrete
 * List wrapper.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    public class ContratTravail : CodeLibelle
    {
        public virtual IList<string> ListCodeSousTypeTiers { get; set; }

        /// <summary>
        /// Serialized under the ListCodeSousTypeTiers name: the getter converts the IList with
        /// ConvertToList, and the setter stores the incoming List directly.
        /// </summary>
        [DataMember(Name = "ListCodeSousTypeTiers")]
        public virtual List<string> _NotUse_CodeSousTypeTiers { get { return this.ListCodeSousTypeTiers.ConvertToList<string>(); } set { this.ListCodeSousTypeTiers = value; } }

        public string CodeSecteurDefaut { get; set; }

        public string CodeProfessionDefaut { get; set; }
    }
}
