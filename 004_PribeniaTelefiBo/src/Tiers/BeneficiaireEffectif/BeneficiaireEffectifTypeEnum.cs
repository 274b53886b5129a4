/*
 * Kinds of beneficial owner declaration; the first four members carry a short Description code,
 * while the data contract uses the member names.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif
{
    [DataContract]
    public enum BeneficiaireEffectifTypeEnum
    {
        [Description("PP")]
        [EnumMember]
        PersonnePhysiques,
        [Description("ABS")]
        [EnumMember]
        AucunBeneficiaireSuperieur25Pourcent,
        [Description("SC")]
        [EnumMember]
        SocieteCotee,
        [Description("PM")]
        [EnumMember]
        PersonneMorale,
        /// <summary>
        /// From here on members have no Description attribute, unlike the first four.
        /// </summary>
        [EnumMember]
        NAppartiensPas,
        [EnumMember]
        PersonneHerite,
        [EnumMember]
        PersonnesAssocie,

        // Noms employés par les modules clients pour les bénéficiaires connus (personnes
        // physiques) et pour l'absence de bénéficiaire au-delà de 25 %.
        PersonnePhysique = PersonnePhysiques,
        /// <summary>
        /// Each alias here equals an existing member, so the enum gains no values;
        /// PersonnePhysiques is implicitly 0.
        /// </summary>
        PersonnesPhysiques = PersonnePhysiques,
        BeneficiaireEffectifConnus = PersonnePhysiques,
        Aucun = AucunBeneficiaireSuperieur25Pourcent,
        PasDeBeneficiaireEffectif = AucunBeneficiaireSuperieur25Pourcent
    }
}
