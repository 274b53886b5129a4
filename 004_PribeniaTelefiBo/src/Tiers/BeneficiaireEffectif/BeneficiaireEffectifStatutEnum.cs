/*
 * Beneficial owner statuses, each carrying the same four-letter code as its Description and as its
 * data contract value.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif
{
    [DataContract]
    public enum BeneficiaireEffectifStatutEnum
    {
        /// <summary>
        /// There are no explicit numbers, so Rejete is 0 and an unset value reads as rejected.
        /// </summary>
        [Description("REJE")]
        [EnumMember(Value = "REJE")]
        Rejete,
        [Description("CELL")]
        [EnumMember(Value = "CELL")]
        ConfirmeEllisphere,
        [Description("VALI")]
        [EnumMember(Value = "VALI")]
        Valide,
        [Description("AVAL")]
        [EnumMember(Value = "AVAL")]
        Avalider,
        [Description("EVAL")]
        [EnumMember(Value = "EVAL")]
        ErreurSaisie,

        // Orthographe employée par les modules clients.
        ConfirmeEllipshere = ConfirmeEllisphere
    }
}
