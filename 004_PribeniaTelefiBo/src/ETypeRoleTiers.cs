using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo
{
    /// <summary>
    /// Rôle d'un tiers dans une tarification.
    /// Les noms en capitales sont ceux du contrat de données ; les autres noms, employés par les
    /// modules clients, désignent les mêmes rôles (le contractant est le client, le
    /// cocontractant le co-client).
    /// </summary>
    [DataContract(Namespace = "")]
    public enum ETypeRoleTiers
    {
        [EnumMember]
        CLIENT,

        [EnumMember]
        COCONTRACTANT,

        [EnumMember]
        CAUTION,

        [EnumMember]
        PERSONNEPHYSIQUEASSURE,

        [EnumMember]
        BIEN,

        CONTRACTANT = CLIENT,
        Client = CLIENT,
        Contractant = CLIENT,
        CoClient = COCONTRACTANT,
        CoContractant = COCONTRACTANT,
        Caution = CAUTION,
        Bien = BIEN
    }
}
