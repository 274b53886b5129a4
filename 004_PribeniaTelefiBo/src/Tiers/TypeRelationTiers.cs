using System.Collections.Generic;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.Tiers;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Métier Relation Tiers.
    /// </summary>
    [DataContract(Namespace = "")]
    public class TypeRelationTiers : CodeLibelle
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public TypeRelationTiers()
        {
        }

        /// <summary>
        /// Obtient ou définit la liste des codes des sous types du tiers .
        /// </summary>
        public virtual IList<string> ListCodeSousTypeTiers { get; set; }
        /// <summary>
        /// Serialization wrapper exposing the IList as a concrete List; callers should use
        /// ListCodeSousTypeTiers.
        /// </summary>
        [DataMember(Name = "ListCodeSousTypeTiers")]
        public virtual List<string> _NotUse_CodeSousTypeTiers
        {
            // Nothing initializes ListCodeSousTypeTiers, so this getter receives null on a new
            // instance.
            get { return ListCodeSousTypeTiers.ConvertToList(); }
            set { ListCodeSousTypeTiers = value; }
        }
    }
}
