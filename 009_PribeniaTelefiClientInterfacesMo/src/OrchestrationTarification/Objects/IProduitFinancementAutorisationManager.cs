using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Classe de gestion des autorisations de produits / structures financières.
    /// </summary>
    public interface IProduitFinancementAutorisationManager
    {
        /// <summary>
        /// Définit la liste des produits financement autorisés dans la liste fournie en paramètre.
        /// </summary>
        /// <param name="produitsFinancementAutorisations">La liste des produits à autoriser ou non.</param>
        /// <returns>Vrai si il y a eu des modifications, faux dans le cas contraire.</returns>
        bool DefinitProduitsFinancementAutorisation(IDictionary<IProduitFinancement, bool> produitsFinancementAutorisations);

        /// <summary>
        /// Définit la liste des types de financement autorisés dans la liste fournie en paramètre.
        /// </summary>
        /// <param name="typesFinancementAutorisations">La liste des types de financement à autoriser ou non.</param>
        /// <returns>Vrai si il y a eu des modifications, faux dans le cas contraire.</returns>
        bool DefinitTypesFinancementAutorisation(IDictionary<ITypeFinancement, bool> typesFinancementAutorisations);

        /// <summary>
        /// Indique si le produit passé en paramètre est sélectionnable
        /// </summary>
        /// <param name="produitFinancement">Le produit à vérifier</param>
        /// <returns>Vrai si le produit est sélectionnable</returns>
        bool EstProduitFinancementAutorise(IProduitFinancement produitFinancement);

        /// <summary>
        /// Retourne la liste de produits commerciaux autorisés.
        /// </summary>
        /// <returns>La liste de produits commerciaux par défaut s'il n'y a pas eu d'autorisations spécifiques.</returns>
        List<IProduitCommercial> GetProduitsCommerciauxAutorises();

        /// <summary>
        /// Retourne la liste de produits financement autorisés.
        /// </summary>
        /// <returns>La liste de produits financement par défaut s'il n'y a pas eu d'autorisations spécifiques.</returns>
        List<IProduitFinancement> GetProduitsFinancementAutorises();

        /// <summary>
        /// Retourne la liste des produits financements autorisé en fonction des produits commercial et financier courants.
        /// </summary>
        /// <param name="produitCommercialCourant">Le produit commercial à utiliser pour filtrer la liste des produits financements.</param>
        /// <param name="produitFinancierCourant">Le produit financier à utiliser pour filtrer la liste des produits financements.</param>
        /// <returns>La liste des produits financements autorisés nulle si une liste est indéfinie et si il n'existe pas de valeur par défaut.</returns>
        List<IProduitFinancement> GetProduitsFinancementAutorises(IProduitCommercial produitCommercialCourant, IProduitFinancier produitFinancierCourant);

        /// <summary>
        /// Retourne la liste des produits financements autorisé en fonction du produit commercial courant.
        /// </summary>
        /// <param name="produitCommercialCourant">Le produit commercial à utiliser pour filtrer la liste des produits financements.</param>
        /// <returns>La liste des produits financements autorisés nulle si une liste est indéfinie et si il n'existe pas de valeur par défaut.</returns>
        List<IProduitFinancement> GetProduitsFinancementAutorises(IProduitCommercial produitCommercialCourant);

        /// <summary>
        /// Retourne la liste des produits financements autorisé en fonction des produits commercial/financier et de la structure financière courants.
        /// </summary>
        /// <param name="produitCommercialCourant">Le produit commercial à utiliser pour filtrer la liste des produits financements.</param>
        /// <param name="produitFinancierCourant">Le produit financier à utiliser pour filtrer la liste des produits financements.</param>
        /// <param name="structureFinanciereCourante">La structure financière à utiliser pour filtrer la liste des produits financements.</param>
        /// <returns>La liste des produits financements autorisés nulle si une liste est indéfinie et si il n'existe pas de valeur par défaut.</returns>
        List<IProduitFinancement> GetProduitsFinancementAutorises(IProduitCommercial produitCommercialCourant, IProduitFinancier produitFinancierCourant, IStructureFinanciere structureFinanciereCourante);

        /// <summary>
        /// Retourne la liste des produits financements autorisé en fonction des produits commercial/financier, du type d'engagement de reprise et de la structure financière courants.
        /// </summary>
        /// <param name="produitCommercialCourant">Le produit commercial à utiliser pour filtrer la liste des produits financements.</param>
        /// <param name="produitFinancierCourant">Le produit financier à utiliser pour filtrer la liste des produits financements.</param>
        /// <param name="typeEngagementRepriseCourant">Le type d'engagment de reprise à utiliser pour filtrer la liste des produits financements.</param>
        /// <param name="structureFinanciereCourante">La structure financière à utiliser pour filtrer la liste des produits financements.</param>
        /// <returns>La liste des produits financements autorisés nulle si une liste est indéfinie et si il n'existe pas de valeur par défaut.</returns>
        IList<IProduitFinancement> GetProduitsFinancementAutorises(IProduitCommercial produitCommercialCourant, IProduitFinancier produitFinancierCourant, ITypeEngagementReprise typeEngagementRepriseCourant, IStructureFinanciere structureFinanciereCourante);

        /// <summary>
        /// Retourne la liste des produits financements autorisé en fonction des produits commercial/financier et du type d'engagement de reprise courants.
        /// </summary>
        /// <param name="produitCommercialCourant">Le produit commercial à utiliser pour filtrer la liste des produits financements.</param>
        /// <param name="produitFinancierCourant">Le produit financier à utiliser pour filtrer la liste des produits financements.</param>
        /// <param name="typeEngagementRepriseCourant">Le type d'engagment de reprise à utiliser pour filtrer la liste des produits financements.</param>
        /// <returns>La liste des produits financements autorisés nulle si une liste est indéfinie et si il n'existe pas de valeur par défaut.</returns>
        IList<IProduitFinancement> GetProduitsFinancementAutorises(IProduitCommercial produitCommercialCourant, IProduitFinancier produitFinancierCourant, ITypeEngagementReprise typeEngagementRepriseCourant);

        /// <summary>
        /// Retourne la liste des produits financements autorisé en fonction du type de financement courant.
        /// </summary>
        /// <param name="typeFinancementCourant">Le type de financement à utiliser pour filtrer la liste des produits financements.</param>
        /// <returns>La liste des produits financements autorisés nulle si une liste est indéfinie et si il n'existe pas de valeur par défaut.</returns>
        List<IProduitFinancement> GetProduitsFinancementAutorises(ITypeFinancement typeFinancementCourant);

        /// <summary>
        /// Retourne la liste des produits financier autorisé en fonction du produit commercial courant.
        /// </summary>
        /// <param name="produitCommercialCourant">Le produit commercial à utiliser pour filtrer la liste des produits financements.</param>
        /// <returns>La liste des produits financement autorisés nulle si une liste est indéfinie et si il n'existe pas de valeur par défaut.</returns>
        List<IProduitFinancier> GetProduitsFinancierAutorises(IProduitCommercial produitCommercialCourant);

        /// <summary>
        /// Retourne la liste des structures financiers autorisés en fonction des produits commercial/financier et du type d'engagement de reprise courants.
        /// </summary>
        /// <param name="produitCommercialCourant">Le produit commercial à utiliser pour filtrer la liste des structures financières.</param>
        /// <param name="produitFinancierCourant">Le produit financier à utiliser pour filtrer la liste des strutures financières.</param>
        /// <param name="typeEngagementRepriseCourant">Le type d'engagment de reprise à utiliser pour filtrer la liste des strutures financières.</param>
        /// <returns>La liste des structures financières autorisées nulle si une liste est indéfinie et si il n'existe pas de valeur par défaut.</returns>
        List<IStructureFinanciere> GetStructuresFinanciereAutorisees(IProduitCommercial produitCommercialCourant, IProduitFinancier produitFinancierCourant, ITypeEngagementReprise typeEngagementRepriseCourant);

        /// <summary>
        /// Retourne la liste des types d'engagement de reprise autorisés en fonction des produits commercial/financier, de si tva appliquée et de si le véhicule est neuf courants.
        /// </summary>
        /// <param name="produitCommercialCourant">Le produit commercial à utiliser pour filtrer la liste des d'engagement de reprise.</param>
        /// <param name="produitFinancierCourant">Le produit financier à utiliser pour filtrer la liste des types d'engagement de reprise.</param>
        /// <param name="tvaAppllicable">si la tva est appliquée à utiliser pour filtrer la liste des types d'engagement de reprise.</param>
        /// <param name="estVehiculeNeuf">Si le véhicule est neuf à utiliser pour filtrer la liste des types d'engagement de reprise.</param>
        /// <param name="profilActifCreditBallon">Si on doit filtrer les types d'engagement par credit ballon pour les profil CDB.</param>
        /// <returns>La liste des types d'engagement de reprise autorisés nulle si une liste est indéfinie et si il n'existe pas de valeur par défaut.</returns>
        List<ITypeEngagementReprise> GetTypesEngagementRepriseAutorises(IProduitCommercial produitCommercialCourant, IProduitFinancier produitFinancierCourant, bool tvaAppllicable, bool estVehiculeNeuf, bool profilActifCreditBallon);

        /// <summary>
        /// Retourne la liste des types de financement autorisés en fonction du produit commercial courant
        /// </summary>
        /// <param name="produitCommercialCourant">Le produit commercial à utiliser pour filtrer la liste des types financements.</param>
        /// <returns>La liste des types de financement autorisés nulle si une liste est indéfinie et si il n'existe pas de valeur par défaut.</returns>
        List<ITypeFinancement> GetTypesFinancementAutorises(IProduitCommercial produitCommercialCourant);
    }
}
