using System;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Défini une interface IPrestationEtat
    /// </summary>
    public interface IPrestationEtat : IEquatable<IPrestationEtat>
    {
        /// <summary>
        /// Vrai si c'est une prestation optionnelle à l'état, faux le cas contraire.
        /// </summary>
        bool APrestationOptionnelleEtat { get; }

        /// <summary>
        /// Liste des couvertures.
        /// </summary>
        IListDeValeur<ICouvertureMetadata> Couvertures { get; }

        /// <summary>
        /// Vrai si la prestation choisie est applicable, faux le cas contraire.
        /// </summary>
        bool EstApplicable { get; }

        /// <summary>
        /// Vrai si cette prestation choisie est exclue, faux le cas contraire.
        /// </summary>
        bool EstExclue { get; set; }

        /// <summary>
        /// Vrai le cas échéant s'il s'agit d'une prestation de type Package, faux le cas contraire.
        /// </summary>
        bool EstUnPackage { get; set; }

        /// <summary>
        /// Vrai le cas échéant s'il s'agit d'une prestation de type Package Complet, faux le cas contraire.
        /// </summary>
        bool EstUnPackageComplet { get; set; }

        /// <summary>
        /// la prestation est contenu de manière explicite ou implicite par le client
        /// </summary>
        bool EstUnePrestaDejaDansUnPack { get; set; }

        /// <summary>
        /// la prestation est contenu dans plusieurs packages
        /// </summary>
        bool EstUnePrestaContenuDansPlusieursPacks { get; set; }

        /// <summary>
        /// Vrai le cas échéant s'il s'agit d'une prestation qui est contenu dans un package, faux le cas contraire.
        /// </summary>
        bool EstDansUnPackage { get; set; }

        /// <summary>
        /// Vrai le cas échéant s'il s'agit d'une prestation qui est contenu dans un package actuellement selectionné.
        /// </summary>
        bool EstDansUnPackageSelectionne { get; set; }

        /// <summary>
        /// Vrai le cas échéant si prestation est modifiée par l'utilisateur, faux le cas contraire.
        /// </summary>
        bool EstModifieeParUtilisateur { get; }

        /// <summary>
        /// Vrai le cas échéant si prestation est sélectionnée, faux le cas contraire.
        /// </summary>
        bool EstSelectionnee { get; }

        /// <summary>
        /// Vrai le cas échéant si prestation est sélectionnée par défaut, faux le cas contraire.
        /// </summary>
        bool EstSelectionneeParDefaut { get; set; }

        /// <summary>
        /// Vrai le cas échéant si prestation est sélectionnée par obligation du référentiel, faux le cas contraire.
        /// </summary>
        bool EstSelectionneeParObligation { get; set; }

        /// <summary>
        /// Vrai le cas échéant si prestation est sélectionnée par l'utilisateur, faux le cas contraire.
        /// </summary>
        bool EstSelectionneeParUtilisateur { get; set; }

        /// <summary>
        /// Vrai le cas échéant si prestation est déselectionnée par l'utilisateur, faux le cas contraire.
        /// </summary>
        bool ForceDeselectionneeParUtilisateur { get; set; }

        /// <summary>
        /// Liste des franchises
        /// </summary>
        IListDeValeur<IFranchiseMetadata> Franchises { get; }

        /// <summary>
        /// Liste des garanties.
        /// </summary>
        IListDeValeur<IGarantieMetadata> Garanties { get; }

        /// <summary>
        /// Métadonnées
        /// </summary>
        IPrestationMetadata Metadata { get; }

        /// <summary>
        /// Montant HT de la prestation.
        /// </summary>
        double MontantPrestationHT { get; set; }

        /// <summary>
        /// Montant TTC de la prestation.
        /// </summary>
        double MontantPrestationTTC { get; set; }

        /// <summary>
        /// Liste des niveaux de prix.
        /// </summary>
        IListDeValeur<INiveauPrixMetadata> NiveauxPrix { get; }

        /// <summary>
        /// Vrai si on peut modifier la tranche d'age sélectionnée par l'utilisateur, faux le cas contraire.
        /// </summary>
        bool PeutModifierTrancheAgeSelectionnee { get; set; }

        /// <summary>
        /// Retourne la liste des prestations applicables à la prestation.
        /// </summary>
        System.Collections.Generic.List<IPrestationApplicableDetail> PrestationsApplicables { get; }

        /// <summary>
        /// Prestations de la prestation choisie (recursion d'informations).
        /// </summary>
        System.Collections.Generic.List<IPrestationEtat> PrestationsOptionnellesEtats { get; set; }

        /// <summary>
        /// Liste des tranches d'ages.
        /// </summary>
        IListDeValeur<ITrancheAgeMetadata> TranchesAge { get; }
    }
}
