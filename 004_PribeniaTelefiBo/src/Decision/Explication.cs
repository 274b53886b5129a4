using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    /// <summary>
    /// One line of explanation for a decision, carrying both a code and its text.
    /// </summary>
    [DataContract]
    public class Explication
    {
        /// <summary>
        /// numero de l'explication
        /// </summary>
        [DataMember]
        public string NumeroSequence { get; set; }

        /// <summary>
        /// consequence de l'explication
        /// </summary>
        [DataMember]
        public string CodeExplication { get; set; }

        /// <summary>
        /// consequence de l'explication ( libelle textuel )
        /// </summary>
        [DataMember]
        public string LibelleExplication{ get; set; }

    }
}
