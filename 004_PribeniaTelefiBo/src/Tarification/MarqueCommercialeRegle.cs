/*
 * Describes a rule mapping management company, network, market, client type and asset usage codes
 * to a commercial brand and its offer and letter labels.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class MarqueCommercialeRegle
    {
        [DataMember]
	    public virtual int Id { get; set; }

        [DataMember]
	    public virtual string CodeMarqueCommerciale { get; set; }

        [DataMember]
        public virtual string LibelleOffre { get; set; }

        [DataMember]
	    public virtual string LibelleCourrier { get; set; }

        [DataMember]
	    public virtual string CodeSocieteGestion { get; set; }

        [DataMember]
	    public virtual string CodeReseau { get; set; }

        [DataMember]
	    public virtual string CodeMarche { get; set; }

        [DataMember]
	    public virtual string CodeTypeTiersClient { get; set; }

        [DataMember]
	    public virtual string CodeUsageBien { get; set; }

        /// <summary>
        /// Not a DataMember, so it is computed on read and never serialized.
        /// </summary>
        public int Pertinence
        {
            get 
            {
                // Scores how specific the rule is with weights 4, 2 and 1, giving 0 to 7; any rule
                // with a CodeReseau outranks every rule without one.
                int pertinence = 0;

                if (!string.IsNullOrEmpty(this.CodeReseau))
                {
                    pertinence += 4;
                }

                if (!string.IsNullOrEmpty(this.CodeTypeTiersClient))
                {
                    pertinence += 2;
                }

                // Example: CodeReseau "R1", CodeTypeTiersClient empty, CodeUsageBien "U" gives 4 +
                // 1 = 5; CodeSocieteGestion and CodeMarche never count.
                if (!string.IsNullOrEmpty(this.CodeUsageBien))
                {
                    pertinence += 1;
                }

                return pertinence;
            }
        }
    }
}
