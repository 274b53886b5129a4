using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract]
    public enum EPreconisationGage
    {
        /// <summary>
        /// The EnumMember Value strings are what travels on the wire, so renaming a member is
        /// harmless but changing a Value string breaks existing clients.
        /// </summary>
        [EnumMember(Value = "Aucune")]
        Aucune = 0,

        [EnumMember(Value = "Obligatoire")]
        Obligatoire = 1,

        [EnumMember(Value = "Libre")]
        Libre = 2,

        [EnumMember(Value = "Inutile")]
        Inutile = 3,

        // Nom employé par les modules clients : le gage facultatif laisse le choix libre.
        Facultatif = Libre,
    }
}
