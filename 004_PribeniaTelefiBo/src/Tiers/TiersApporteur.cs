/*
 * Intervenant linked to a concession whose constructor sets the role code from CODE_ROLE.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    [DataContract(Namespace = "")]
    public class TiersApporteur : TiersIntervenant
    {
        public const string CODE_ROLE = "APPO";
        public TiersApporteur()
            : base()
        {
            // Runs after base(), so this value replaces any role the base constructor assigned.
            CodeRole = CODE_ROLE;
        }

        /// <summary>
        /// Concession associée à l'apporteur
        /// </summary>
        [DataMember]
        public virtual ReseauCommercial.Concession Concession { get; set; }
    }
}
