using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Application
{
    /// <summary>
    /// Informations sur un client Telefi
    /// </summary>
    [DataContract]
    public class ClientApplicationInformations : IExtensibleDataObject
    {
        /// <summary>
        /// Keeps unknown members received from a newer client so they survive a round trip.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// Indique si le client est en mode TEST ou pas
        /// </summary>
        [DataMember(Order=3)]
        public bool ModeTestActive { get; set; }

        /// <summary>
        /// Informations sur le poste de travail du client
        /// </summary>
        [DataMember(Order = 2)]
        public ClientOrdinateurInformations OrdinateurInformations { get; set; }

        /// <summary>
        /// Identifiant unique du client
        /// </summary>
        [DataMember(Order = 1)]
        public string UniqueId { get; set; }

        /// <summary>
        /// Numéro de version du client
        /// </summary>
        [DataMember(Order = 0)]
        public Version Version { get; set; }
    }
}
