using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Gearbox reference data. Id holds the origin code, separate from the inherited code.
    /// NombreRapport is kept as text, not a number.
    /// </summary>
    [DataContract(Namespace = "")]
    public class Boite : CodeLibelle
    {
        /// <summary>
        /// Retourne ou stocke le code d'origine de la boite de vitesse
        /// </summary>
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// Nom de marche de la boite
        /// </summary>
        [DataMember]
        public string NomMarche { get; set; }

        /// <summary>
        /// Type de la boite
        /// </summary>
        [DataMember]
        public string Type { get; set; }

        /// <summary>
        /// Nombre de rapport de la boite
        /// </summary>
        [DataMember]
        public string NombreRapport { get; set; }
    }
}
