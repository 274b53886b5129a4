using System.Runtime.Serialization;
using log4net;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Génération technique d'un modèle. <br />
    /// Ex: Clio III <br />
    /// </summary>
    [DataContract(Namespace = "")]
    public class Generation : CodeLibelle
    {
        /// <summary>
        /// Kept as a string, so the date format is whatever the sender wrote and no parsing or
        /// range check happens on this contract.
        /// </summary>
        [DataMember] public string DateDebut { get; set; }

        [DataMember] public string DateFin { get; set; }

        /// <summary>
        /// Dénomination commale vues du client
        /// </summary>
        [DataMember] public string Nom { get; set; }

        /// <summary>
        /// Nested phase of the generation; its own dates are also strings and are not checked
        /// against this generation's range.
        /// </summary>
        [DataMember] public Phase Phase { get; set; }

        [DataMember] public string Segment { get; set; }

        /// <summary>
        /// Segment GP2S (Domaine des Référentiels)
        /// </summary>
        [DataMember] public string SegmentCode { get; set; }

        /// <summary>
        /// Segment Argus
        /// </summary>
        [DataMember] public string SegmentReferentiel { get; set; }

        /// <summary>
        /// Segment Taille internationnal europeen
        /// </summary>
        [DataMember] public string SegmentEurope { get; set; }
    }
}
