using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    /// <summary>
    /// Présence de la fiche de traçabilité d'un dossier
    /// </summary>
    [DataContract(Namespace = "")]
    public enum StatutFicheTraca
    {
        [EnumMember]
        Success,

        [EnumMember]
        Absent,

        [EnumMember]
        ACTIF,

        [EnumMember]
        INACTIF
    }
}
