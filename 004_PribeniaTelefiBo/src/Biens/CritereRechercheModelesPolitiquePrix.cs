using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Propriétés requises pour rechercher les modèles à partir des politques depuis le référentiel prix
    /// </summary>
    [DataContract(Namespace = "")]
    public class CritereRechercheModelesPolitiquePrix
    {
        /// <summary>
        /// Retourne ou stocke le code de la marque
        /// </summary>
        [DataMember]
        public virtual string CodeMarque { get; set; }

        /// <summary>
        /// Retourne ou stocke la liste des gammes
        /// </summary>
        [DataMember]
        public virtual List<Gamme> Gammes { get; set; }

        /// <summary>
        /// Plage en mois pour les modèle nouveaux
        /// </summary>
        [DataMember]
        public int? PlageEnMois { get; set; }

        /// <summary>
        /// Retourne ou stocke la date de référence. Modèles valides au jour particulier.
        /// </summary>
        [DataMember]
        public virtual DateTime DateReference { get; set; }
    }
}
