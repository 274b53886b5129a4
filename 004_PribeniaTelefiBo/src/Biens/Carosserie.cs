using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Body type reference data, carrying the routing code used in the exchange file.
    /// </summary>
    [DataContract(Namespace = "")]
    public class Carosserie : CodeLibelle
    {
        /// <summary>
        /// Retourne ou stocke le code routage PRIBENIA dans le fichier d'echange
        /// </summary>
        [DataMember]
        public string CodeCarrosseriePribenia { get; set; }
    }
}
