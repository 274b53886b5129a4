using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo
{
    /// <summary>
    /// Classification des modèles de bien utilisée comme filtre de recherche.
    /// Standard et Argus désignent les mêmes filtres que STANDARD et ARGUS.
    /// </summary>
    [DataContract(Namespace = "")]
    public enum EFiltreClassificationModele
    {
        [EnumMember]
        STANDARD,

        [EnumMember]
        FLASH,

        [EnumMember]
        ARGUS,

        [EnumMember]
        TOUT,

        [EnumMember]
        Flotte,

        [EnumMember]
        Siv,

        [EnumMember]
        UtilisateurMGM,

        [EnumMember]
        RecherchePlusStandardNeufPuisOccasion,

        [EnumMember]
        CodeModele,

        [EnumMember]
        MarqueModeleGammeTarificationGenerationEnergie,

        Standard = STANDARD,
        Argus = ARGUS
    }
}
