/*
 * Intervenant in the "GEST" role, assigned by the constructor on new instances. It adds Nom,
 * Prenom, Login and AdresseMail as plain serialized strings, with no sanitizing or linking logic.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    [DataContractAttribute(Namespace = "")]
    public class TiersGestionnaire : TiersIntervenant
    {
        public const string CODE_ROLE = "GEST";
        #region Constructeurs
        public TiersGestionnaire()
        {
            this.CodeRole = CODE_ROLE;
        }
        #endregion

        #region Proprietes

        [DataMember]
        public virtual string Nom { get; set; }

        [DataMember]
        public virtual string Prenom { get; set; }

        [DataMember]
        public virtual string Login { get; set; }

        [DataMember]
        public virtual string AdresseMail { get; set; }
        #endregion
    }
}
