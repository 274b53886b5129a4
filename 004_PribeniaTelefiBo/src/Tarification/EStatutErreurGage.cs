using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    /// <summary>
    /// Aucun = 0 is also the default of an unset field.
    /// </summary>
    [DataContract]
    public enum EStatutErreurGage
    {
        [EnumMember(Value = "AUCUN")]
        Aucun = 0,

        [EnumMember(Value = "COMPATIBLE")]
        Compatible = 1,

        [EnumMember(Value = "INCOMPATIBLE")]
        Incompatible = 2,

        /// <summary>
        /// The wire value contains a space ("HORS CREDIT"), so consumers must match it exactly.
        /// </summary>
        [EnumMember(Value = "HORS CREDIT")]
        HorsCredit = 3,

        // Noms employés par les modules clients : un gage incompatible ne peut pas être résolu
        // en local (erreur bloquante), un gage hors crédit est bon après étude (avertissement).
        NonResolvableEnLocal = Incompatible,
        BonApresetude = HorsCredit,
    }
}
