using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// DataContract Bien Référence
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    public class BienVehiculeMotoriseReference : BienVehiculeMotorise
    {
        /// <summary>
        /// Retourne ou stocke le code du réseau
        /// </summary>
        [DataMember]
        public string ConcessionCode { get; set; }

        /// <summary>
        /// Retourne ou stocke le code du partenaire d'information
        /// </summary>
        [DataMember]
        public string Partenaire { get; set; }
    }
}
