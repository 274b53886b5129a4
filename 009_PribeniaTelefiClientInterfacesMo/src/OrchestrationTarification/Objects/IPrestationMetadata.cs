using System.Collections.Generic;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Interface d'une prestation metadata
    /// </summary>
    public interface IPrestationMetadata : System.IEquatable<IPrestationMetadata>
    {
        /// <summary>
        /// Vrai si la prestation a des couvertures, faux dans le cas contraire
        /// </summary>
        bool ACouverture { get; }

        /// <summary>
        /// Vrai si la prestation a des franchises, faux dans le cas contraire
        /// </summary>
        bool AFranchise { get; }

        /// <summary>
        /// Vrai si la prestation a des garanties, faux dans le cas contraire.
        /// </summary>
        bool AGarantie { get; }

        /// <summary>
        /// Vrai si la prestation a des niveaux de prix, faux dans le cas contraire
        /// </summary>
        bool ANiveauPrix { get; }

        /// <summary>
        /// Vrai si la prestation a des prestations incompatibles, faux sinon.
        /// </summary>
        bool APrestationIncompatible { get; }

        /// <summary>
        /// Vrai s'il y a des prestations optionnelles, faux le cas contraire.
        /// </summary>
        bool APrestationOptionnelle { get; }

        /// <summary>
        /// Vrai si la prestation a des tranches d'ages, faux dans le cas contraire
        /// </summary>
        bool ATrancheAge { get; }

        /// <summary>
        /// Code de la prestation
        /// </summary>
        string Code { get; }

        /// <summary>
        /// Commentaire de la prestation
        /// </summary>
        string Commentaire { get; }

        /// <summary>
        /// Vrai si la prestation contient une prestation de type maintenance, faux le cas contraire.
        /// </summary>
        bool ContientUnePrestationDeFamilleMaintenance { get; }

        /// <summary>
        /// Vrai si la prestation contient au moins une prestation de type RPU, faux le cas contraire.
        /// </summary>
        bool ContientUnePrestationDeFamilleRPU { get; }

        /// <summary>
        /// Vrai si la prestation contient au moins une prestation de type IDEAL, faux le cas contraire.
        /// </summary>
        bool ContientUnePrestationIDEAL { get; }

        /// <summary>
        /// Vrai si la prestation contient au moins une prestation de famille GLD, faux le cas contraire.
        /// </summary>
        bool ContientUnePrestationDeFamilleGLD { get; }

        /// <summary>
        /// Vrai si la prestation contient au moins une prestation de type package, faux le cas contraire.
        /// </summary>
        bool ContientUnePrestationPackage { get; }

        /// <summary>
        /// Couverture par défaut
        /// </summary>
        ICouvertureMetadata CouvertureParDefaut { get; }

        /// <summary>
        /// Liste des couvertures
        /// </summary>
        System.Collections.Generic.List<ICouvertureMetadata> Couvertures { get; }

        /// <summary>
        /// Vrai si on peut selectionner une couverture, faux dans le cas contraire
        /// </summary>
        bool CouverturesPeutSelectionner { get; }

        /// <summary>
        /// Vrai si la prestation est par défaut, faux dans le cas contraire
        /// </summary>
        bool EstParDefaut { get; }

        /// <summary>
        /// Vrai si la prestation a une assurance de personne, faux dans le cas contraire.
        /// </summary>
        bool EstUneAssuranceDePersonne { get; }

        /// <summary>
        /// Franchise par défaut
        /// </summary>
        IFranchiseMetadata FranchiseParDefaut { get; }

        /// <summary>
        /// Liste des franchises
        /// </summary>
        System.Collections.Generic.List<IFranchiseMetadata> Franchises { get; }

        /// <summary>
        /// Retourne la valeur d'info si on peut modifier la franchise sélectionnée par l'utilisateur.
        /// </summary>
        bool FranchisesPeutSelectionner { get; }

        /// <summary>
        /// Garantie par défaut
        /// </summary>
        IGarantieMetadata GarantieParDefaut { get; }

        /// <summary>
        /// Liste des garanties
        /// </summary>
        System.Collections.Generic.List<IGarantieMetadata> Garanties { get; }

        /// <summary>
        /// Vrai si on peut modifier la garantie sélectionnée par l'utilisateur.
        /// </summary>
        bool GarantiesPeutSelectionner { get; }

        /// <summary>
        /// Libellé de la prestation
        /// </summary>
        string Libelle { get; }

        /// <summary>
        /// Libellé à afficher dans la grille
        /// </summary>
        string LibelleCode { get; }

        /// <summary>
        /// Liste des marques
        /// </summary>
        List<IMarque> ListMarques { get; }

        /// <summary>
        /// Liste des réseaux.
        /// </summary>
        List<IReseau> ListReseaux { get; }

        /// <summary>
        /// Liste des niveaux de prix
        /// </summary>
        List<INiveauPrixMetadata> NiveauPrix { get; }

        /// <summary>
        /// Niveau de prix par défaut
        /// </summary>
        INiveauPrixMetadata NiveauPrixParDefaut { get; }

        /// <summary>
        /// Vrai si on peut modifier le niveau de prix sélectionné par l'utilisateur, faux dans le cas contraire.
        /// </summary>
        bool NiveauxPrixPeutSelectionner { get; }

        /// <summary>
        /// Correspond à l'ordre d'affichage des prestas dans la grille. A lire en 3 chiffres (100 = ordre 1.00). Valeur à 0 pour les prestas dont on ne connait pas le niveau d'affichage en grille
        /// </summary>
        int OrdreAffichage { get; }

        /// <summary>
        /// Liste des prestations optionelles possibles.
        /// </summary>
        List<IPrestationMetadata> PrestationsOptionnelles { get; }

        /// <summary>
        /// Niveau de priorité de la prestation pour l'application de l'exclusion automatique
        /// </summary>
        int? Priorite { get; }

        /// <summary>
        /// Type d'applications de cette prestation
        /// </summary>
        ITypeApplicationPrestation TypeApplicationPrestation { get; }

        /// <summary>
        /// Tranche d'age par défaut
        /// </summary>
        ITrancheAgeMetadata TrancheAgeParDefaut { get; }

        /// <summary>
        /// Liste des tranches d'ages
        /// </summary>
        System.Collections.Generic.List<ITrancheAgeMetadata> TranchesAge { get; }

        /// <summary>
        /// Vérification si la prestation courante est incompatible avec la prestation passé en paramètre.
        /// </summary>
        /// <param name="prestation"></param>
        /// <returns></returns>
        bool EstIncompatibleAvecPrestation(IPrestationMetadata prestation);
    }
}
