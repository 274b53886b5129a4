using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Propriétés requises pour rechercher les données depuis le MGM
    /// </summary>
    [DataContract(Namespace = "")]
    public class CritereRechercheMgm
    {
        /// <summary>
        /// Retourne ou stocke le code de la marque
        /// </summary>
        [DataMember]
        public virtual string CodeMarque { get; set; }

        /// <summary>
        /// Retourne ou stocke le code de la gamme
        /// </summary>
        [DataMember]
        public virtual string CodeGamme { get; set; }

        /// <summary>
        /// Retourne ou stocke le code de l'énergie
        /// </summary>
        [DataMember]
        public virtual string CodeEnergie { get; set; }

        /// <summary>
        /// Retourne ou stocke le code du marche
        /// </summary>
        [DataMember]
        public virtual string CodeMarche { get; set; }

        /// <summary>
        /// Retourne ou stocke le code la nature du modèle
        /// </summary>
        [DataMember]
        public virtual string CodeNature { get; set; }

        /// <summary>
        /// Retourne ou stocke le Prix catalogue TTC du bien
        /// </summary>
        [DataMember]
        public virtual Double? PrixCatalogueTTC { get; set; }

        /// <summary>
        /// Retourne ou stocke le code de classification CYSATIX du modèle
        /// </summary>
        [DataMember]
        public virtual string CodeModeleCYSATIX { get; set; }

        /// <summary>
        /// Retourne ou stocke le libellé modèle
        /// </summary>
        [DataMember]
        public virtual string LibelleModele { get; set; }

        /// <summary>
        /// Retourne ou stocke la date d'immatriculation
        /// </summary>
        [DataMember]
        public virtual DateTime? DateImmatriculation { get; set; }

        /// <summary>
        /// Retourne ou stocke la classification des modèle à retourner
        /// </summary>
        [DataMember]
        public virtual EFiltreClassificationModele Classification { get; set; }

        /// <summary>
        /// Retourne ou stocker la langue de sorti de la recheche
        /// </summary>
        [DataMember]
        public virtual String LangIso { get; set; }

        /// <summary>
        /// Plage en mois pour les modèle nouveaux
        /// </summary>
        [DataMember]
        public int? PlageEnMois { get; set; }
    }
}
