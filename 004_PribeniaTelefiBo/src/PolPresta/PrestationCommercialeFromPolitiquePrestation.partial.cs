using Pribenia.Telefi.Bo.PolPresta;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Prestation commerciale d'une PolPresta
    /// </summary>
    [DataContract(Namespace = "")]
    public class PrestationCommercialeFromPolitiquePrestation
    {
        /// <summary>
        /// PrestationCommerciale de base
        /// </summary>
        [DataMember]
        public virtual PrestationCommerciale PrestationCommerciale { get; set; }

        /// <summary>
        /// No Ordre d'affichage
        /// </summary>
        [DataMember]
        public int NoOrdreAffichage { get; set; }

        /// <summary>
        /// Presta display default
        /// </summary>
        [DataMember]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Prestation default number order.
        /// </summary>
        [DataMember]
        public int? NoOrdreDefault { get; set; }

        /// <summary>
        /// Presta display libelle type default.
        /// </summary>
        [DataMember]
        public string LibelleTypeGarantieDefault { get; set; }

        /// <summary>
        /// Affiche le numéro d'ordre et le code de la prestation commerciale associée.
        /// </summary>
        public override string ToString()
        {
            // Throws if PrestationCommerciale is null, because the code and label are read through
            // it.
            return $"Ordre:'{NoOrdreAffichage}' Code:'{PrestationCommerciale.CodePrestationCommerciale}' Libelle:'{PrestationCommerciale.Libelle}'";
        }

    }
}
