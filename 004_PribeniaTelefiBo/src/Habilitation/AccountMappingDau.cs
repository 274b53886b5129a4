using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
    /// <summary>
    /// Classe de mapping des profils en fonction du DAU.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class AccountMappingDau
    {
        /// <summary>
        /// Obtient ou défini le profil T3 dans le DAU.
        /// </summary>
        [DataMember]
        public string ProfilT3 { get; set; }

        /// <summary>
        /// Obtient ou défini le profil T4 dans le DAU.
        /// </summary>
        [DataMember]
        public string ProfilT4 { get; set; }

        /// <summary>
        /// Obtient ou défini l'utilisateur correspondant au profile T3
        /// </summary>
        [DataMember]
        public string UserT3 { get; set; }

        /// <summary>
        /// Obtient ou défini l'utilisateur correspondant au profile T4
        /// </summary>
        [DataMember]
        public string UserT4 { get; set; }

        /// <summary>
        /// Obtient ou défini l'identifiant du mapping.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }
    }
}
