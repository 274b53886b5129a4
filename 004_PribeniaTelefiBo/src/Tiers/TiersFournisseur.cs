/*
 * Intervenant in the "FOUR" role, set by the constructor on new instances, which also carries a
 * ReseauCommercial.Fournisseur in its Tiers property.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    [DataContractAttribute(Namespace = "")]
    public class TiersFournisseur : TiersIntervenant
    {
        public const string CODE_ROLE = "FOUR";

        #region Constructeurs
        public TiersFournisseur()
        {
            this.CodeRole = CODE_ROLE;
        }
        #endregion

        #region Proprietes

        [DataMember]
        public virtual ReseauCommercial.Fournisseur Tiers { get; set; }

        #endregion
    }
}
