using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Résultat passé par le Player pour la recherche d'un bien.
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    public class BienRechercheResultat
    {
        /// <summary>
        /// Retourne ou stocke la liste des biens.
        /// </summary>
        [DataMember]
        public List<BienVehiculeMotoriseReference> Biens { get; set; }
    }
}
