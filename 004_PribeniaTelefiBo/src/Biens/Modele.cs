using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Full model description; the two interface lists are meant for lazy loading and travel only
    /// through their List-typed mirrors.
    /// </summary>
    [DataContract(Namespace = "")]
    public class Modele
    {
        /// <summary>
        /// Liste des équipements disponibles pour le modèle. Déclarée en virtual pour le lazy loading
        /// </summary>
        public virtual IList<Equipement> ListEquipement { get; set; }

        /// <summary>
        /// Liste des options disponibles pour le modèle. Déclarée en virtual pour le lazy loading
        /// </summary>
        public virtual IList<Option> ListOption { get; set; }


        /// <summary>
        /// Serialized as "ListEquipement"; the getter converts the lazy IList into a List, which
        /// can force the load when the object is serialized.
        /// </summary>
        [DataMember(Name = "ListEquipement")]
        public virtual List<Equipement> _NotUse_ListEquipement
        {
            get { return ListEquipement.ConvertToList(); }
            set { ListEquipement = value; }
        }

        /// <summary>
        /// Same mirror for options; setting it replaces ListOption with the received list.
        /// </summary>
        [DataMember(Name = "ListOption")]
        public virtual List<Option> _NotUse_ListOption
        {
            get { return ListOption.ConvertToList(); }
            set { ListOption = value; }
        }

        /// <summary>
        /// Carosserie
        /// </summary>
        [DataMember]
        public Carosserie Carosserie { get; set; }

        /// <summary>
        /// BaseVehicule et BaseVehiculeComplet
        /// </summary>
        [DataMember]
        public EFiltreClassificationModele Classification { get; set; }

        /// <summary>
        /// Co2
        /// </summary>
        [DataMember]
        public int? Co2 { get; set; }

        /// <summary>
        /// Code du modèle
        /// </summary>
        [DataMember]
        public int Code { get; set; }

        /// <summary>
        /// Code modèle Argus
        /// </summary>
        [DataMember]
        public string CodeCysatix { get; set; }

        /// <summary>
        /// CodeBaseModele
        /// </summary>
        [DataMember]
        public string CodeBaseModele { get; set; }

        /// <summary>
        /// CodeExt
        /// </summary>
        [DataMember]
        public string CodeJato { get; set; }


        /// <summary>
        /// Cylindree
        /// </summary>
        [DataMember]
        public int? Cylindree { get; set; }

        /// <summary>
        /// EstModeleArgus
        /// </summary>
        [DataMember]
        public bool EstModeleArgus { get; set; }

        /// <summary>
        /// Energie
        /// </summary>
        [DataMember]
        public Energie Energie { get; set; }

        /// <summary>
        /// Complements Classification; nothing here keeps the two consistent, so writers must set
        /// both.
        /// </summary>
        [DataMember]
        public bool EstModeleComplet { get; set; }

        /// <summary>
        /// Equipement du niveau de finition
        /// </summary>
        [DataMember]
        public string Finition { get; set; }

        /// <summary>
        /// Gamme
        /// </summary>
        [DataMember]
        public Gamme Gamme { get; set; }

        /// <summary>
        /// Generation
        /// </summary>
        [DataMember]
        public Generation Generation { get; set; }

        /// <summary>
        /// Boite
        /// </summary>
        [DataMember]
        public Boite Boite { get; set; }

        /// <summary>
        ///   Automatique ou non (bool) CodeBoite = "A" ? IsBoiteAuto = "O" : IsBoiteAuto = "N"
        /// </summary>
        [DataMember]
        public bool IsBoiteAutomatique { get; set; }

        /// <summary>
        /// KTMA
        /// </summary>
        [DataMember]
        public int KTMA { get; set; }

        /// <summary>
        /// Libelle
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// LibellePribenia
        /// </summary>
        [DataMember]
        public string LibellePribenia { get; set; }

        /// <summary>
        /// LibelleComplementaire
        /// </summary>
        [DataMember]
        public string LibelleComplementaire { get; set; }

        /// <summary>
        /// Marque
        /// </summary>
        [DataMember]
        public Marque Marque { get; set; }

        /// <summary>
        /// Nature
        /// </summary>
        [DataMember]
        public Nature Nature { get; set; }

        /// <summary>
        /// Engine label, separate from Libelle and LibelleComplementaire.
        /// </summary>
        [DataMember]
        public string LibelleMotorisation { get; set; }

        /// <summary>
        /// Récupération du nombre de place assise
        /// </summary>
        [DataMember]
        public int NbPlacesAssises { get; set; }

        /// <summary>
        /// Récuppération du nombre de portes du modèle
        /// </summary>
        [DataMember]
        public int NbPortes { get; set; }

        /// <summary>
        /// Récupération du nombre de rapports de la boite du modèle
        /// </summary>
        [DataMember]
        public int NbRapports { get; set; }

        /// <summary>
        /// Catalogue price; whether it includes tax is not marked, unlike the HT/TTC fields
        /// elsewhere.
        /// </summary>
        [DataMember]
        public double PrixCatalogue { get; set; }

        /// <summary>
        /// Récupération du poids autorisé total en charge (Ptac) du modèle
        /// </summary>
        [DataMember]
        public double? Ptac { get; set; }

        /// <summary>
        /// PuissanceCheval
        /// </summary>
        [DataMember]
        public int? Puissance { get; set; }

        /// <summary>
        /// PuissanceDin
        /// </summary>
        [DataMember]
        public int PuissanceDin { get; set; }

        /// <summary>
        /// Code du genre du véhicule
        /// </summary>
        /// <remarks>
        /// O - VP (normal)
        /// 1 - Pro (utilisé)
        /// </remarks>
        [DataMember]
        public string CodeGenre { get; set; }

        /// <summary>
        /// Concrete list serialized directly, with no lazy-loading mirror, and not initialised, so
        /// it can be null.
        /// </summary>
        [DataMember]
        public List<EcoTaxe> ListEcoTaxe { get; set; }

        /// <summary>
        /// Code first, then label, e.g. "1234 Clio"; a null Libelle gives a trailing space.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1}", Code, Libelle);
        }
    }
}
