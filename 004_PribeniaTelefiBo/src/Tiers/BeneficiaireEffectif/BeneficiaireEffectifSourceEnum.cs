using System.ComponentModel;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif
{
    /// <summary>
    /// Description and EnumMember carry the same four-letter code, so keep both in step when
    /// editing either one.
    /// </summary>
    [DataContract]
    public enum BeneficiaireEffectifSourceEnum
    {
        [Description("ELLI")]
        [EnumMember(Value = "ELLI")]
        Ellisphere,
        [Description("CLIE")]
        [EnumMember(Value = "CLIE")]
        Client,
        [Description("GEST")]
        [EnumMember(Value = "GEST")]
        Gestionnaire,

        // Nom employé par l'orchestration pour les bénéficiaires saisis côté client : relus comme
        // Client (EstSourceClient), ils en ont le code.
        DdExtranet = Client
    }
}
