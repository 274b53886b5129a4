using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    /// <summary>
    /// Immatriculation de l'entreprise au registre du commerce et des sociétés (RCS) de sa circonscription
    /// </summary>
    [DataContract]
    public class RCS
    {
        /// <summary>
        /// Commune du registre
        /// </summary>
        [DataMember]
        public string Commune { get; set; }

        /// <summary>
        /// Date d'inscription au registre, si connue
        /// </summary>
        [DataMember]
        public DateTime? DateInscription { get; set; }

        /// <summary>
        /// Numéro d'immatriculation
        /// </summary>
        [DataMember]
        public string Numero { get; set; }
    }
}
