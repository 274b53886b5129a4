using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Intervenant au contrat de type Repreneur
    /// </summary>
    [DataContract(Namespace = "")]
    public class TiersRepreneur : TiersIntervenant
    {
        /// <summary>
        /// Role code assigned to every new Repreneur; other roles compare against this value.
        /// </summary>
        public const string CODE_ROLE = "RFOU";

        /// <summary>
        /// Constructeur
        /// </summary>
        public TiersRepreneur()
        {
            // Sets the role in the constructor so a deserialized or new instance carries it;
            // DataContractSerializer does not run constructors, so the serialized CodeRole must
            // carry it too.
            CodeRole = CODE_ROLE;
        }

        /// <summary>
        /// Tiers CGA
        /// </summary>
        [DataMember]
        public virtual ReseauCommercial.TiersCGA Tiers { get; set; }

    }
}
