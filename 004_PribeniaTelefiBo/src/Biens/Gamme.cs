using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Entité Gamme
    /// </summary>
    /// <remarks>
    /// Les constantes des propriétés mappées par DataMember ont leur correspondant en BD dont il ne faut pas se servir.
    /// </remarks>
    [DataContract(Namespace = "")]
    public class Gamme : CodeLibelle
    {
        /// <summary>
        /// Retourne ou stocke le code PRIBENIA de la gamme
        /// </summary>
        [DataMember]
        public virtual string CodePRIBENIA { get; set; }

        /// <summary>
        /// Retourne ou stocke les identifiants de la gamme #Clé##
        /// </summary>
        [DataMember]
        public virtual PairIdComponent Id { get; set; }

        /// <summary>
        /// Retourne ou stocke la marque de la gamme
        /// </summary>
        [DataMember]
        public virtual Marque Marque { get; set; }
    }
}
