using System.Collections.Generic;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    /// <summary>
    /// Cette structure permet de définir les limites des caractéristiques usuelles d'un modèle de véhicule
    /// </summary>
    /// <remarks>Référentiel des modèles véhicule</remarks>
    public interface IModele : IRefObject<int, int, IModele>
    {
        #region Common properties

        /// <summary>
        /// Référence modèle courant CYSATIX
        /// </summary>
        /// <value>Référence modèle courant CYSATIX</value>
        string CYSATIXCode { get; }

        /// <summary>
        /// Type de boite de vitesse
        /// </summary>
        /// <value>Type de boite de vitesse</value>
        Boite Boite { get; }

        /// <summary>
        /// Identifiant de la carrosserie
        /// </summary>
        /// <value>Identifiant de la carrosserie</value>
        string CarrosserieCode { get; }

        /// <summary>
        /// Cylindrée du modèle
        /// </summary>
        /// <value>Cylindrée du modèle</value>
        int? Cylindree { get; }

        /// <summary>
        /// Emission de Co2 du modèle (gr/km)
        /// </summary>
        /// <value>Emission de Co2 du modèle (gr/km)</value>
        int? EmissionCo2 { get; }

        /// <summary>
        /// Identifiant unique de l'énergie
        /// </summary>
        /// <value>Identifiant unique de l'énergie</value>
        string EnergieCode { get; }

        /// <summary>
        /// Liste des équipements du modèle
        /// </summary>
        /// <value>Liste des équipements du modèle</value>
        List<Equipement> Equipements { get; }

        /// <summary>
        /// Indique si le modèle est issu d'Argus ou pas
        /// </summary>
        /// <value>Indique si le modèle est issu d'Argus ou pas</value>
        bool EstModeleArgus { get; }

        /// <summary>
        /// Indique si le modèle est complète ou non.
        /// </summary>
        /// <value>Indique si le modèle est complète ou non.</value>
        /// <remarks>Si un modèle est complet alors il comporte la liste des options et équipements.</remarks>
        bool EstModeleComplet { get; }

        /// <summary>
        /// Finition modèle issue du référentiel modèle
        /// </summary>
        /// <value>Finition modèle issue du référentiel modèle</value>
        string Finition { get; }

        /// <summary>
        /// Identifiant unique de la gamme du véhicule
        /// </summary>
        /// <value>Identifiant unique de la gamme du véhicule</value>
        string GammeCode { get; }

        /// <summary>
        /// Génération du modèle
        /// </summary>
        /// <value>Génération du modèle</value>
        Generation Generation { get; }

        /// <summary>
        /// Read with Boite; this flag tells whether the gearbox is automatic.
        /// </summary>
        bool IsBoiteAutomatique { get; }

        /// <summary>
        /// Référence modèle courant JATO
        /// </summary>
        /// <value>Référence modèle courant JATO</value>
        string JatoCode { get; }

        /// <summary>
        /// Kilométrage max technique
        /// </summary>
        /// <value>Kilométrage max technique</value>
        int? KilometrageTechniqueMaximumAutorise { get; }

        /// <summary>
        /// Libellé du modèle
        /// </summary>
        /// <value>Libellé du modèle</value>
        string Libelle { get; }

        /// <summary>
        /// Libellé PRIBENIA de la motorisation et finition
        /// </summary>
        /// <value>Libellé PRIBENIA de la motorisation et finition</value>
        string LibellePRIBENIA { get; }

        /// <summary>
        /// Libellé complémentaire
        /// </summary>
        /// <value>Libellé complémentaire</value>
        string LibelleComplementaire { get; }

        /// <summary>
        /// Libellé motorisation (Modèle modèle)
        /// </summary>
        /// <value>Libellé motorisation (Modèle modèle)</value>
        string LibelleMotorisation { get; }

        /// <summary>
        /// Référence de la marque du véhicule
        /// </summary>
        /// <value>Référence de la marque du véhicule</value>
        string MarqueCode { get; }

        /// <summary>
        /// Prix public
        /// </summary>
        /// <value>Prix public</value>
        double MontantPrixPublic { get; }

        /// <summary>
        /// Nature du modèle
        /// </summary>
        /// <value>Nature du modèle</value>
        string NatureCode { get; }

        /// <summary>
        /// Nombre de places
        /// </summary>
        /// <value>Nombre de places</value>
        int NombrePlacesAssises { get; }

        /// <summary>
        /// Nombre de portes
        /// </summary>
        /// <value>Nombre de portes</value>
        int? NombrePortes { get; }

        /// <summary>
        /// Nombre de rapport.
        /// </summary>
        /// <value>Nombre de rapport.</value>
        int NombreRapports { get; }

        /// <summary>
        /// Liste des options
        /// </summary>
        /// <value>Liste des options</value>
        List<Option> Options { get; }

        /// <summary>
        /// Liste de scénario d'écotaxe du modèle
        /// </summary>
        /// <value>Liste d'écotaxe du modèle</value>
        List<EcoTaxe> ListEcotaxe { get; }

        /// <summary>
        /// Ptac (en kg)
        /// </summary>
        /// <value>Ptac (en kg)</value>
        double? Ptac { get; }

        /// <summary>
        /// Puissance (en kW)
        /// </summary>
        /// <value>Puissance (en kW)</value>
        int? Puissance { get; }

        /// <summary>
        /// Puissance du modèle (en ch)
        /// </summary>
        /// <value>Puissance du modèle (en ch)</value>
        int PuissanceDin { get; }

        /// <summary>
        /// Carrosserie du modèle
        /// </summary>
        /// <value>Carrosserie du modèle</value>
        string TypeCarrosserie { get; }
        #endregion
    }
}
