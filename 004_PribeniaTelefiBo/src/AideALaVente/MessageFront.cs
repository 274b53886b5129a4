using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.AideALaVente
{
    /// <summary>
    /// Message affiché sur le poste client (accueil, écran de connexion).
    /// </summary>
    [DataContract(Namespace = "")]
    public class MessageFront
    {
        /// <summary>
        /// Date du message
        /// </summary>
        [DataMember]
        public virtual DateTime Date { get; set; }

        /// <summary>
        /// Objet du message
        /// </summary>
        [DataMember]
        public virtual string Objet { get; set; }

        /// <summary>
        /// Corps du message
        /// </summary>
        [DataMember]
        public virtual string Corps { get; set; }
    }
}
