/*
 * Adds Nom and Prenom to an intervenant; its constructor stamps CodeRole with CODE_ROLE, "CONS",
 * on instances created with new.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    [DataContractAttribute(Namespace = "")]
    public class TiersConseiller : TiersIntervenant
    {
        public const string CODE_ROLE = "CONS";
        #region Constructeurs
        public TiersConseiller()
        {
            this.CodeRole = CODE_ROLE;
        }
        #endregion

        #region Proprietes

        [DataMember]
        public virtual string Nom { get; set; }

        [DataMember]
        public virtual string Prenom { get; set; }

        #endregion
    }
}
