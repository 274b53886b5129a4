using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Paramètres communs pour les webservices permettant d'obtenir des informations
    /// sur un modèle de bien (paramètre d'entrée)
    /// </summary>
    [DataContract(Namespace = "")]
    public class InformationModeleBienCritere
    {
        /// <summary>
        /// Code du modèle de bien
        /// </summary>
        [DataMember]
        public virtual string CodeModele { get; set; }

        /// <summary>
        /// Classification du modèle
        /// </summary>
        [DataMember]
        public virtual EFiltreClassificationModele Classification { get; set; }

        /// <summary>
        /// Date d'immatriculation du bien à afficher
        /// </summary>
        [DataMember]
        public virtual DateTime? DateImmatriculation { get; set; }

        /// <summary>
        /// Récupère une liste des options et des optionsEquivalences (option identiques car optionsEquiv
        /// correspond à options des BE1 VN)
        /// </summary>
        /// <remarks>Sera à true généralement pour la transformation des biens</remarks>
        [DataMember]
        public virtual bool ChargerOptionEtEquipement { get; set; }

        /// <summary>
        /// Représente le plage de mois (positif ou négatif) autour de DateImmatriculation utilisée 
        /// pour la recherche d'option
        /// </summary>
        [DataMember]
        public int PlageEnMois { get; set; }

        /// <summary>
        /// Flag indiquand si le véhicule EST neuf
        /// </summary>
        /// <remarks>
        /// Il y a deux manières de spécifier l'information véhicule neuf ou non:
        /// * soit en passant cet attribut
        /// * soit en utilisant l'attribut DateImmatriculation
        /// </remarks>
        [DataMember]
        public bool? IsVehiculeNeuf { get; set; }

        /// <summary>
        /// Date de première mise en circulation du bien à afficher.
        /// </summary>
        /// <remarks>
        /// Si la date est renseignée, elle doit prévaloir sur l'attribut IsVehiculeNeuf
        /// </remarks>
        [DataMember]
        public DateTime? DateEcoTaxe { get; set; }
    }
}
